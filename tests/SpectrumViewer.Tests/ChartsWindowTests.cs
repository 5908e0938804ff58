/*
 * Tests the window that lays out charts of newly loaded files. Rows builds one SpectrumData per
 * non-null name and opens NewLoadedFilesChartForm with the count and the paths. It checks that
 * each chart shows its own data and is the working-area width divided by the column count wide,
 * then reads the chart titles panel by panel. The cases cover row shapes for four and seven files,
 * a null path leaving no gap, and a count of 26 producing no panels.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SpectrumViewerSpace
{
    [TestClass]
    public class ChartsWindowTests
    {
        /// <summary>
        /// Opens the window as the load opens it, checks that each chart shows its file and takes its
        /// share of the screen's width, and returns the chart titles row by row.
        /// </summary>
        private static List<string[]> Rows(int columns, params string[] names)
        {
            Dictionary<string, SpectrumData> data = new Dictionary<string, SpectrumData>();
            foreach (string name in names.Where(n => n != null))
            {
                SpectrumData d = new SpectrumData { SpectrumFileName = name, ChartColor = System.Drawing.Color.Blue };
                d.GraphList.Add(1, 2);
                data.Add(name, d);
            }
            // The count is data.Count, so null paths are not counted, and paths get a "/data/"
            // prefix while the dictionary keys stay bare names.
            using (NewLoadedFilesChartForm form = new NewLoadedFilesChartForm((byte)data.Count, names.Select(n => n == null ? null : "/data/" + n).ToArray(), data))
            {
                form.Show();
                List<ChartViewerForm> charts = Ui.All(form).OfType<ChartViewerForm>().ToList();
                foreach (ChartViewerForm chart in charts)
                {
                    Assert.AreSame(data[chart.groupBox.Text], chart.SpectrumData);
                    // Integer division: a 1920-pixel working area with 3 columns expects charts
                    // 640 wide.
                    Assert.AreEqual(Screen.FromControl(form).WorkingArea.Width / columns, chart.Width);
                }
                // Each Panel is one row, and titles are sorted so order within a row is not
                // checked.
                return form.Controls.OfType<Panel>().Select(p => p.Controls.OfType<ChartViewerForm>().Select(c => c.groupBox.Text).OrderBy(t => t).ToArray()).ToList();
            }
        }

        [TestMethod]
        public void FourSpectraFillTwoRowsOfTwo()
        {
            List<string[]> rows = Rows(2, "a", "b", "c", "d");
            Assert.AreEqual(2, rows.Count);
            Assert.IsTrue(rows.All(r => r.Length == 2));
            CollectionAssert.AreEquivalent(new[] { "a", "b", "c", "d" }, rows.SelectMany(r => r).ToArray());
        }

        [TestMethod]
        public void LastRowHoldsTheRest_RefusedFilesLeaveNoGap_UnknownCountDrawsNothing()
        {
            // Seven files in three columns fill two full rows and leave one chart for the last.
            CollectionAssert.AreEquivalent(new[] { 3, 3, 1 }, Rows(3, "a", "b", "c", "d", "e", "f", "g").Select(r => r.Length).ToArray());
            List<string[]> rows = Rows(2, null, "b", "c");
            Assert.AreEqual(1, rows.Count);
            CollectionAssert.AreEqual(new[] { "b", "c" }, rows[0]);
            // With no charts the loop above never runs, so the width check never divides by the
            // zero column count.
            Assert.AreEqual(0, Rows(0, Enumerable.Range(0, 26).Select(n => "s" + n).ToArray()).Count);
        }
    }
}
