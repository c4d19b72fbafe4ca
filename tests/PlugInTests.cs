/*
 * Tests two plug-ins through the host menu. The notepad stores text separately for each user and
 * reloads it when its window reopens. The folder manager builds a folder tree through label edits,
 * refuses bad names and deletes that would orphan children, and keeps its changes after its window
 * is closed and opened again.
 */
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DMS.FolderManage;
using DMS.Note;
using DMS.Utility;
using Xunit;

namespace DMS.Tests
{
    public class PlugInTests
    {
        [Fact]
        public void NotepadKeepsEachUsersText()
        {
            var host = Ui.Host();
            // Text stored for another user first shows that the window reads and writes only its
            // own user's row.
            DmsOpts.dms_SaveNoteText(Ui.Cnn, "other", "别人的");
            var form = Ui.Open<frm_Note>(host, "记事本");
            TextBox text = Ui.Get<TextBox>(form, "txtNote");
            Assert.Equal("", text.Text);
            text.Text = "明天开会";
            Assert.Equal(new[] { "保存记事本成功" }, Ui.Messages(() => Ui.Get<ToolStripMenuItem>(form, "mnuSave").PerformClick()));
            form.Close();
            Ui.Pump();
            Assert.Equal("明天开会", Ui.Get<TextBox>(Ui.Open<frm_Note>(host, "记事本"), "txtNote").Text);
            Assert.Equal("别人的", DmsOpts.SelectNoteText(Ui.Cnn, "other"));
            Assert.Contains(Ui.Log(), l => l.EndsWith("保存记事本成功"));
        }

        [Fact]
        public void FolderTreeIsEditedAndStored()
        {
            var host = Ui.Host();
            DmsOpts.dms_AddNoteBook(Ui.Cnn, "便签", "");
            var form = Ui.Open<FrmFolderManage>(host, "目录管理");
            TreeControl tree = Ui.Get<TreeControl>(form, "treeControl1");
            TreeNode root = tree.Nodes[0];
            System.Action<string> menu = item => Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
            // The first add puts 文档 at the top level. The root is then selected, so the next add
            // sits beside it.
            menu("mnuFolderAdd");
            Ui.EditLabel(tree, "文档");
            tree.SelectedNode = (Node)root;
            menu("mnuFolderAdd");
            // A duplicate name among siblings is refused, and the editor stays open for the next
            // attempt (图片).
            Assert.Equal(new[] { "目录名称重复" }, Ui.EditLabel(tree, "文档"));
            Ui.EditLabel(tree, "图片");
            tree.SelectedNode = (Node)root.Nodes[0];
            menu("mnuFolderAdd");
            Assert.Equal(new[] { "请输入目录名称" }, Ui.EditLabel(tree, ""));
            Ui.EditLabel(tree, "合同");
            // The new node 草稿 becomes the selection, so the delete removes it, as the log check
            // confirms.
            tree.SelectedNode = (Node)root.Nodes[0];
            menu("mnuFolderAdd");
            Ui.EditLabel(tree, "草稿");
            Assert.Equal(new[] { "目录删除成功" }, Ui.Messages(() => menu("mnuFolderDel")));
            // 文档 still has the child 合同, so deleting it is refused.
            tree.SelectedNode = (Node)root.Nodes[0];
            Assert.Equal(new[] { "该目录有子目录,请删除子目录后,再删除" }, Ui.Messages(() => menu("mnuFolderDel")));
            tree.SelectedNode = (Node)root.Nodes[1];
            menu("mnuFolderRename");
            Ui.EditLabel(tree, "照片");
            menu("mnuFolderRename");
            // Renaming to the unchanged name shows no message and turns label editing off.
            Assert.Empty(Ui.EditLabel(tree, "照片"));
            Assert.False(tree.LabelEdit);
            form.Close();
            Ui.Pump();
            root = Ui.Get<TreeControl>(Ui.Open<FrmFolderManage>(host, "目录管理"), "treeControl1").Nodes[0];
            // The reopened tree lists only folders; the notebook 便签 made at the start does not
            // appear among them.
            Assert.Equal(new[] { "文档", "照片" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "合同" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains(Ui.Log(), l => l.EndsWith("删除目录成功:草稿"));
        }
    }
}
