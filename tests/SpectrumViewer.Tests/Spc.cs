using System;
using System.IO;

namespace SpectrumViewerSpace
{
    /// <summary>Writes single-subfile .spc files for the tests, in the layout that ImportGalactic reads.</summary>
    static class Spc
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "spc-tests");

        /// <summary>
        /// ys are written as floats when fexp is 128, else as Int32 fixed point scaled by 2^(32-fexp).
        /// xs, when given, are stored after the header (use flags 0x80). points overrides the declared count.
        /// </summary>
        public static string Write(string name, double[] ys, byte flags = 0, byte fexp = 128, float[] xs = null,
            byte version = 0x4B, int? points = null, byte xtype = 1, byte ytype = 2, int date = 0)
        {
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(flags); w.Write(version); w.Write((byte)0); w.Write(fexp);
                w.Write(points ?? ys.Length);
                w.Write(400.0); w.Write(4000.0);
                w.Write(1);
                w.Write(xtype); w.Write(ytype); w.Write((short)0);
                w.Write(date);
                w.Write(new byte[476]);
                if (xs != null)
                    foreach (float x in xs) w.Write(x);
                w.Write(new byte[32]);
                foreach (double y in ys)
                {
                    if (fexp == 128) w.Write((float)y);
                    else w.Write((int)Math.Round(y * Math.Pow(2, 32 - fexp)));
                }
            }
            return path;
        }

        /// <summary>The SPC date word: year, month, day, hour and minute packed from the high bits down.</summary>
        public static int Date(int year, int month, int day, int hour, int minute)
        {
            return (year << 20) | (month << 16) | (day << 11) | (hour << 6) | minute;
        }
    }
}
