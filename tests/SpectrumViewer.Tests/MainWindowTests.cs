/*
 * Tests the main window after a.spc (three points, xtype 1, ytype 2) and b.spc (two points, xtype
 * 3, ytype 128) are loaded through the menu. LoadTwoFiles runs before each test, and the report,
 * chart, tab control and tree are pulled from private fields by reflection. Tests drive tree
 * clicks and context-menu items by calling the private handlers directly. They then check that the
 * tree selection, report, chart and tabs stay in step. Close disposes the window after each test,
 * so every test starts from a fresh load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using ZedGraph;

namespace SpectrumViewerSpace
{
    /// <summary>The main window's jobs once two files, a.spc and b.spc, are loaded through the menu.</summary>
    [TestClass]
    public class MainWindowTests
    {
        private SpectrumViewerForm form;
        private TreeView tree;
        private ReportForm report;
        private ChartViewerForm chart;
        private Crownwood.Magic.Controls.TabControl tabs;

        [TestInitialize]
        public void LoadTwoFiles()
        {
            form = new SpectrumViewerForm();
            form.Show();
            // LoadThroughMenu closes the charts window that opens for the two new files.
            LoadTests.LoadThroughMenu(form,
                Spc.Write("a.spc", new double[] { 1, 2, 3 }, xtype: 1, ytype: 2),
                Spc.Write("b.spc", new double[] { 5, 6 }, xtype: 3, ytype: 128));
            // The same report, chart and tab control instances serve every file, so the tests
            // compare their contents.
            tree = Ui.Field<TreeView>(form, "treeViewSpectrum");
            report = Ui.Field<ReportForm>(form, "rpForm");
            chart = Ui.Field<ChartViewerForm>(form, "chForm");
            tabs = Ui.Field<Crownwood.Magic.Controls.TabControl>(form, "tabControl");
        }

        [TestCleanup]
        public void Close()
        {
            form.Dispose();
        }

        private TreeNode Node(string file, string child = null)
        {
            TreeNode node = tree.Nodes["Root"].Nodes[file];
            // Children are looked up by key, "Report" or "Chart", and a missing key gives null.
            return child == null ? node : node.Nodes[child];
        }

        /// <summary>As Mono's tree raises them: NodeMouseClick, then a left click selects.</summary>
        private void Click(TreeNode node, MouseButtons button)
        {
            // The handler gets the tree as sender, one click and a zero location.
            Ui.Call(form, "treeViewSpectrum_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0));
            // Only left clicks set SelectedNode here, so any selection after a right click comes
            // from the handler itself.
            if (button == MouseButtons.Left) tree.SelectedNode = node;
        }

        /// <summary>Clicks the tree's context menu item of this name, and returns the menu.</summary>
        private ContextMenuStrip ContextMenuClick(string item)
        {
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "contextMenuStrip");
            // The handler is called with the item as ClickedItem, and the menu is never shown.
            Ui.Call(form, "contextMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[item]));
            return menu;
        }

        private string ShownFile()
        {
            // The report's root title must equal the chart's file name, so both views show the
            // same file.
            Assert.AreEqual(report.reportTreeView.Nodes["Root"].Text, chart.SpectrumData.SpectrumFileName);
            return chart.SpectrumData.SpectrumFileName;
        }

        private string[] Grid()
        {
            // Each row reads as "first=second", for example "400=5".
            return ((DataTable)report.reportDataGrid.DataSource).Rows.Cast<DataRow>().Select(r => r["first"] + "=" + r["second"]).ToArray();
        }

        [TestMethod]
        public void BrowseShowsTheClickedFile_ItsReportAndItsChart()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            Assert.AreEqual("a.spc", ShownFile());
            // A Report child shows its file in the report and brings the Report tab forward, and a
            // Chart child brings the Chart tab forward.
            Click(Node("b.spc", "Report"), MouseButtons.Left);
            Assert.AreEqual("b.spc", report.reportTreeView.Nodes["Root"].Text);
            Assert.AreEqual("Report", tabs.SelectedTab.Title);
            Click(Node("a.spc", "Chart"), MouseButtons.Left);
            Assert.AreEqual("Chart", tabs.SelectedTab.Title);
            Assert.AreEqual(3, chart.SpectrumData.GraphList.Count);
        }

        [TestMethod]
        public void RightClickOnlySelects()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            Click(Node("b.spc"), MouseButtons.Right);
            // The handler moved the selection to b.spc on the right click, yet the chart still
            // shows a.spc.
            Assert.AreSame(Node("b.spc"), tree.SelectedNode);
            Assert.AreEqual("a.spc", chart.SpectrumData.SpectrumFileName);
            Click(Node("b.spc", "Chart"), MouseButtons.Left);
            Assert.AreEqual("b.spc", chart.SpectrumData.SpectrumFileName);
        }

        [TestMethod]
        public void ReportNodesFillTheGrid()
        {
            Click(Node("b.spc"), MouseButtons.Left);
            TreeNode root = report.reportTreeView.Nodes["Root"];
            report.reportTreeView.SelectedNode = root.Nodes["XY"];
            // b.spc spreads its two points from 400 to 4000, giving 400=5 and 4000=6.
            CollectionAssert.AreEqual(new[] { "400=5", "4000=6" }, Grid());
            Assert.AreEqual("Nanometers (nm)", report.reportDataGrid.Columns[0].HeaderText);
            Assert.AreEqual("Transmission", report.reportDataGrid.Columns[1].HeaderText);

            report.reportTreeView.SelectedNode = root.Nodes["Parameters"];
            CollectionAssert.Contains(Grid(), "Number of Data Points=2");
            CollectionAssert.Contains(Grid(), "Y-Axis Label= Transmission");
            Assert.AreEqual("Data Parameters", report.reportDataGrid.Columns[0].HeaderText);

            // Selecting the root empties the grid and blanks the first header.
            report.reportTreeView.SelectedNode = root;
            Assert.AreEqual(0, Grid().Length);
            Assert.AreEqual("", report.reportDataGrid.Columns[0].HeaderText);

            // Fewer sections than nodes drops every extra node, however many there are.
            report.DataDescription = new Dictionary<int, Description> { { 0, new Description("AB", "X", "Y") }, { 1, new Description("One", "", "") }, { 2, new Description("Two", "", "") } };
            report.RefreshTree();
            report.DataDescription = new Dictionary<int, Description> { { 0, new Description("AB", "X", "Y") } };
            report.RefreshTree();
            CollectionAssert.AreEqual(new[] { "XY" }, root.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
        }

        [TestMethod]
        public void ChangeColourRedrawsTheCurveInTheChosenColour()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            ZedGraphControl zed = Ui.Field<ZedGraphControl>(chart, "zedGraphControl");
            Assert.AreEqual(Color.Blue, zed.GraphPane.CurveList[0].Color);

            // The item is looked up after the menu has been opened, since ZedGraph fills its
            // context menu when it opens.
            zed.ContextMenuStrip.Show(zed, new Point(50, 50));
            ToolStripItem change = zed.ContextMenuStrip.Items["Color Change"];
            zed.ContextMenuStrip.Close();
            Assert.AreEqual("Change colour", change.Text);
            // The colour dialog is confirmed with OK without picking, and black is expected.
            List<string> seen = Ui.Answering(change.PerformClick, f => Ui.All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick());
            CollectionAssert.AreEqual(new[] { "Color" }, seen);
            // Colours are compared as ARGB, because Color.Equals tells a named colour from the
            // same ARGB value.
            Assert.AreEqual(Color.Black.ToArgb(), zed.GraphPane.CurveList[0].Color.ToArgb());

            Click(Node("b.spc"), MouseButtons.Left);
            Click(Node("a.spc"), MouseButtons.Left);
            // After switching to b.spc and back, the curve is still black, so the colour stays
            // with a.spc's data.
            Assert.AreEqual(Color.Black.ToArgb(), zed.GraphPane.CurveList[0].Color.ToArgb());
        }

        [TestMethod]
        public void ChoosingATabSelectsTheNodeOfThatName()
        {
            Click(Node("a.spc", "Chart"), MouseButtons.Left);
            // Selecting an added page raises SelectionChanged, and the form then selects the node
            // of that title under the current file.
            tabs.TabPages["Report"].Selected = true;
            Assert.AreSame(Node("a.spc", "Report"), tree.SelectedNode);
            tabs.TabPages["Chart"].Selected = true;
            Assert.AreSame(Node("a.spc", "Chart"), tree.SelectedNode);
        }

        [TestMethod]
        public void UnloadFileShowsANeighbour_TheLastEmptiesTheViews()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            Click(Node("a.spc", "Report"), MouseButtons.Left);
            // With a.spc's Report node selected, the menu's unload removes a.spc and shows its
            // neighbour b.spc.
            Ui.Call(form, "unlToolStripMenuItem_Click", null, EventArgs.Empty);
            CollectionAssert.AreEqual(new[] { "b.spc" }, tree.Nodes["Root"].Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
            Assert.AreEqual("b.spc", ShownFile());

            Ui.Call(form, "unlToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.AreEqual(0, tree.Nodes["Root"].Nodes.Count);
            // Unloading the last file returns the report root to "ReportData", empties the chart
            // and disables the tabs.
            Assert.AreEqual("ReportData", report.reportTreeView.Nodes["Root"].Text);
            Assert.AreEqual(0, chart.SpectrumData.GraphList.Count);
            Assert.IsFalse(tabs.Enabled);
        }

        [TestMethod]
        public void ContextMenuUnloadsTheRightClickedFile_AndIsOffOnDisplay()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            Click(Node("b.spc"), MouseButtons.Right);
            // The right-clicked b.spc is unloaded, not the a.spc that is shown.
            ContextMenuStrip menu = ContextMenuClick("UnloadToolStripMenuItem");
            CollectionAssert.AreEqual(new[] { "a.spc" }, tree.Nodes["Root"].Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
            Assert.IsTrue(menu.Enabled);
            Click(tree.Nodes["Root"], MouseButtons.Right);
            // A right click on the root disables the context menu.
            Assert.IsFalse(menu.Enabled);
        }

        [TestMethod]
        public void UnloadingTheShownFileAfterARightClickOnItShowsTheNeighbourInTheReport()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            Click(Node("a.spc"), MouseButtons.Right);
            ContextMenuClick("UnloadToolStripMenuItem");
            Assert.AreEqual("b.spc", ShownFile());
            // The report holds b.spc's own description dictionary, the same instance.
            Assert.AreSame(Ui.Field<Dictionary<string, SpectrumData>>(form, "dataDictionary")["b.spc"].DescriptionDictionary, report.DataDescription);
        }

        [TestMethod]
        public void UnloadAllLeavesDisplayAndEmptyViews()
        {
            Click(Node("a.spc"), MouseButtons.Left);
            // Unload all leaves only the Display root and empties the data, chart, grid and tabs.
            ContextMenuClick("unloadAllToolStripMenuItem");
            Assert.AreEqual(1, tree.Nodes.Count);
            Assert.AreEqual("Display", tree.Nodes["Root"].Text);
            Assert.AreEqual(0, tree.Nodes["Root"].Nodes.Count);
            Assert.AreEqual(0, Ui.Field<Dictionary<string, SpectrumData>>(form, "dataDictionary").Count);
            Assert.AreEqual(0, chart.SpectrumData.GraphList.Count);
            Assert.AreEqual(0, Grid().Length);
            Assert.IsFalse(tabs.Enabled);
        }

        [TestMethod]
        public void ExitClosesTheWindow()
        {
            Ui.Call(form, "exitToolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
