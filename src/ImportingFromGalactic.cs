#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Advanced.Windows.Forms;

#endregion

namespace SpectrumViewerSpace
{
	/// <summary>
	/// Reads a single-subfile SPC spectrum into tables supplied by the caller. X-axis and Y-axis
	/// captions come from code tables that are loaded once per process from the
	/// Definitions\Galactic folder.
	/// </summary>
	public class ImportingFromGalactic
	{
		//------------------------------ FILE HEADER ---------------------------
		public struct SPCHDR
		{
			public byte ftflgs;	 //  file flags
			public byte fversn;	 //  = 0x4B for new version, = 0x4D for old
			public byte fexper;	 //  experiment type
			public byte fexp;	 //  storage fraction for subfile exponent
			public Int32 fnpts;	 //  integer number of points in file (when fexp!= 0x80)
			public double ffirst;	 //  x-value of very 1st point (units in X-Axis label)
			public double flast;	 //  x-value of very last point (units in X-Axis label)
			public Int32 fnsub;	 //  integer number of subfiles
		};
		//----------------------------- SUBFILE HEADER -------------------------
		public struct SUBHDR
		{
			public byte subflgs;		//  subfile flags
			public byte subexp;		//  subfile type exponent
			public Int16 subindx;		//  integer index for drawing label in GRAMS
			public float subtime;	//  floating Z-value for slice or time
			public float subnext;	//  subfile's next subfile's start (byte offset)
			public float subnois;	//  floating noise value for subfile

			public Int32 subnpts;	//  integer number of points in this subfile
			public Int32 subscan;	//  integer number of scans co-added for this subfile
			public float subwlevel;	//  floating W-axis for Z-Y plot or X-Z plot
			public Int32 subresv;	//  reserved (memory padding)
		};
        //---------------------------- ----------------------------------------
        private static readonly Dictionary<byte, string> fxtypeDictionary;
        private static readonly Dictionary<byte, string> fytypeDictionary;

