namespace DMS.FolderManage
{
    partial class FrmFolderManage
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
            this.treeControl1 = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.contextMenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFolderAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFolderRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFolderDel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeControl1
            // 
            this.treeControl1.ContextMenuStrip = this.contextMenuFolder;
            this.treeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeControl1.LabelEdit = false;
            this.treeControl1.Name = "treeControl1";
            this.treeControl1.TabIndex = 0;
            this.treeControl1.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeControl1_AfterLabelEdit);
            // 
            // contextMenuFolder
            // 
            this.contextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFolderAdd,
            this.mnuFolderRename,
            this.mnuFolderDel});
            this.contextMenuFolder.Name = "contextMenuFolder";
            this.contextMenuFolder.Size = new System.Drawing.Size(131, 70);
            // 
            // mnuFolderAdd
            // 
            this.mnuFolderAdd.Name = "mnuFolderAdd";
            this.mnuFolderAdd.Size = new System.Drawing.Size(130, 22);
            this.mnuFolderAdd.Text = "新增目录";
            this.mnuFolderAdd.Click += new System.EventHandler(this.mnuFolderAdd_Click);
            // 
            // mnuFolderRename
            // 
            this.mnuFolderRename.Name = "mnuFolderRename";
            this.mnuFolderRename.Size = new System.Drawing.Size(130, 22);
            this.mnuFolderRename.Text = "目录重命名";
            this.mnuFolderRename.Click += new System.EventHandler(this.mnuFolderRename_Click);
            // 
            // mnuFolderDel
            // 
            this.mnuFolderDel.Name = "mnuFolderDel";
            this.mnuFolderDel.Size = new System.Drawing.Size(130, 22);
            this.mnuFolderDel.Text = "删除目录";
            this.mnuFolderDel.Click += new System.EventHandler(this.mnuFolderDel_Click);
            // 
            // FrmFolderManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.treeControl1);
            this.Name = "FrmFolderManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "目录管理";
            this.Load += new System.EventHandler(this.FrmFolderManage_Load);
            this.contextMenuFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Crownwood.DotNetMagic.Controls.TreeControl treeControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuFolderAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuFolderRename;
        private System.Windows.Forms.ToolStripMenuItem mnuFolderDel;
    }
}
