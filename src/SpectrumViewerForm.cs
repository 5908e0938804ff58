/*
 * Loads Galactic .spc spectrum files, keeps each as a SpectrumData keyed by its file name, and
 * shows the chosen one in a report page and a chart page hosted in a tab control. For each file,
 * ImportingFromGalactic fills three scratch buffers, which are copied into a new SpectrumData, and
 * a file node with Report and Chart children is added under the tree's Root. Tree selection
 * decides what the report and chart show, gated by flagAutoSelected, which a right-click clears so
 * the context menu can target a node without redrawing anything. Unloading removes the dictionary
 * entry and tree node, then shows a neighbouring file or resets both views to empty. rpForm and
 * chForm are created in the Load handler, so the other handlers that use them depend on it having
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SpectrumViewerSpace
{
    public partial class SpectrumViewerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scratch buffers that the import refills for every file; their contents are copied into a
        /// new SpectrumData, and the report is pointed back at them only once every file is
        /// unloaded.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, Description> currentDescription = new System.Collections.Generic.Dictionary<int, Description>();
        private System.Data.DataTable currentDataXY;
        private System.Data.DataTable currentDataParams;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.SplitContainer splitContainerView;
        private System.Windows.Forms.TreeView treeViewSpectrum;

        private System.Windows.Forms.ToolStripMenuItem UnloadToolStripMenuItem;
        private System.Windows.Forms.ImageList AdvancedImageList;
        private System.Windows.Forms.GroupBox groupBox;

        private Crownwood.Magic.Controls.TabControl tabControl;
        private int pageCount = 0;

        private System.Windows.Forms.ToolStripMenuItem unloadAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem unlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlAllToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip;
        private string currentNodeName = null;

        /// <summary>
        /// When true, AfterSelect pushes the selected file's data to the report and chart. A
        /// right-click clears it so that a selection only records lastNode, and it stays false
        /// until a left click or code that sets it again.
        /// </summary>
        private bool flagAutoSelected = true;
        /// <summary>
        /// Node last passed to AfterSelect, Root included; unloading and tab syncing act on this
        /// node.
        /// </summary>
        private System.Windows.Forms.TreeNode lastNode;

        /// <summary>
        /// Key is the file name without its folder and equals the file node's Name, so same-named
        /// files from different folders count as already loaded.
        /// </summary>
        private System.Collections.Generic.Dictionary<string,SpectrumData> dataDictionary = new Dictionary<string,SpectrumData>();

        private ReportForm rpForm;
        private ChartViewerForm chForm;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public SpectrumViewerForm()
        {
            InitializeComponent();
            
            // Columns created from a name alone hold strings, which is why the load handler parses
            // X and Y with TryParse. It copies flag, first and second by these names, so the
            // import has to fill these columns.
            currentDataXY = new DataTable("Table");
            currentDataParams = new DataTable();

            DataColumn flagC = new DataColumn("flag", Type.GetType("System.Int32"));
            currentDataParams.Columns.Add(flagC);

            DataColumn firstCX = new DataColumn("first");
            currentDataXY.Columns.Add(firstCX);

            DataColumn firstCS = new DataColumn("first");
            currentDataParams.Columns.Add(firstCS);

            DataColumn secondCX = new DataColumn("second");
            currentDataXY.Columns.Add(secondCX);

            DataColumn secondCS = new DataColumn("second");
            currentDataParams.Columns.Add(secondCS);
        }

        /// <summary>
        /// Inicializira tudi Report in Chart form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpectrumViewerForm_Load(object sender, EventArgs e)
        {
            // Both forms are hosted as tab page contents and stay for the form's lifetime; unload
            // and selection only swap the data they show.
            rpForm = new ReportForm();

            Crownwood.Magic.Controls.TabPage tp = new Crownwood.Magic.Controls.TabPage("Report", rpForm,null, pageCount);
            tp.Selected = true;
            tabControl.TabPages.Add(tp);

            chForm = new ChartViewerForm();

            // pageCount++ passes its current value, so both pages get 0 and pageCount ends at 1.
            tp = new Crownwood.Magic.Controls.TabPage("Chart", chForm,null, pageCount++);
            tp.Selected = true;
            tabControl.TabPages.Add(tp);

            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }




        /// <summary>
        /// To se zgodi če je file loadan bilo je vidno spremenjeno da
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Multiselect lets one dialog load several files; each goes through the same import
            // and copy steps.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Galactic(*.spc)|*.spc";
            ofd.FilterIndex = 1;
            ofd.Multiselect = true;


            if (ofd.ShowDialog() == DialogResult.OK)
            {

                int fileCount = 0;

                foreach (string fileName in ofd.FileNames)
                {
                    // The return leaves the whole handler: files after this one are not loaded,
                    // files before it stay loaded, and the summary dialog is not shown.
                    if (dataDictionary.ContainsKey(System.IO.Path.GetFileName(fileName)))
                    {
                        Advanced.Windows.Forms.MsgBox.Show("File already loaded", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }


                    // Cleared first because the buffers still hold the previous file's rows.
                    currentDataXY.Rows.Clear();
                    currentDataParams.Rows.Clear();
                    currentDescription.Clear();

                    ImportingFromGalactic.ImportGalactic(fileName, currentDataXY, currentDataParams, currentDescription);

                    // A file that yields no XY rows is skipped silently, with no dictionary entry
                    // or tree node, and shows up as null in the summary list below.
                    if (currentDataXY.Rows.Count > 0)
                    {
                        SpectrumData spectrumData = new SpectrumData();
                        spectrumData.ChartColor = Color.Blue;

                        DataRow newRowSpectrumParams;
                        // Clone copies only the schema; the loops below copy the rows, so the
                        // stored spectrum keeps tables separate from the buffers the next file
                        // reuses.
                        spectrumData.SpectrumXY = currentDataXY.Clone();
                        spectrumData.SpectrumParams = currentDataParams.Clone();

                        foreach (DataRow currentRow in currentDataParams.Rows)
                        {
                            newRowSpectrumParams = spectrumData.SpectrumParams.NewRow();
                            newRowSpectrumParams["flag"] = currentRow["flag"];
                            newRowSpectrumParams["first"] = currentRow["first"];
                            newRowSpectrumParams["second"] = currentRow["second"];

                            spectrumData.SpectrumParams.Rows.Add(newRowSpectrumParams);
                        }

                        foreach (int i in currentDescription.Keys)
                        {
                            spectrumData.DescriptionDictionary.Add(i, currentDescription[i]);
                        }

                        foreach (DataRow currentRow in currentDataXY.Rows)
                        {

                            DataRow newRowSpectrumSpectrumXY;
                            newRowSpectrumSpectrumXY = spectrumData.SpectrumXY.NewRow();
                            newRowSpectrumSpectrumXY["first"] = currentRow["first"];
                            newRowSpectrumSpectrumXY["second"] = currentRow["second"];
                            spectrumData.SpectrumXY.Rows.Add(newRowSpectrumSpectrumXY);

                            double xv, yv;
                            // If X parses as-is, Y is parsed as-is and the pair is dropped when Y
                            // fails. If X fails, both are retried with dots turned into commas. A
                            // row that fails both ways stays in SpectrumXY but never reaches
                            // GraphList.
                            if (double.TryParse(currentRow["first"].ToString(), out xv))
                            {
                                if (double.TryParse(currentRow["second"].ToString(), out yv))
                                    spectrumData.GraphList.Add(xv, yv);
                            }
                            else
                            {
                                if (double.TryParse(currentRow["first"].ToString().Replace('.', ','), out xv) && double.TryParse(currentRow["second"].ToString().Replace('.', ','), out yv))
                                    spectrumData.GraphList.Add(xv, yv);
                            }

                        }


                        tabControl.Enabled = true;

                        string spectrumName = System.IO.Path.GetFileName(fileName);
                        spectrumData.SpectrumFileName = spectrumName;

                        dataDictionary.Add(spectrumName, spectrumData);

                        TreeNode parentTreeNode = treeViewSpectrum.Nodes["Root"];
                        // Key and text are both the file name; 3, 8 and 9 are image indexes into
                        // AdvancedImageList.
                        TreeNode childNode = parentTreeNode.Nodes.Add(spectrumName, spectrumName, 3);
                        string reportNode = "Report";
                        childNode.Nodes.Add(reportNode, reportNode, 8);
                        string chartNode = "Chart";
                        TreeNode selNode = childNode.Nodes.Add(chartNode, chartNode, 9);


                        parentTreeNode.ExpandAll();

                        fileCount++;
                        // Only a single-file load selects the new Chart node; with the flag set,
                        // AfterSelect draws it and brings up the Chart tab. Multi-file loads leave
                        // the selection unchanged.
                        if (ofd.FileNames.Length == 1)
                        {
                            flagAutoSelected = true;
                            treeViewSpectrum.SelectedNode = selNode;
                        }


                    }

                }
                // fileNames runs parallel to ofd.FileNames, holding the full path of each file now
                // in the dictionary and null for a skipped one; count is the number of non-null
                // entries. With three files where the second had no rows, it is {path1, null,
                // path3} with count 2.
                string[] fileNames = new string[ofd.FileNames.Length];
                byte count = 0;
                int ii = 0;
                foreach (string fileName in ofd.FileNames)
                {
                    if (dataDictionary.ContainsKey(System.IO.Path.GetFileName(fileName)))
                    {
                        fileNames[ii] = fileName;
                        count++;
                    }
                    else
                    {
                        fileNames[ii] = null;
                    }
                    ii++;

                }




                // Shown modally even when count is 0, and disposed once it closes.
                NewLoadedFilesChartForm nlfForm = new NewLoadedFilesChartForm(count, fileNames, dataDictionary);
                nlfForm.ShowDialog();
                nlfForm.Dispose();
            }
        }





        /// <summary>
        /// Button left pomeni da je spectrum column clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewSpectrum_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                flagAutoSelected = true;
            }
            else
            {
                // Selecting the node here makes AfterSelect record it as lastNode, so the context
                // menu's Unload file acts on the node under the mouse without the views being
                // redrawn.
                flagAutoSelected = false;
                treeViewSpectrum.SelectedNode = e.Node;
            }
        }





        #region Menu

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // Items are matched by their designer Name, so renaming an item cuts it off from its
            // action.
            if (e.ClickedItem.Name == "UnloadToolStripMenuItem")
            {
                DeleteOneNode();
            }
            if (e.ClickedItem.Name == "unloadAllToolStripMenuItem")
            {
                DeleteAllNodes();
            }
        }

        private void DeleteOneNode()
        {
            #region
            // Works on lastNode, so nothing happens before any selection or while Root was last
            // selected.
            if (lastNode == null) return;
            if (lastNode.Name == "Root") return;


            TreeNode parentNode;

            // A Report or Chart child stands for its file node; any other non-Root node is a file
            // node itself.
            if (lastNode.Name == "Report" || lastNode.Name == "Chart")
                parentNode = lastNode.Parent;
            else
                parentNode = lastNode;


            // The neighbour is chosen before removal: the next sibling, otherwise the previous
            // one, and null when this was the only file.
            TreeNode nextNode = parentNode.NextNode;
            if ((nextNode == null) || (nextNode != null && nextNode.Name == "Root"))
                nextNode = parentNode.PrevNode;
            // The node's Name is the dictionary key, so this removes the file's data along with
            // its node.
            dataDictionary.Remove(parentNode.Name);
            parentNode.Remove();

            // With no file left, the report is bound to the cleared scratch tables and the chart
            // to a new empty SpectrumData, and the tabs stay disabled until a load enables them.
            // The next load clears and refills those same tables before anything selects its file.
            if (dataDictionary.Values.Count == 0)
            {
                TreeNode reportRoot = rpForm.reportTreeView.Nodes["Root"];
                reportRoot.Text = "ReportData";

                currentDescription.Clear();
                currentDataXY.Rows.Clear();
                currentDataParams.Rows.Clear();

                rpForm.ReportParams = currentDataParams;
                rpForm.DataDescription = currentDescription;
                rpForm.ReportXY = currentDataXY;

                rpForm.RefreshTree();
                rpForm.FillListView(currentDataXY);
                rpForm.Invalidate();

                SpectrumData spectrumData = new SpectrumData();
                spectrumData.ChartColor = Color.Blue;

                chForm.SpectrumData = spectrumData;
                chForm.DrawChart();
                this.tabControl.Enabled = false;
            }
            else if (nextNode != null)
            {
                // The neighbour becomes the current file, and its data goes to both views
                // directly, without waiting for AfterSelect.
                currentNodeName = nextNode.Name;

                SpectrumData spectrumData = dataDictionary[currentNodeName];

                rpForm.ReportXY = spectrumData.SpectrumXY;
                rpForm.ReportParams = spectrumData.SpectrumParams;
                rpForm.DataDescription = spectrumData.DescriptionDictionary;
                rpForm.reportTreeView.Nodes["Root"].Text = spectrumData.SpectrumFileName;

                rpForm.RefreshNode(currentNodeName);

                rpForm.Update();
                rpForm.Invalidate();

                chForm.SpectrumData = spectrumData;
                chForm.DrawChart();

                // Selecting the neighbour refreshes the report's captions and gives the next
                // unload a node. Where the tree has already moved there, no AfterSelect follows.
                flagAutoSelected = true;
                treeViewSpectrum.SelectedNode = nextNode;
            }


            treeViewSpectrum.Invalidate();
            #endregion
        }

        private void DeleteAllNodes()
        {
            // With no file loaded, nothing changes, not even the tree.
            if (dataDictionary.Values.Count > 0)
            {
                // The tree is rebuilt with a fresh Root node (key Root, text Display, image 3)
                // rather than removing each file node.
                treeViewSpectrum.Nodes.Clear();
                dataDictionary.Clear();
                treeViewSpectrum.Nodes.Add("Root", "Display", 3);

                #region 
                // Same reset as DeleteOneNode's empty case: scratch tables to the report, an empty
                // SpectrumData to the chart, tabs disabled.
                if (dataDictionary.Values.Count == 0)
                {
                    TreeNode reportRoot = rpForm.reportTreeView.Nodes["Root"];
                    reportRoot.Text = "ReportData";

                    currentDescription.Clear();
                    currentDataXY.Rows.Clear();
                    currentDataParams.Rows.Clear();

                    rpForm.ReportParams = currentDataParams;
                    rpForm.DataDescription = currentDescription;
                    rpForm.ReportXY = currentDataXY;

                    rpForm.RefreshTree();
                    rpForm.FillListView(currentDataXY);
                    rpForm.Invalidate();

                    SpectrumData spectrumData = new SpectrumData();
                    spectrumData.ChartColor = Color.Blue;

                    chForm.SpectrumData = spectrumData;
                    chForm.DrawChart();
                    this.tabControl.Enabled = false;
                }
                #endregion
            }

        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void unlToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DeleteOneNode();
        }
        private void unlAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteAllNodes();
        }

        #endregion



        private void tabControl_SelectionChanged(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabPage tp = tabControl.SelectedTab;

            // The null checks leave tab changes without effect before any file was shown, such as
            // while the Load handler adds its pages.
            if (tp != null && currentNodeName != null && lastNode != null)
            {
                // Only when a Report or Chart node was last selected: the tab title equals the
                // sibling node's key, so the tree follows the tab. The AfterSelect this raises
                // obeys the current flagAutoSelected.
                if (lastNode.Name == "Report" || lastNode.Name == "Chart")
                {

                    if (lastNode.Parent.Nodes.Count > 0)
                            {
                                
                                treeViewSpectrum.SelectedNode = lastNode.Parent.Nodes[tp.Title];
                                treeViewSpectrum.Select();
                            }
   
                }

            }
        }






        private void treeViewSpectrum_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name == "Root")
            {
                // Root is not a file, so neither unload item applies to it.
                contextMenuStrip.Enabled = false;
            }
            else
            {
                contextMenuStrip.Enabled = true;
                contextMenuStrip.Items["UnloadToolStripMenuItem"].Enabled = true;
            }

            // Recorded before the Root check, so after Root is selected DeleteOneNode ignores the
            // next unload.
            lastNode = e.Node;
            if (e.Node.Name == "Root") return;



            // Right-click selections stop here, changing only lastNode and the menu state.
            if (flagAutoSelected == true)
            {

                currentNodeName = e.Node.Name;
                // File node: both views get this file's data, and the report refreshes the section
                // it already had selected.
                if (dataDictionary.ContainsKey(currentNodeName))
                {
                    TreeNode reportNode = rpForm.reportTreeView.SelectedNode;
                    TreeNode reportRoot = rpForm.reportTreeView.Nodes["Root"];

                    SpectrumData spectrumData = dataDictionary[currentNodeName];

                    reportRoot.Text = spectrumData.SpectrumFileName;

                    rpForm.ReportXY = spectrumData.SpectrumXY;
                    rpForm.DataDescription = spectrumData.DescriptionDictionary;
                    rpForm.ReportParams = spectrumData.SpectrumParams;

                    rpForm.RefreshTree();
                    if (reportNode != null)
                        rpForm.RefreshNode(reportNode.Name);
                    rpForm.Update();
                    chForm.SpectrumData = spectrumData;
                    chForm.DrawChart();
                }
                // Report child: the parent file's data goes to the report only, so the chart keeps
                // what it last drew; then the Report tab is brought up.
                if (currentNodeName == "Report")
                {

                    currentNodeName = e.Node.Parent.Name;

                    if (dataDictionary.ContainsKey(currentNodeName))
                    {

                        TreeNode reportRoot = rpForm.reportTreeView.Nodes["Root"];
                        TreeNode reportNode = rpForm.reportTreeView.SelectedNode;

                        SpectrumData spectrumData = dataDictionary[currentNodeName];

                        reportRoot.Text = spectrumData.SpectrumFileName;

                        rpForm.ReportXY = spectrumData.SpectrumXY;
                        rpForm.DataDescription = spectrumData.DescriptionDictionary;
                        rpForm.ReportParams = spectrumData.SpectrumParams;

                        rpForm.reportTreeView.Select();
                        rpForm.RefreshTree();
                        if (reportNode != null) rpForm.RefreshNode(reportNode.Name);

                        rpForm.reportTreeView.Invalidate();
                    }
                    tabControl.TabPages["Report"].Selected = true;

                }
                // Chart child: the parent file's data goes to the chart only, so the report keeps
                // its previous file; then the Chart tab is brought up.
                if (currentNodeName == "Chart")
                {
                    currentNodeName = e.Node.Parent.Name;

                    SpectrumData currentData = dataDictionary[currentNodeName];

                    chForm.SpectrumData = currentData;
                    chForm.DrawChart();
                    chForm.Update();

                    tabControl.TabPages["Chart"].Selected = true;
                }


            }
        }
    }

    
}
