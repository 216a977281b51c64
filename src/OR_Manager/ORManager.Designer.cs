#pragma warning disable 1591
namespace TALROREL
{
    partial class ORManager
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtObjUniqName;
        private System.Windows.Forms.Panel pnlTxtBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dtaObjProps;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView trepropTreeView;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip mnuORMgr;
        private System.Windows.Forms.ToolStrip tlsORMgr;
        private System.Windows.Forms.ToolStripButton toolstAdd;
        private System.Windows.Forms.ToolStripButton toolstrRemove;
        private System.Windows.Forms.ToolStripButton toolStFind;
        private System.Windows.Forms.ToolStripButton toolStSpy;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropVal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ORManager));
            this.txtObjUniqName = new System.Windows.Forms.TextBox();
            this.pnlTxtBox = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtaObjProps = new System.Windows.Forms.DataGridView();
            this.PropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.trepropTreeView = new System.Windows.Forms.TreeView();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuORMgr = new System.Windows.Forms.MenuStrip();
            this.tlsORMgr = new System.Windows.Forms.ToolStrip();
            this.toolstAdd = new System.Windows.Forms.ToolStripButton();
            this.toolstrRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStFind = new System.Windows.Forms.ToolStripButton();
            this.toolStSpy = new System.Windows.Forms.ToolStripButton();
            this.pnlTxtBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtaObjProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.mnuORMgr.SuspendLayout();
            this.tlsORMgr.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtObjUniqName
            // 
            this.txtObjUniqName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObjUniqName.Location = new System.Drawing.Point(92, 8);
            this.txtObjUniqName.Name = "txtObjUniqName";
            this.txtObjUniqName.Size = new System.Drawing.Size(281, 20);
            this.txtObjUniqName.TabIndex = 1;
            this.txtObjUniqName.Leave += new System.EventHandler(this.txtObjUniqName_Leave);
            // 
            // pnlTxtBox
            // 
            this.pnlTxtBox.Controls.Add(this.label1);
            this.pnlTxtBox.Controls.Add(this.txtObjUniqName);
            this.pnlTxtBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTxtBox.Location = new System.Drawing.Point(0, 0);
            this.pnlTxtBox.Name = "pnlTxtBox";
            this.pnlTxtBox.Size = new System.Drawing.Size(412, 36);
            this.pnlTxtBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Object Name:";
            // 
            // dtaObjProps
            // 
            this.dtaObjProps.AllowUserToAddRows = false;
            this.dtaObjProps.AllowUserToDeleteRows = false;
            this.dtaObjProps.AllowUserToResizeRows = false;
            this.dtaObjProps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtaObjProps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtaObjProps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PropName,
            this.PropVal});
            this.dtaObjProps.Location = new System.Drawing.Point(0, 46);
            this.dtaObjProps.MultiSelect = false;
            this.dtaObjProps.Name = "dtaObjProps";
            this.dtaObjProps.RowHeadersVisible = false;
            this.dtaObjProps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtaObjProps.Size = new System.Drawing.Size(412, 491);
            this.dtaObjProps.TabIndex = 0;
            this.dtaObjProps.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaObjProps_CellClick);
            this.dtaObjProps.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaObjProps_CellValueChanged);
            // 
            // PropName
            // 
            this.PropName.Frozen = true;
            this.PropName.HeaderText = "Property Name";
            this.PropName.Name = "PropName";
            this.PropName.ReadOnly = true;
            this.PropName.Width = 102;
            // 
            // PropVal
            // 
            this.PropVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PropVal.HeaderText = "Property Value";
            this.PropVal.Name = "PropVal";
            this.PropVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.trepropTreeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.dtaObjProps);
            this.splitContainer.Panel2.Controls.Add(this.pnlTxtBox);
            this.splitContainer.Size = new System.Drawing.Size(1045, 537);
            this.splitContainer.SplitterDistance = 629;
            this.splitContainer.TabIndex = 6;
            // 
            // trepropTreeView
            // 
            this.trepropTreeView.AllowDrop = true;
            this.trepropTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trepropTreeView.Location = new System.Drawing.Point(0, 0);
            this.trepropTreeView.Name = "trepropTreeView";
            this.trepropTreeView.Size = new System.Drawing.Size(629, 537);
            this.trepropTreeView.TabIndex = 0;
            this.trepropTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trepropTreeView_ItemDrag);
            this.trepropTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trepropTreeView_AfterSelect);
            this.trepropTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.trepropTreeView_DragDrop);
            this.trepropTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.trepropTreeView_DragEnter);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mnuORMgr
            // 
            this.mnuORMgr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mnuORMgr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.mnuORMgr.Location = new System.Drawing.Point(0, 0);
            this.mnuORMgr.Name = "mnuORMgr";
            this.mnuORMgr.Size = new System.Drawing.Size(1045, 24);
            this.mnuORMgr.TabIndex = 5;
            this.mnuORMgr.Text = "menuStrip1";
            // 
            // tlsORMgr
            // 
            this.tlsORMgr.AllowItemReorder = true;
            this.tlsORMgr.AllowMerge = false;
            this.tlsORMgr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstAdd,
            this.toolstrRemove,
            this.toolStFind,
            this.toolStSpy});
            this.tlsORMgr.Location = new System.Drawing.Point(0, 24);
            this.tlsORMgr.Name = "tlsORMgr";
            this.tlsORMgr.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tlsORMgr.Size = new System.Drawing.Size(1045, 25);
            this.tlsORMgr.TabIndex = 7;
            this.tlsORMgr.Text = "toolStrip1";
            // 
            // toolstAdd
            // 
            this.toolstAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolstAdd.Image")));
            this.toolstAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstAdd.Name = "toolstAdd";
            this.toolstAdd.Size = new System.Drawing.Size(23, 22);
            this.toolstAdd.Text = "toolStripButton1";
            this.toolstAdd.ToolTipText = "Add Object into repository";
            this.toolstAdd.Click += new System.EventHandler(this.toolstAdd_Click);
            // 
            // toolstrRemove
            // 
            this.toolstrRemove.AutoSize = false;
            this.toolstrRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolstrRemove.Image")));
            this.toolstrRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrRemove.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolstrRemove.Name = "toolstrRemove";
            this.toolstrRemove.Size = new System.Drawing.Size(23, 20);
            this.toolstrRemove.Text = "toolStripButton1";
            this.toolstrRemove.ToolTipText = "Remove object from repository";
            this.toolstrRemove.Click += new System.EventHandler(this.toolstrRemove_Click);
            // 
            // toolStFind
            // 
            this.toolStFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStFind.Image")));
            this.toolStFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStFind.Name = "toolStFind";
            this.toolStFind.Size = new System.Drawing.Size(23, 22);
            this.toolStFind.Text = "toolStripButton1";
            this.toolStFind.ToolTipText = "Locate Object in Browser";
            this.toolStFind.Click += new System.EventHandler(this.toolStFind_Click);
            // 
            // toolStSpy
            // 
            this.toolStSpy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStSpy.Image = ((System.Drawing.Image)(resources.GetObject("toolStSpy.Image")));
            this.toolStSpy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStSpy.Name = "toolStSpy";
            this.toolStSpy.Size = new System.Drawing.Size(23, 22);
            this.toolStSpy.Text = "toolStripButton1";
            this.toolStSpy.ToolTipText = "Object Spy";
            this.toolStSpy.Click += new System.EventHandler(this.toolStSpy_Click);
            // 
            // ORManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 586);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tlsORMgr);
            this.Controls.Add(this.mnuORMgr);
            this.Name = "ORManager";
            this.Text = "ORManager";
            this.Activated += new System.EventHandler(this.ORManager_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ORManager_FormClosed);
            this.pnlTxtBox.ResumeLayout(false);
            this.pnlTxtBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtaObjProps)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.mnuORMgr.ResumeLayout(false);
            this.mnuORMgr.PerformLayout();
            this.tlsORMgr.ResumeLayout(false);
            this.tlsORMgr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
#pragma warning restore 1591
