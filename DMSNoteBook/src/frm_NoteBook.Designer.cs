namespace DMS.NoteBook
{
    partial class frm_NoteBook
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeControl1 = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.contextMenuNB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNBAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNBRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNBDel = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNoteAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoteEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoteDel = new System.Windows.Forms.ToolStripMenuItem();
            this.imglst = new System.Windows.Forms.ImageList(this.components);
            this.NoteExport = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuNB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeControl1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(881, 576);
            this.splitContainer1.SplitterDistance = 197;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeControl1
            // 
            this.treeControl1.ContextMenuStrip = this.contextMenuNB;
            this.treeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeControl1.FocusNode = null;
            this.treeControl1.HotBackColor = System.Drawing.Color.Empty;
            this.treeControl1.HotForeColor = System.Drawing.Color.Empty;
            this.treeControl1.LabelEdit = false;
            this.treeControl1.Location = new System.Drawing.Point(0, 0);
            this.treeControl1.Name = "treeControl1";
            this.treeControl1.SelectedNode = null;
            this.treeControl1.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeControl1.Size = new System.Drawing.Size(197, 576);
            this.treeControl1.TabIndex = 0;
            this.treeControl1.Text = "treeControl1";
            this.treeControl1.Click += new System.EventHandler(this.treeControl1_Click);
            this.treeControl1.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeControl1_AfterLabelEdit);
            // 
            // contextMenuNB
            // 
            this.contextMenuNB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNBAdd,
            this.mnuNBRename,
            this.mnuNBDel});
            this.contextMenuNB.Name = "contextMenuNB";
            this.contextMenuNB.Size = new System.Drawing.Size(143, 70);
            // 
            // mnuNBAdd
            // 
            this.mnuNBAdd.Name = "mnuNBAdd";
            this.mnuNBAdd.Size = new System.Drawing.Size(142, 22);
            this.mnuNBAdd.Text = "新增便签本";
            this.mnuNBAdd.Click += new System.EventHandler(this.mnuNBAdd_Click);
            // 
            // mnuNBRename
            // 
            this.mnuNBRename.Name = "mnuNBRename";
            this.mnuNBRename.Size = new System.Drawing.Size(142, 22);
            this.mnuNBRename.Text = "便签本重命名";
            this.mnuNBRename.Click += new System.EventHandler(this.mnuNBRename_Click);
            // 
            // mnuNBDel
            // 
            this.mnuNBDel.Name = "mnuNBDel";
            this.mnuNBDel.Size = new System.Drawing.Size(142, 22);
            this.mnuNBDel.Text = "刪除便签本";
            this.mnuNBDel.Click += new System.EventHandler(this.mnuNBDel_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuNote;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 21;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(680, 576);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // contextMenuNote
            // 
            this.contextMenuNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNoteAdd,
            this.mnuNoteEdit,
            this.mnuNoteDel,
            this.NoteExport});
            this.contextMenuNote.Name = "contextMenuNote";
            this.contextMenuNote.Size = new System.Drawing.Size(153, 114);
            // 
            // mnuNoteAdd
            // 
            this.mnuNoteAdd.Name = "mnuNoteAdd";
            this.mnuNoteAdd.Size = new System.Drawing.Size(152, 22);
            this.mnuNoteAdd.Text = "新增便签";
            this.mnuNoteAdd.Click += new System.EventHandler(this.mnuNoteAdd_Click);
            // 
            // mnuNoteEdit
            // 
            this.mnuNoteEdit.Name = "mnuNoteEdit";
            this.mnuNoteEdit.Size = new System.Drawing.Size(152, 22);
            this.mnuNoteEdit.Text = "修改便签";
            this.mnuNoteEdit.Click += new System.EventHandler(this.mnuNoteEdit_Click);
            // 
            // mnuNoteDel
            // 
            this.mnuNoteDel.Name = "mnuNoteDel";
            this.mnuNoteDel.Size = new System.Drawing.Size(152, 22);
            this.mnuNoteDel.Text = "刪除便签";
            this.mnuNoteDel.Click += new System.EventHandler(this.mnuNoteDel_Click);
            // 
            // imglst
            // 
            this.imglst.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglst.ImageSize = new System.Drawing.Size(16, 16);
            this.imglst.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NoteExport
            // 
            this.NoteExport.Name = "NoteExport";
            this.NoteExport.Size = new System.Drawing.Size(152, 22);
            this.NoteExport.Text = "导出";
            this.NoteExport.Click += new System.EventHandler(this.NoteExport_Click);
            // 
            // frm_NoteBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 576);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frm_NoteBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "便签本";
            this.Load += new System.EventHandler(this.frm_NoteBook_Load);
            this.SizeChanged += new System.EventHandler(this.frm_NoteBook_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuNB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Crownwood.DotNetMagic.Controls.TreeControl treeControl1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ImageList imglst;
        private System.Windows.Forms.ContextMenuStrip contextMenuNB;
        private System.Windows.Forms.ToolStripMenuItem mnuNBAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuNBRename;
        private System.Windows.Forms.ToolStripMenuItem mnuNBDel;
        private System.Windows.Forms.ContextMenuStrip contextMenuNote;
        private System.Windows.Forms.ToolStripMenuItem mnuNoteAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuNoteEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuNoteDel;
        private System.Windows.Forms.ToolStripMenuItem NoteExport;
    }
}
