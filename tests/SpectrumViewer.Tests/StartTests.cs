/*
 * Checks the newly opened main window: its title reads "Galactic Viewer" and the tree's Root node
 * reads Display. The Report tab holds a ReportForm, and the Chart tab holds a ChartViewerForm
 * whose chart title is empty.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SpectrumViewerSpace
{
    [TestClass]
    public class StartTests
    {
        [TestMethod]
        public void MainWindowHoldsReportAndChartTabs()
        {
            using (SpectrumViewerForm form = new SpectrumViewerForm())
            {
                form.Show();
                Crownwood.Magic.Controls.TabControl tabs = Ui.Field<Crownwood.Magic.Controls.TabControl>(form, "tabControl");
                Assert.AreEqual("Galactic Viewer", form.Text);
                // Controls[0] is the control that the TabPage constructor docked to fill the page.
                Assert.IsInstanceOfType(tabs.TabPages["Report"].Controls[0], typeof(ReportForm));
                Assert.IsInstanceOfType(tabs.TabPages["Chart"].Controls[0], typeof(ChartViewerForm));
                Assert.AreEqual("", Ui.Field<ZedGraph.ZedGraphControl>(tabs.TabPages["Chart"].Controls[0], "zedGraphControl").GraphPane.Title.Text);
                Assert.AreEqual("Display", Ui.Field<TreeView>(form, "treeViewSpectrum").Nodes["Root"].Text);
            }
        }
    }
}