        /// <summary>
        /// Loading order matters: if Fxtype.txt fails, Fytype.txt is not read. A failure is shown
        /// once and leaves the tables empty or partial, so later imports fail at the caption
        /// lookup.
        /// </summary>
        static ImportingFromGalactic()
		{
			fxtypeDictionary = new Dictionary<byte, string>();
			fytypeDictionary = new Dictionary<byte, string>();
			try
			{
                string applicationDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				string definitionsDir = Path.Combine(applicationDir, "Definitions");
                string galacticDir    = Path.Combine(definitionsDir, "Galactic");
				string fxTypeFileName = Path.Combine(galacticDir, "Fxtype.txt");
				string fyTypeFileName = Path.Combine(galacticDir, "Fytype.txt");
				ImportTextSetting(fxTypeFileName, fxtypeDictionary);
				ImportTextSetting(fyTypeFileName, fytypeDictionary);
			}
			catch (Exception exc)
			{
                MsgBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Expects space-separated lines whose second item is a byte code and whose remaining items
		/// form the caption; the first item is ignored. Example: "a 3 Label text" maps 3 to " Label
		/// text", keeping a leading space. A repeated code throws inside the loop, so the lines
		/// after it are not loaded.
		/// </summary>
		private static void ImportTextSetting(string fileName, Dictionary<byte, string> sDict)
		{
			string currentLine = null;
			using (StreamReader srStream = new StreamReader(fileName))
			{
				try
				{
					while ((currentLine = srStream.ReadLine()) != null)
					{
						string s = currentLine.Trim();
						if (s == "") continue;

						// This splits on single spaces, so two spaces in a row yield an empty item
						// and shift the code position.
						string[] items = s.Split(new char[] { ' ' });
						if (items.Length < 3) continue;

						string str = "";
						for (int j = 2; j < items.Length; j++)
						{
							str = str + " " + items[j];
						}
						byte num;
						if (byte.TryParse(items[1], out num))
						{
							sDict.Add(num, str);
						}
					}
				}
				catch (Exception exc)
				{
                    MsgBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
				finally
				{
					srStream.Close();
				}
			}
		}

		/// <summary>
		/// Returns null on success or the exception text on failure. dataXY needs "first" and
		/// "second" columns, dataParams needs "flag" as well, and description must not already hold
		/// keys 0 or 1.
		/// </summary>
		public static string ImportGalactic(string filename, DataTable dataXY, DataTable dataParams, Dictionary<int, Description> description)
		{
			Stream fp = null;
			SPCHDR spch = new SPCHDR();
			SUBHDR subh = new SUBHDR();
			double[] x;
			double[] y;

			try
			{
				fp = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				BinaryReader reader = new BinaryReader(fp);

				spch.ftflgs = reader.ReadByte();
				spch.fversn = reader.ReadByte();
				spch.fexper = reader.ReadByte();
				spch.fexp = reader.ReadByte();
				spch.fnpts = reader.ReadInt32();
				spch.ffirst = reader.ReadDouble();
				spch.flast = reader.ReadDouble();
				spch.fnsub = reader.ReadInt32();

				// A code missing from the table throws here, and the import ends in the catch
				// below.
				string xAxisLabel = fxtypeDictionary[reader.ReadByte()];// file Xaxis conversion from Fxtype table
				string yAxisLabel = fytypeDictionary[reader.ReadByte()];

				reader.ReadByte();// reserved byte
				reader.ReadByte();// reserved byte

				// Bit positions and widths are as passed to BitField.GetBit. Seconds are not
				// stored, so the time always shows zero seconds.
				int dostime = reader.ReadInt32();
				int year	= BitField.GetBit(dostime, 1, 12);
				int month	= BitField.GetBit(dostime, 13, 4);
				int day		= BitField.GetBit(dostime, 17, 5);
				int hour	= BitField.GetBit(dostime, 22, 5);
				int minute	= BitField.GetBit(dostime, 27, 6);
				string dateStr = string.Format("{0:00}/{1:00}/{2}", day, month, year);
				string timeStr = string.Format("{0:00}:{1:00}:{2:00}", hour, minute, 0);

				// skip the resolution text
				int txlen = 476;
				// The 36 header bytes read above plus these 476 put the reader at byte 512, where
				// the data starts.
				Byte[] rt = new byte[txlen];
				reader.Read(rt, 0, txlen);

				if (spch.fversn != 75) // Check the file version
				{
					if (spch.fversn == 77)
					{
						string Msg = string.Format("This SPC file has the old format version of {0}, the only version supported here is the new version {1}", spch.fversn, 75);
						throw new FormatException(Msg);
					}
					else
					{
						string Msg = string.Format("This SPC file has a version of {0}, the only version recognized here is {1}", spch.fversn, 75);
						throw new FormatException(Msg);
					}
				}
				// Position is taken after the fixed header, so this counts only the data area. The
				// long cast keeps the product from overflowing Int32; 1000 points need at least
				// 4000 remaining bytes.
				long remainingBytes = fp.Length - fp.Position;
				if (spch.fnpts < 0 || (long)spch.fnpts * sizeof(float) > remainingBytes)
				{
					string Msg = string.Format("This SPC file declares {0} data points, which does not match the size of the file", spch.fnpts);
					throw new FormatException(Msg);
				}
				int i;
				// With bit 0x80 set, X values are stored as floats. With no flags at all they are
				// evenly spaced. Every other flag combination is refused.
				if ((spch.ftflgs & 0x80) != 0)//Y files bytes
				{
					x = new double[spch.fnpts];
					for (i = 0; i < spch.fnpts; i++)
					{
						x[i] = reader.ReadSingle();
					}
				}
				else if (spch.ftflgs == 00) // Only X files bytes
				{
					x = new double[spch.fnpts];
					for (i = 0; i < spch.fnpts; i++)
					{
						// Example: ffirst 400, flast 4000 and fnpts 5 give 400, 1300, 2200, 3100,
						// 4000.
						x[i] = spch.ffirst + ((i * (spch.flast - spch.ffirst)) / (spch.fnpts - 1));
					}
				}
				else
				{
					throw new FormatException("The SPC file must not be a multifile; only single file format is accepted!");
				}
				// Data stored in the SPC file can be in two different formats. Each subfile can have its own format
				// or the format can be stored with the fexp variable in the spch structure.
				// Upon opening the file it must be determined which format is being used.
				//Go to the beginning of the first subfile to see if it is formatted according to subh.subexp.
				subh.subflgs = reader.ReadByte();
				subh.subexp = reader.ReadByte();
				subh.subindx = reader.ReadInt16();
				subh.subtime = reader.ReadSingle();
				subh.subnext = reader.ReadSingle();
				subh.subnois = reader.ReadSingle();
				subh.subnpts = reader.ReadInt32();
				subh.subscan = reader.ReadInt32();
				subh.subwlevel = reader.ReadSingle();
				subh.subresv = reader.ReadInt32();

				// Y values start right after the 32-byte subfile header read above.
				y = new double[spch.fnpts];
				// These start at opposite extremes so the first point sets both. With zero points
				// they keep these values and are reported as such.
				double yMax = Double.MinValue;
				double yMin = Double.MaxValue;
				if (spch.fexp == 128) // The high bit of the fexp variable is on Each subfile will be stored according to its format
				{
					for (i = 0; i < spch.fnpts; i++)
					{
						y[i] = reader.ReadSingle();
						if (y[i] > yMax) yMax = y[i];
						if (y[i] < yMin) yMin = y[i];
					}
				}
				else // Here the data is specified to all be in the new format
				{
					for (i = 0; i < spch.fnpts; i++)
					{
						// Fixed point: the raw Int32 is scaled by 2^(fexp-32). With fexp 16, a raw
						// 65536 becomes 1.0.
						y[i] = reader.ReadInt32() * Math.Pow(2, spch.fexp - 32);
						if (y[i] > yMax) yMax = y[i];
						if (y[i] < yMin) yMin = y[i];
					}
				}

				for (i = 0; i < spch.fnpts; i++)
				{
					// Rows added here stay in dataXY if a later step throws.
					DataRow newRow = dataXY.NewRow();
					// Stored as text in the current culture's number format.
					newRow["first"] = x[i].ToString();
					newRow["second"] = y[i].ToString();
					dataXY.Rows.Add(newRow);
				}

				// Key 0 supplies the XY grid captions in ReportForm; key 1 names the Parameters
				// node.
				description.Add(0, new Description("AB", xAxisLabel, yAxisLabel));
				description.Add(1, new Description("Parameters", "Data Parameters", "Values"));

				DataRow newParRow1 = dataParams.NewRow();
				// Flag 1 ties every parameter row to description key 1, which ReportForm selects
				// with "flag=1".
				newParRow1["flag"] = 1;
				newParRow1["first"] = "Number of Data Points";
				newParRow1["second"] = spch.fnpts.ToString();
				dataParams.Rows.Add(newParRow1);

				DataRow newParRow11 = dataParams.NewRow();
				newParRow11["flag"] = 1;
				newParRow11["first"] = "Y-Minimum";
				newParRow11["second"] = yMin.ToString();
				dataParams.Rows.Add(newParRow11);

				DataRow newParRow12 = dataParams.NewRow();
				newParRow12["flag"] = 1;
				newParRow12["first"] = "Y-Maximum";
				newParRow12["second"] = yMax.ToString();
				dataParams.Rows.Add(newParRow12);

				DataRow newParRow2 = dataParams.NewRow();
				newParRow2["flag"] = 1;
				newParRow2["first"] = "Date of Measurement";
				newParRow2["second"] = dateStr;
				dataParams.Rows.Add(newParRow2);

				DataRow newParRow3 = dataParams.NewRow();
				newParRow3["flag"] = 1;
				newParRow3["first"] = "Time of Measurement";
				newParRow3["second"] = timeStr;
				dataParams.Rows.Add(newParRow3);

				DataRow newParRow4 = dataParams.NewRow();
				newParRow4["flag"] = 1;
				newParRow4["first"] = "X-Axis Label";
				newParRow4["second"] = xAxisLabel;
				dataParams.Rows.Add(newParRow4);

				DataRow newParRow5 = dataParams.NewRow();
				newParRow5["flag"] = 1;
				newParRow5["first"] = "Y-Axis Label";
				newParRow5["second"] = yAxisLabel;
				dataParams.Rows.Add(newParRow5);
			}
			catch (Exception exc)
			{
				x = null;
				y = null;
                MsgBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return exc.ToString();
			}
			finally
			{
				if (fp != null)
				{
					fp.Close();
				}
			}
			return null;
		}
	}
}
