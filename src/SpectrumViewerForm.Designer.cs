namespace SpectrumViewerSpace
{
    partial class SpectrumViewerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Display");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpectrumViewerForm));
            this.splitContainerView = new System.Windows.Forms.SplitContainer();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.treeViewSpectrum = new System.Windows.Forms.TreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UnloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unloadAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdvancedImageList = new System.Windows.Forms.ImageList(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.unlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tabControl = new Crownwood.Magic.Controls.TabControl();
            this.splitContainerView.Panel1.SuspendLayout();
            this.splitContainerView.Panel2.SuspendLayout();
            this.splitContainerView.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerView
            // 
            this.splitContainerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerView.Location = new System.Drawing.Point(0, 24);
            this.splitContainerView.Name = "splitContainerView";
            // 
            // splitContainerView.Panel1
            // 
            this.splitContainerView.Panel1.Controls.Add(this.groupBox);
            // 
            // splitContainerView.Panel2
            // 
            this.splitContainerView.Panel2.Controls.Add(this.tabControl);
            this.splitContainerView.Size = new System.Drawing.Size(712, 349);
            this.splitContainerView.SplitterDistance = 237;
            this.splitContainerView.TabIndex = 2;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.treeViewSpectrum);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(237, 349);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = " Browser";
            // 
            // treeViewSpectrum
            // 
            this.treeViewSpectrum.ContextMenuStrip = this.contextMenuStrip;
            this.treeViewSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSpectrum.ImageIndex = 0;
            this.treeViewSpectrum.ImageList = this.AdvancedImageList;
            this.treeViewSpectrum.Location = new System.Drawing.Point(3, 16);
            this.treeViewSpectrum.Name = "treeViewSpectrum";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Root";
            treeNode1.Text = "Display";
            this.treeViewSpectrum.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewSpectrum.SelectedImageIndex = 0;
            this.treeViewSpectrum.Size = new System.Drawing.Size(231, 330);
            this.treeViewSpectrum.TabIndex = 0;
            this.treeViewSpectrum.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSpectrum_AfterSelect);
            this.treeViewSpectrum.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSpectrum_NodeMouseClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UnloadToolStripMenuItem,
            this.unloadAllToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(132, 48);
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // UnloadToolStripMenuItem
            // 
            this.UnloadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("UnloadToolStripMenuItem.Image")));
            this.UnloadToolStripMenuItem.Name = "UnloadToolStripMenuItem";
            this.UnloadToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.UnloadToolStripMenuItem.Text = "Unload file";
            // 
            // unloadAllToolStripMenuItem
            // 
            this.unloadAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("unloadAllToolStripMenuItem.Image")));
            this.unloadAllToolStripMenuItem.Name = "unloadAllToolStripMenuItem";
            this.unloadAllToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.unloadAllToolStripMenuItem.Text = "Unload all";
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
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.exitToolStripMenuItem1,
            this.toolStripSeparator1,
            this.unlToolStripMenuItem,
            this.unlAllToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeyDisplayString = "F";
            this.fileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadToolStripMenuItem.Image")));
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "Load file";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem1.Image")));
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // unlToolStripMenuItem
            // 
            this.unlToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("unlToolStripMenuItem.Image")));
            this.unlToolStripMenuItem.Name = "unlToolStripMenuItem";
            this.unlToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.unlToolStripMenuItem.Text = "Unload file";
            this.unlToolStripMenuItem.Click += new System.EventHandler(this.unlToolStripMenuItem_Click);
            // 
            // unlAllToolStripMenuItem
            // 
            this.unlAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("unlAllToolStripMenuItem.Image")));
            this.unlAllToolStripMenuItem.Name = "unlAllToolStripMenuItem";
            this.unlAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.unlAllToolStripMenuItem.Text = "Unload all";
            this.unlAllToolStripMenuItem.Click += new System.EventHandler(this.unlAllToolStripMenuItem_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(712, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStripViewer";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.ShowAlways;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(471, 349);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectionChanged += new System.EventHandler(this.tabControl_SelectionChanged);
            // 
            // SpectrumViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 373);
            this.Controls.Add(this.splitContainerView);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SpectrumViewerForm";
            this.Text = "Galactic Viewer";
            this.Load += new System.EventHandler(this.SpectrumViewerForm_Load);
            this.splitContainerView.Panel1.ResumeLayout(false);
            this.splitContainerView.Panel2.ResumeLayout(false);
            this.splitContainerView.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
