#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using Advanced.Windows.Forms;
using System.ComponentModel;

#endregion

namespace  SpectrumViewerSpace
{
	/// <summary>
	/// Lays out one chart per loaded file in a grid of rows and columns, chosen from
	/// imagesLayout.txt by the number of charts.
	/// </summary>
	public class NewLoadedFilesChartForm : Form
	{
		private IContainer components;
		private Dictionary<string, SpectrumData> dataDictionary;
		private string[] fileNames;
		private Byte chartNumber;
		private Panel chPanel;
		private int shiftVert=0;
		private int shiftGor=0;
		private int countVert=0;
		private int countHor=0;
		private int chHeight;
		private int chWidth;
		
		private readonly int columnsNumber;		// Columns number of the Galactic image 
		private readonly int rowsNumber;		// Rows number of the Galactic image
		private static readonly Dictionary<Byte, GalacticImagesLayout> imagesLayoutDictionary;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLoadedFilesChartForm));
			this.SuspendLayout();
			// 
			// NewLoadedFilesChartForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(861, 449);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NewLoadedFilesChartForm";
			this.Text = "Charts of new loaded files";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.NewLoadedFilesChartForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		public NewLoadedFilesChartForm()
		{
			InitializeComponent();
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;// Open the form maximized.
		}

		/// <summary>
		/// A missing or unreadable layout file is reported once; every chart count then falls back
		/// to having no layout.
		/// </summary>
		static NewLoadedFilesChartForm()
		{
            imagesLayoutDictionary = new Dictionary<Byte, GalacticImagesLayout>();

            string applicationDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);    // Get the application directory path.
			string definitionsDir = Path.Combine(applicationDir, "Definitions");							   // The Definition directory path.
            string fileName = Path.Combine(definitionsDir, "imagesLayout.txt");    // The name of the file with definitions for imgaes layout.
			try
			{
				ImportTextSetting(fileName, imagesLayoutDictionary);																	   // Inializing the layout dictionary.
			}
			catch (Exception exc)
			{
                MsgBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// number is the chart count and selects the layout; an unknown count gives 0 rows and
		/// columns, and Load then draws nothing. data is keyed by file name without its directory.
		/// </summary>
		public NewLoadedFilesChartForm(Byte number, string[]  names, Dictionary<string, SpectrumData> data)
		{
            dataDictionary = data;
            InitializeComponent();
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;// Open the form maximized.
            
            fileNames = names;
			chartNumber = number;
			if (imagesLayoutDictionary.ContainsKey(chartNumber))
			{
				GalacticImagesLayout galacticLayout = imagesLayoutDictionary[chartNumber];
				rowsNumber = galacticLayout.RowsNumber;
				columnsNumber = galacticLayout.ColumnsNumber;
			}
			else
			{
				rowsNumber = 0;
				columnsNumber =  0;
			}
		}
		
		/// <summary>
		/// Expects "count,rows,columns" lines. A repeated count throws and stops reading, keeping
		/// the entries before it.
		/// </summary>
		private static void ImportTextSetting(string fileName,Dictionary<Byte, GalacticImagesLayout> sDict)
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
						string[] items=s.Split(new char[]{','});
						if (items.Length < 3) continue;

						Byte number;
						int rows, columns;
						if (Byte.TryParse(items[0], out number) && int.TryParse(items[1], out rows)&& int.TryParse(items[2], out columns))
						{
							
							sDict.Add(number, new GalacticImagesLayout(rows,columns));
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
		/// currentNumber is the 1-based number of the chart. The row panel is added to the form
		/// once it holds columnsNumber charts or the last chart (currentNumber equal to
		/// chartNumber) is placed; a fresh panel then starts the next row.
		/// </summary>
		public void addChartForm(string name, int currentNumber)
		{
			string shName = Path.GetFileName(name);    // Get the sample name.
			ChartViewerForm chForm = new ChartViewerForm();
			chForm.groupBox.Text = shName;
			SpectrumData sData = dataDictionary[shName];
			chForm.SpectrumData = sData;
			chForm.DrawChart(); // Plotting the data.
            chForm.Size = new System.Drawing.Size(chWidth, chHeight);
			chForm.Location = new Point(shiftGor, 0);
			chForm.Dock = DockStyle.Left;
            chPanel.Controls.Add(chForm);
            countHor++;
			if (countHor >= columnsNumber || chartNumber == currentNumber)
			{
				shiftVert = shiftVert + chHeight;
				shiftGor = 0;
				this.Controls.Add(chPanel);
                chPanel = new Panel();
                chPanel.Size = new Size(this.Width, chHeight);
                chPanel.Location = new Point(0, shiftVert);
                chPanel.Dock = DockStyle.Top;  
                countHor = 0;
                countVert++;
			}
			else
			{
				shiftGor = shiftGor + chWidth;
			}
		}
		
        private void NewLoadedFilesChartForm_Load(object sender, EventArgs e)
		{
			int i = 0;
			// Mono maximizes the window only after Load, so the size is taken from the screen here.
			Bounds = Screen.FromControl(this).WorkingArea;
			if (rowsNumber != 0 && columnsNumber != 0)
			{
				// Example: a 1050-pixel-high form with 2 rows gives 500-pixel charts after 50
				// pixels are held back; a 1600-pixel width with 3 columns gives 533.
				chHeight = Convert.ToInt32(Math.Floor((this.Height - 50)*1.0 / rowsNumber));
				chWidth = Convert.ToInt32(Math.Floor(this.Width *1.0 / columnsNumber));
                chPanel = new Panel();
                chPanel.Size = new Size(this.Width, chHeight);
                chPanel.Location = new Point(0, shiftVert);
                chPanel.Dock = DockStyle.Top;
				foreach (String fn in fileNames)
				{
					// Null entries are skipped and do not advance i, so currentNumber counts the
					// charts placed and the last one closes its row.
					if (fn!=null)
                    {
						addChartForm(fn, ++i);
					}
				}
			}
		}
		
		
	}
}
