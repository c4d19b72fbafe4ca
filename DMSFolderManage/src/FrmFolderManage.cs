/*
 * Shows type-0 folders as a tree under a root node tagged 0 and lets the user add, rename and
 * delete them from the context menu. Each node's Tag holds its row id, which the DmsOpts calls
 * take as the folder or parent id. The tree changes only after the database call succeeds. Adding
 * inserts a default-named row and then opens in-place editing, and AfterLabelEdit saves the
 * rename. cnnInfo and CurrentUserInfo must be set before the form loads or logs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DMS.Entity;
using DMS.Utility;
using DMS.Log;
using Crownwood.DotNetMagic.Controls;

namespace DMS.FolderManage
{
    public partial class FrmFolderManage : Form
    {
        public DMS_User dmsUser;
        public CurrentInfo CurrentUserInfo;
        public DMS.DBCommon.ConnInfo cnnInfo;
        /// <summary>
        /// Suffix for default names. It starts at 1 per form and grows only after a successful add,
        /// so after a -2 the next add retries the same name.
        /// </summary>
        private int count = 1;

        public FrmFolderManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示目录树,根结点 Tag 为 0
        /// </summary>
        private void FrmFolderManage_Load(object sender, EventArgs e)
        {
            Node root = new Node("根目录");
            // Tag 0 matches the parentid of top-level rows, so those rows attach to the root and
            // adds under it store parent 0; rename and delete skip the root.
            root.Tag = 0;
            treeControl1.Nodes.Add(root);
            // Rows come ordered by id, so each parent is in the map before its children.
            Dictionary<int, Node> nodes = new Dictionary<int, Node>();
            nodes[0] = root;
            foreach (DMS_FolderTree folder in DmsOpts.SelectFolderTree(cnnInfo))
            {
                Node subNode = new Node(folder.FolderName);
                subNode.Tag = folder.Id;
                // A row whose parent id was not loaded before it, for example a notebook parent,
                // throws KeyNotFoundException here.
                nodes[folder.ParentID].Nodes.Add(subNode);
                nodes[folder.Id] = subNode;
            }
            root.ExpandAll();
            treeControl1.SelectedNode = root;
        }

        /// <summary>
        /// 在选中的目录下新增目录
        /// </summary>
        private void mnuFolderAdd_Click(object sender, EventArgs e)
        {
            if (this.treeControl1.SelectedNode == null)
                return;
            string name = "新建目录" + count.ToString();
            int ret = DmsOpts.dms_AddFolder(cnnInfo, (int)treeControl1.SelectedNode.Tag, name, "");
            switch (ret)
            {
                case -1:
                    MessageBox.Show("新增目录失败");
                    break;
                case -2:
                    MessageBox.Show("已经存在相同的目录");
                    break;
                // Any other value is the new row's id; storing it as Tag lets later rename and
                // delete reach this row.
                default:
                    Node subNode = new Node(name);
                    subNode.Tag = ret;
                    treeControl1.SelectedNode.Nodes.Add(subNode);
                    subNode.Select();
                    treeControl1.LabelEdit = true;
                    // The row already exists under the default name; finishing this edit renames
                    // it through AfterLabelEdit.
                    subNode.BeginEdit();
                    count++;
                    WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "新增目录", "目录管理", "新增目录成功:" + name, MessageLevel.Info);
                    break;
            }
        }

        private void mnuFolderRename_Click(object sender, EventArgs e)
        {
            if (this.treeControl1.SelectedNode == null || (int)this.treeControl1.SelectedNode.Tag == 0)
                return;
            treeControl1.LabelEdit = true;
            treeControl1.SelectedNode.BeginEdit();
        }

        private void treeControl1_AfterLabelEdit(TreeControl tc, LabelEditEventArgs e)
        {
            // With no new label there is nothing to save, so the handler only leaves edit mode.
            if (e.Label == null)
            {
                treeControl1.LabelEdit = false;
                return;
            }
            if (e.Label.Trim() == "")
            {
                MessageBox.Show("请输入目录名称", "提示信息");
                e.CancelEdit = true;
                treeControl1.SelectedNode.BeginEdit();
                return;
            }
            // folderType 0 restricts the update to folders. LabelEdit is switched off only on
            // success; on -2 or any failure the edit is cancelled and reopened, so the user stays
            // in editing until a save succeeds or the edit ends with no label.
            switch (DmsOpts.dms_RenameNoteBook(cnnInfo, (int)tc.SelectedNode.Tag, e.Label, "", 0))
            {
                case 1:
                    WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "重命名目录", "目录管理", "重命名目录成功,目录名称:" + e.Label, MessageLevel.Info);
                    treeControl1.LabelEdit = false;
                    break;
                case -2:
                    MessageBox.Show("目录名称重复", "提示");
                    e.CancelEdit = true;
                    treeControl1.SelectedNode.BeginEdit();
                    break;
                default:
                    MessageBox.Show("重命名目录失败", "提示");
                    e.CancelEdit = true;
                    treeControl1.SelectedNode.BeginEdit();
                    break;
            }
        }

        private void mnuFolderDel_Click(object sender, EventArgs e)
        {
            if (this.treeControl1.SelectedNode == null || (int)this.treeControl1.SelectedNode.Tag == 0)
            {
                MessageBox.Show("请选择要删除的目录");
                return;
            }
            // -2 comes back while child folders or notes still point at this folder.
            switch (DmsOpts.dms_delNoteBook(cnnInfo, (int)this.treeControl1.SelectedNode.Tag))
            {
                case -2:
                    MessageBox.Show("该目录有子目录,请删除子目录后,再删除");
                    break;
                case 1:
                    MessageBox.Show("目录删除成功");
                    // This is logged before Remove because the message reads the node's Text.
                    WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "删除目录", "目录管理", "删除目录成功:" + this.treeControl1.SelectedNode.Text, MessageLevel.Info);
                    this.treeControl1.SelectedNode.Remove();
                    break;
                default:
                    MessageBox.Show("删除目录失败");
                    break;
            }
        }
    }
}
