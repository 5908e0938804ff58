/*
 * Tests ImportingFromGalactic.ImportGalactic on .spc files written by Spc.Write. Import rebuilds
 * the two tables and the description dictionary before each call, so every case starts empty. It
 * runs the import under Ui.Answering, which closes any modal message and returns their titles.
 * Param then reads single values back from the parameter table by name.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SpectrumViewerSpace
{
    [TestClass]
    public class ImportTests
    {
        private DataTable xy, pars;
        private Dictionary<int, Description> description;

        /// <summary>Imports with tables laid out as SpectrumViewerForm lays them out; returns the titles of the messages shown.</summary>
        private List<string> Import(string path, out string result)
        {
            xy = new DataTable();
            xy.Columns.Add("first"); xy.Columns.Add("second");
            // Cloning copies the first and second columns, and the int flag column is added only
            // to the parameter table.
            pars = xy.Clone();
            pars.Columns.Add("flag", typeof(int));
            description = new Dictionary<int, Description>();
            string r = null;
            // Modal messages are closed unanswered so an error box cannot block the test, and the
            // result goes through a local because a lambda cannot assign an out parameter.
            List<string> shown = Ui.Answering(() => r = ImportingFromGalactic.ImportGalactic(path, xy, pars, description), f => f.Close());
            result = r;
            return shown;
        }

        private string Param(string name)
        {
            // Single throws if the parameter is missing or appears more than once.
            return pars.Select("first = '" + name + "'").Single()["second"].ToString();
        }

        [TestMethod]
        public void EvenlySpacedXWithFixedPointY_AgainstStoredXWithFloatY()
        {
            string result;
            // fexp 16 stores each y as Int32 scaled by 2^16, and X spreads evenly from 400 to
            // 4000: (4000-400)/4 = 900, giving 400, 1300, 2200, 3100, 4000.
            Import(Spc.Write("even.spc", new double[] { 1, 0.5, -2, 3, 0.25 }, flags: 0, fexp: 16), out result);
            Assert.IsNull(result);
            CollectionAssert.AreEqual(new[] { "400", "1300", "2200", "3100", "4000" }, xy.Rows.Cast<DataRow>().Select(r => r["first"]).ToArray());
            CollectionAssert.AreEqual(new[] { "1", "0.5", "-2", "3", "0.25" }, xy.Rows.Cast<DataRow>().Select(r => r["second"]).ToArray());
            Assert.AreEqual("-2", Param("Y-Minimum"));
            Assert.AreEqual("3", Param("Y-Maximum"));

            // Flag 0x80 puts the stored floats 10.5 and 2 after the header, and they replace the
            // evenly spaced range, while fexp 128 writes ys as floats.
            Import(Spc.Write("stored.spc", new double[] { 7.5, -1.25 }, flags: 0x80, fexp: 128, xs: new float[] { 10.5f, 2 }), out result);
            Assert.IsNull(result);
            CollectionAssert.AreEqual(new[] { "10.5", "2" }, xy.Rows.Cast<DataRow>().Select(r => r["first"]).ToArray());
            CollectionAssert.AreEqual(new[] { "7.5", "-1.25" }, xy.Rows.Cast<DataRow>().Select(r => r["second"]).ToArray());
            Assert.AreEqual("2", Param("Number of Data Points"));
        }

        [TestMethod]
        public void CaptionsComeFromTheTypeTables_DateAndTimeFromTheDateWord()
        {
            string result;
            // The expected captions show xtype 3 giving Nanometers and ytype 128 giving
            // Transmission, and the packed date word for 2024-03-07 14:05 reads back as
            // day/month/year and hh:mm:ss.
            Import(Spc.Write("captions.spc", new double[] { 1, 2 }, xtype: 3, ytype: 128, date: Spc.Date(2024, 3, 7, 14, 5)), out result);
            Assert.AreEqual("Nanometers (nm)", description[0].KeyCaption.Trim());
            Assert.AreEqual("Transmission", description[0].ValueCaption.Trim());
            Assert.AreEqual("Parameters", description[1].Name);
            // The label parameters keep a leading space, while the captions above are compared
            // trimmed.
            Assert.AreEqual(" Nanometers (nm)", Param("X-Axis Label"));
            Assert.AreEqual(" Transmission", Param("Y-Axis Label"));
            Assert.AreEqual("07/03/2024", Param("Date of Measurement"));
            Assert.AreEqual("14:05:00", Param("Time of Measurement"));
            Assert.IsTrue(pars.Rows.Cast<DataRow>().All(r => (int)r["flag"] == 1));
        }

        [TestMethod]
        public void RefusedFilesShowTheirMessageAndAddNothing()
        {
            // 0x4D is 77 and 0x20 is 32, a declared count of 1000 exceeds the two points written,
            // flag 0x04 marks a multifile, and xtype 200 is missing from the type table.
            var cases = new[]
            {
                new { File = Spc.Write("old.spc", new double[] { 1 }, version: 0x4D), Says = "old format version of 77" },
                new { File = Spc.Write("other.spc", new double[] { 1 }, version: 0x20), Says = "a version of 32" },
                new { File = Spc.Write("short.spc", new double[] { 1, 2 }, points: 1000), Says = "declares 1000 data points" },
                new { File = Spc.Write("multi.spc", new double[] { 1 }, flags: 0x04), Says = "must not be a multifile" },
                new { File = Spc.Write("xtype.spc", new double[] { 1 }, xtype: 200), Says = "KeyNotFoundException" },
            };
            foreach (var c in cases)
            {
                string result;
                CollectionAssert.AreEqual(new[] { "Error" }, Import(c.File, out result), c.File);
                StringAssert.Contains(result, c.Says, c.File);
                // The sum is zero only if a refused file leaves the table, the parameters and the
                // descriptions all empty.
                Assert.AreEqual(0, xy.Rows.Count + pars.Rows.Count + description.Count, c.File);
            }
        }
    }
}
