/*
 * Shows imported spectrum data as a tree of pages beside a two-column grid. Callers set ReportXY,
 * ReportParams and DataDescription, then call RefreshTree so that tree child n under "Root"
 * matches description key n. Selecting a node calls RefreshNode. The "XY" node shows the whole XY
 * table under the captions of description key 0. Any other child n shows the parameter rows whose
 * flag equals n.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Advanced.Windows.Forms;

#endregion

namespace SpectrumViewerSpace
{
	public class ReportForm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.SplitContainer splitContainer1;
		public System.Windows.Forms.TreeView reportTreeView;
		private System.Windows.Forms.ImageList AdvancedImageList;
		public System.Windows.Forms.DataGridView reportDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn first;
		private System.Windows.Forms.DataGridViewTextBoxColumn second;
		/// <summary>
		/// Its "first"/"second" schema is also cloned for parameter pages, so it must keep those
		/// column names.
		/// </summary>
		private DataTable dataXY;
		/// <summary>
		/// Each row's "flag" column holds the tree child index of the page it belongs to.
		/// </summary>
		private DataTable dataParameters;
		/// <summary>
		/// Key 0 gives the XY page captions; key n from 1 up names tree child n and gives its grid
		/// captions.
		/// </summary>
		private Dictionary<int, Description> dataDescription;

		private System.ComponentModel.IContainer components;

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
		private  void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("AB");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("ReportData", new System.Windows.Forms.TreeNode[] {
            treeNode1});
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.reportTreeView = new System.Windows.Forms.TreeView();
			this.AdvancedImageList = new System.Windows.Forms.ImageList(this.components);
			this.reportDataGrid = new System.Windows.Forms.DataGridView();
			this.first = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.second = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.reportTreeView);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.reportDataGrid);
			this.splitContainer1.Size = new System.Drawing.Size(647, 346);
			this.splitContainer1.SplitterDistance = 184;
			this.splitContainer1.TabIndex = 0;
			// 
			// reportTreeView
			// 
			this.reportTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Application;
			this.reportTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportTreeView.ImageIndex = 0;
			this.reportTreeView.ImageList = this.AdvancedImageList;
			this.reportTreeView.Location = new System.Drawing.Point(0, 0);
			this.reportTreeView.Name = "reportTreeView";
			treeNode1.ImageIndex = 44;
			treeNode1.Name = "XY";
			treeNode1.Text = "AB";
			treeNode1.ToolTipText = "DataArray";
			treeNode2.ImageIndex = 48;
			treeNode2.Name = "Root";
			treeNode2.Text = "ReportData";
			this.reportTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
			this.reportTreeView.SelectedImageIndex = 0;
			this.reportTreeView.Size = new System.Drawing.Size(184, 346);
			this.reportTreeView.TabIndex = 0;
			this.reportTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.reportTreeView_AfterSelect);
			// 
			// AdvancedImageList
			// 
			this.AdvancedImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("AdvancedImageList.ImageStream")));
			this.AdvancedImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.AdvancedImageList.Images.SetKeyName(0, "");
			this.AdvancedImageList.Images.SetKeyName(1, "");
			this.AdvancedImageList.Images.SetKeyName(2, "");
			this.AdvancedImageList.Images.SetKeyName(3, "");
			this.AdvancedImageList.Images.SetKeyName(4, "");
			this.AdvancedImageList.Images.SetKeyName(5, "");
			this.AdvancedImageList.Images.SetKeyName(6, "");
			this.AdvancedImageList.Images.SetKeyName(7, "");
			this.AdvancedImageList.Images.SetKeyName(8, "");
			this.AdvancedImageList.Images.SetKeyName(9, "");
			this.AdvancedImageList.Images.SetKeyName(10, "");
			this.AdvancedImageList.Images.SetKeyName(11, "");
			this.AdvancedImageList.Images.SetKeyName(12, "");
			this.AdvancedImageList.Images.SetKeyName(13, "");
			this.AdvancedImageList.Images.SetKeyName(14, "");
			this.AdvancedImageList.Images.SetKeyName(15, "");
			this.AdvancedImageList.Images.SetKeyName(16, "");
			this.AdvancedImageList.Images.SetKeyName(17, "");
			this.AdvancedImageList.Images.SetKeyName(18, "");
			this.AdvancedImageList.Images.SetKeyName(19, "");
			this.AdvancedImageList.Images.SetKeyName(20, "");
			this.AdvancedImageList.Images.SetKeyName(21, "");
			this.AdvancedImageList.Images.SetKeyName(22, "");
			this.AdvancedImageList.Images.SetKeyName(23, "");
			this.AdvancedImageList.Images.SetKeyName(24, "");
			this.AdvancedImageList.Images.SetKeyName(25, "");
			this.AdvancedImageList.Images.SetKeyName(26, "");
			this.AdvancedImageList.Images.SetKeyName(27, "");
			this.AdvancedImageList.Images.SetKeyName(28, "");
			this.AdvancedImageList.Images.SetKeyName(29, "");
			this.AdvancedImageList.Images.SetKeyName(30, "");
			this.AdvancedImageList.Images.SetKeyName(31, "");
			this.AdvancedImageList.Images.SetKeyName(32, "");
			this.AdvancedImageList.Images.SetKeyName(33, "");
			this.AdvancedImageList.Images.SetKeyName(34, "");
			this.AdvancedImageList.Images.SetKeyName(35, "");
			this.AdvancedImageList.Images.SetKeyName(36, "");
			this.AdvancedImageList.Images.SetKeyName(37, "");
			this.AdvancedImageList.Images.SetKeyName(38, "");
			this.AdvancedImageList.Images.SetKeyName(39, "");
			this.AdvancedImageList.Images.SetKeyName(40, "");
			this.AdvancedImageList.Images.SetKeyName(41, "");
			this.AdvancedImageList.Images.SetKeyName(42, "");
			this.AdvancedImageList.Images.SetKeyName(43, "");
			this.AdvancedImageList.Images.SetKeyName(44, "");
			this.AdvancedImageList.Images.SetKeyName(45, "");
			this.AdvancedImageList.Images.SetKeyName(46, "");
			this.AdvancedImageList.Images.SetKeyName(47, "");
			this.AdvancedImageList.Images.SetKeyName(48, "");
			this.AdvancedImageList.Images.SetKeyName(49, "");
			// 
			// reportDataGrid
			// 
			this.reportDataGrid.AllowUserToAddRows = false;
			this.reportDataGrid.AllowUserToDeleteRows = false;
			this.reportDataGrid.AllowUserToResizeRows = false;
			this.reportDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.reportDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.reportDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.first,
            this.second});
			this.reportDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportDataGrid.GridColor = System.Drawing.SystemColors.ControlLightLight;
			this.reportDataGrid.Location = new System.Drawing.Point(0, 0);
			this.reportDataGrid.Name = "reportDataGrid";
			this.reportDataGrid.Size = new System.Drawing.Size(459, 346);
			this.reportDataGrid.TabIndex = 0;
			// 
			// first
			// 
			this.first.DataPropertyName = "first";
			this.first.FillWeight = 500F;
			this.first.HeaderText = "";
			this.first.MinimumWidth = 300;
			this.first.Name = "first";
			this.first.ReadOnly = true;
			this.first.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.first.Width = 300;
			// 
			// second
			// 
			this.second.DataPropertyName = "second";
			this.second.FillWeight = 500F;
			this.second.HeaderText = "";
			this.second.MinimumWidth = 300;
			this.second.Name = "second";
			this.second.ReadOnly = true;
			this.second.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.second.Width = 300;
			// 
			// ReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(647, 346);
			this.Controls.Add(this.splitContainer1);
			this.Name = "ReportForm";
			this.Text = "ReportForm";
			this.Load += new System.EventHandler(this.ReportForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.reportDataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public ReportForm()
		{
			InitializeComponent();
		}
		public DataTable ReportXY
		{
			get
			{
				return this.dataXY;
			}
			set
			{
				this.dataXY = value;
			}
		}
		public DataTable ReportParams
		{
			get
			{
				return this.dataParameters;
			}
			set
			{
				this.dataParameters = value;
			}
		}
		public Dictionary<int, Description> DataDescription
		{
			get
			{
				return this.dataDescription;
			}
			set
			{
				this.dataDescription = value;
			}
		}
		private void ReportForm_Load(object sender, EventArgs e)
		{
			// Only expands and focuses the tree; the grid stays empty until a node is selected.
			reportTreeView.Nodes[0].ExpandAll();
			reportTreeView.Select();
		}
		private void reportTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			RefreshNode(e.Node.Name);
		}
		public void RefreshNode(string nodeName)
		{
			// Without descriptions no captions or pages can be matched, so the grid is left as it
			// is.
			if (DataDescription == null)
				return;

			if (nodeName == "XY")
			{
				if (DataDescription.Count >= 1)
				{
					Description desc = DataDescription[0];
					reportDataGrid.Columns[0].HeaderText = desc.KeyCaption.Trim();
					reportDataGrid.Columns[1].HeaderText = desc.ValueCaption.Trim();
				}
				FillListView(ReportXY);
			}
			else
			{
				// Child 0 is the XY node, so the search starts at 1, and the child index serves as
				// both description key and flag value. For example, the Galactic importer adds key
				// 1 "Parameters" and seven rows with flag 1; selecting child 1 shows those seven
				// rows.
				int treeCount = reportTreeView.Nodes["root"].Nodes.Count;
				for (int tCount = 1; tCount < treeCount; tCount++)
				{
					if (reportTreeView.Nodes["root"].Nodes[tCount].Name == nodeName)
					{
						if (DataDescription.Count > tCount)
						{
							Description desc = DataDescription[tCount];
							if (desc != null)
							{
								reportDataGrid.Columns[0].HeaderText = desc.KeyCaption.Trim();
								reportDataGrid.Columns[1].HeaderText = desc.ValueCaption.Trim();

								// Clone copies only the columns, giving an empty table with the
								// same schema to fill.
								DataTable tb = ReportXY.Clone();
								DataRow[] rows = ReportParams.Select("flag=" + tCount.ToString());
								foreach (DataRow row in rows)
								{
									DataRow dr = tb.NewRow();
									dr["first"] = row["first"];
									dr["second"] = row["second"];
									tb.Rows.Add(dr);
								}
								FillListView(tb);
								return;
							}
						}
					}
				}
				// Reached when, for example, the "Root" node itself is selected: its name is not
				// among its own children, so the grid is emptied and its headers are blanked.
				if (!reportTreeView.Nodes["Root"].Nodes.ContainsKey(nodeName) && this.ReportXY != null)
				{
					DataTable tb = ReportXY.Clone();
					FillListView(tb);
					reportDataGrid.Columns[0].HeaderText = "";
					reportDataGrid.Columns[1].HeaderText = "";
					reportDataGrid.Invalidate();

				}
			}
		}
		/// <summary>
		/// Fills reportDataGrid with the contents of a DataTable
		/// </summary>
		/// 
		public void FillListView(DataTable dt)
		{
			reportDataGrid.DataSource = dt;
			reportDataGrid.Invalidate();
		}
		/// <summary>
		/// Refresh <b>reportTreeView</b> nodes
		/// </summary>
		/// 
		public void RefreshTree()
		{
			// Keeps child n in step with description key n: it drops children whose name differs
			// or that have no key, then appends missing names in key order.
			// A drop moves the next child into place n, so place n is checked again.
			int treeCount = reportTreeView.Nodes["Root"].Nodes.Count;
			for (int tCount = 1; tCount < treeCount; tCount++)
			{
				TreeNode tn = reportTreeView.Nodes["Root"].Nodes[tCount];
				if (tn == null)
				{
					break;
				}

				if (DataDescription.Count > tCount)
				{
					Description desc = DataDescription[tCount];
					if (desc != null)
					{
						// A null description keeps the existing child in place.
						if (DataDescription[tCount].Name != tn.Name)
						{
							reportTreeView.Nodes["Root"].Nodes.Remove(tn);
							tCount--;
							treeCount--;
						}
					}
				}
				else
				{
					reportTreeView.Nodes["Root"].Nodes.Remove(tn);
					tCount--;
					treeCount--;
				}
			}

			for (int i = 1; i < DataDescription.Count; i++)
			{
				Description desc = DataDescription[i];
				if (!reportTreeView.Nodes["Root"].Nodes.ContainsKey(desc.Name))
				{
					// The name serves as both key and text, so the ContainsKey check above keeps
					// names unique.
					TreeNode tn = reportTreeView.Nodes["Root"].Nodes.Add(desc.Name, desc.Name, 44);
					if (tn == null)
					{
						break;
					}
				}
			}
			// Empty XY data leaves no captions to show, so the headers are cleared.
			if (ReportXY.Rows.Count == 0)
			{
				reportDataGrid.Columns[0].HeaderText = "";
				reportDataGrid.Columns[1].HeaderText = "";
			}

			reportTreeView.Invalidate();
		}
	}
}
