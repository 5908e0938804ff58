/*
 * Tests loading through the File menu. LoadThroughMenu calls the private load handler and answers
 * the Open dialog with the given paths. It closes every other modal window and returns their
 * titles in order. The cases check the tree nodes and data stored per file, the chart shown for a
 * single file, and the messages for a repeated name and a bad file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SpectrumViewerSpace
{
    [TestClass]
    public class LoadTests
    {
        /// <summary>Answers the file dialog with these files, then closes every other window that opens.</summary>
        public static List<string> LoadThroughMenu(SpectrumViewerForm form, params string[] paths)
        {
            // The handler is private, so it is invoked by reflection with a null sender.
            return Ui.Answering(() => Ui.Call(form, "loadToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (f.Text == "Open")
                {
                    // The file-name box is found as the first ComboBox with empty text, and quoted
                    // paths joined by spaces select several files at once.
                    ComboBox fileName = Ui.All(f).OfType<ComboBox>().First(c => c.Text == "");
                    fileName.Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
                    Ui.All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                else
                {
                    f.Close();
                }
            });
        }

        [TestMethod]
        public void LoadFileAddsEachFileToTheTree()
        {
            string a = Spc.Write("a.spc", new double[] { 1, 2, 3 });
            string b = Spc.Write("b.spc", new double[] { 4, 5 });
            using (SpectrumViewerForm form = new SpectrumViewerForm())
            {
                form.Show();
                // Two files open the Open dialog and then the charts window for the new files.
                CollectionAssert.AreEqual(new[] { "Open", "Charts of new loaded files" }, LoadThroughMenu(form, a, b));

                TreeNode root = Ui.Field<TreeView>(form, "treeViewSpectrum").Nodes["Root"];
                CollectionAssert.AreEqual(new[] { "a.spc", "b.spc" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // Each file node gets a Report child and then a Chart child.
                CollectionAssert.AreEqual(new[] { "Report", "Chart" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
                Dictionary<string, SpectrumData> data = Ui.Field<Dictionary<string, SpectrumData>>(form, "dataDictionary");
                Assert.AreEqual(3, data["a.spc"].GraphList.Count);
                // Three points reach a.spc's GraphList, and b.spc's two points become two rows of
                // SpectrumXY.
                Assert.AreEqual(2, data["b.spc"].SpectrumXY.Rows.Count);
            }
        }

        [TestMethod]
        public void OneFileShowsItsChart_SameNameIsRefused_BadFileAddsNothing()
        {
            string a = Spc.Write("one.spc", new double[] { 1, 2 });
            string bad = Spc.Write("bad.spc", new double[] { 1, 2 }, version: 0x4D);
            using (SpectrumViewerForm form = new SpectrumViewerForm())
            {
                form.Show();
                // A single file is shown directly in the main chart with the Chart tab selected.
                LoadThroughMenu(form, a);
                Assert.AreEqual("one.spc", Ui.Field<ChartViewerForm>(form, "chForm").SpectrumData.SpectrumFileName);
                Assert.AreEqual("Chart", Ui.Field<Crownwood.Magic.Controls.TabControl>(form, "tabControl").SelectedTab.Title);

                // Loading the same name again brings only an Information message and no charts
                // window.
                CollectionAssert.AreEqual(new[] { "Open", "Information" }, LoadThroughMenu(form, a));
                // A file refused with an error still opens the charts window, but the tree keeps
                // its one node.
                CollectionAssert.AreEqual(new[] { "Open", "Error", "Charts of new loaded files" }, LoadThroughMenu(form, bad));
                Assert.AreEqual(1, Ui.Field<TreeView>(form, "treeViewSpectrum").Nodes["Root"].Nodes.Count);
            }
        }
    }
}
