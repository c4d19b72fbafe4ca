/*
 * Drives the notebook window through the host menu, as a user would. The helpers read the form's
 * private fields by reflection. Click sets the tree selection and then calls the protected
 * OnClick, because the form's click handler reads SelectedNode. Menu pumps the message queue,
 * because label edits are started through BeginInvoke and only open on a later pump. Each test
 * begins with Ui.Host, which empties the tables and closes any open windows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DMS.NoteBook;
using DMS.Utility;
using Xunit;

namespace DMS.Tests
{
    public class NoteBookTests
    {
        private static TreeControl Tree(frm_NoteBook form)
        {
            return Ui.Get<TreeControl>(form, "treeControl1");
        }

        /// <summary>
        /// Rows are read from the bound DataTable, not from the grid's cells, so columns are named
        /// as in the query.
        /// </summary>
        private static DataTable Grid(frm_NoteBook form)
        {
            return (DataTable)Ui.Get<DataGridView>(form, "dataGridView1").DataSource;
        }

        private static void Click(frm_NoteBook form, TreeNode node)
        {
            // The selection has to be set before OnClick runs, or the form would act on the
            // previously selected node.
            Tree(form).SelectedNode = (Node)node;
            Ui.Raise(Tree(form), "OnClick", EventArgs.Empty);
        }

        private static void Menu(frm_NoteBook form, string item)
        {
            Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
            // Without this pump, a label editor requested by the menu handler would not be open
            // yet when EditLabel looks for its TextBox.
            Ui.Pump();
        }

        [Fact]
        public void WindowListsNotebooksAndTheirNotes()
        {
            var host = Ui.Host();
            int work = DmsOpts.dms_AddNoteBook(Ui.Cnn, "工作", "");
            DmsOpts.dms_AddNoteBook(Ui.Cnn, "生活", "");
            DmsOpts.dms_AddNote(Ui.Cnn, new DMS.Entity.DMS_NoteList { parentID = work, notetitle = "周报" });
            DmsOpts.dms_AddNote(Ui.Cnn, new DMS.Entity.DMS_NoteList { parentID = 0, notetitle = "杂记" });
            var form = Ui.Open<frm_NoteBook>(host, "便签本");
            TreeNode root = Tree(form).Nodes[0];
            // The root node lists every note, including the one stored with parentID 0, which is
            // why clicking it shows 2 rows.
            Assert.Equal("全部", root.Text);
            Assert.Equal(new[] { "工作", "生活" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Click(form, root);
            Assert.Equal(2, Grid(form).Rows.Count);
            // Clicking a notebook narrows the grid to that notebook's notes, here the single note
            // "周报".
            Click(form, root.Nodes[0]);
            Assert.Equal("周报", Grid(form).Rows.Cast<DataRow>().Single()["Notetitle"]);
        }

        [Fact]
        public void NewNotebookIsNamedByLabelEditAndBadNamesAreRefused()
        {
            var host = Ui.Host();
            DmsOpts.dms_AddNoteBook(Ui.Cnn, "生活", "");
            var form = Ui.Open<frm_NoteBook>(host, "便签本");
            // With the root selected, adding creates a notebook named with a counter ("新便签本1") and
            // opens its label editor at once.
            Click(form, Tree(form).Nodes[0]);
            Menu(form, "mnuNBAdd");
            Assert.Contains(Ui.Log(), l => l.EndsWith("新增新便签本成功:新便签本1"));
            // A blank name and then a duplicate are both refused with a message. Each time the
            // editor opens again, so the next EditLabel call still finds a TextBox.
            Assert.Equal(new[] { "请输入便签本名称" }, Ui.EditLabel(Tree(form), " "));
            Assert.Equal(new[] { "便签本名称重复" }, Ui.EditLabel(Tree(form), "生活"));
            // An accepted name shows no message and is stored at once, as the SelectNoteBook check
            // below confirms.
            Assert.Empty(Ui.EditLabel(Tree(form), "旅行"));
            Assert.Equal(new[] { "生活", "旅行" }, DmsOpts.SelectNoteBook(Ui.Cnn).Cast<DMS.Entity.DMS_FolderTree>().Select(f => f.FolderName));
            Assert.Contains(Ui.Log(), l => l.EndsWith("重命名便签本成功,便签本名称:旅行"));
            // Even with no selection, adding still puts the notebook under the root and advances
            // the counter to 2. That leaves 生活, 旅行 and the new one.
            Tree(form).SelectedNode = null;
            Menu(form, "mnuNBAdd");
            Assert.Equal(3, Tree(form).Nodes[0].Nodes.Count);
            Assert.Contains(Ui.Log(), l => l.EndsWith("新增新便签本成功:新便签本2"));
        }

        [Fact]
        public void RenameAndDeleteNotebook()
        {
            var host = Ui.Host();
            int full = DmsOpts.dms_AddNoteBook(Ui.Cnn, "工作", "");
            DmsOpts.dms_AddNoteBook(Ui.Cnn, "生活", "");
            DmsOpts.dms_AddNote(Ui.Cnn, new DMS.Entity.DMS_NoteList { parentID = full, notetitle = "周报" });
            var form = Ui.Open<frm_NoteBook>(host, "便签本");
            TreeNode root = Tree(form).Nodes[0];
            Click(form, root.Nodes[1]);
            Menu(form, "mnuNBRename");
            // Renaming to the current name shows no message and ends editing, so LabelEdit is
            // switched off again.
            Assert.Empty(Ui.EditLabel(Tree(form), "生活"));
            Assert.False(Tree(form).LabelEdit);
            Menu(form, "mnuNBRename");
            Ui.EditLabel(Tree(form), "家");
            // Messages answers every box with Yes, so an empty notebook is deleted after its
            // single report.
            Assert.Equal(new[] { "便签本删除成功" }, Ui.Messages(() => Menu(form, "mnuNBDel")));
            // After 家 is removed, index 0 still holds 工作, which has a note, so this delete is
            // refused and the tree keeps it.
            Click(form, root.Nodes[0]);
            Assert.Equal(new[] { "该便签本有便签明细,请删除便签明细后,再删除" }, Ui.Messages(() => Menu(form, "mnuNBDel")));
            Assert.Equal(new[] { "工作" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Single(DmsOpts.SelectNoteBook(Ui.Cnn));
            Assert.Contains(Ui.Log(), l => l.EndsWith("重命名便签本成功,便签本名称:家"));
            Assert.Contains(Ui.Log(), l => l.EndsWith("删除便签本成功"));
        }

        [Fact]
        public void NotesAreAddedEditedExportedAndDeleted()
        {
            var host = Ui.Host();
            DmsOpts.dms_AddNoteBook(Ui.Cnn, "工作", "");
            var form = Ui.Open<frm_NoteBook>(host, "便签本");
            Click(form, Tree(form).Nodes[0].Nodes[0]);
            // The Guid makes the export file name unique, so a file left in the temp folder by an
            // earlier run cannot trigger the "already exists" refusal.
            string title = "周报" + Guid.NewGuid().ToString("N");
            // The note editor is a modal window, not a message box, so Messages passes it to the
            // lambda, which fills it in and confirms.
            Ui.Messages(() => Menu(form, "mnuNoteAdd"), edit =>
            {
                Ui.Get<TextBox>(edit, "txtTitle").Text = title;
                Ui.Get<TextBox>(edit, "txtText").Text = "第一版";
                Ui.Get<Button>(edit, "btnOK").PerformClick();
            });
            Assert.Equal("第一版", Grid(form).Rows[0]["NoteText"]);
            // Double-clicking cell (0, 0) opens the editor on the first row, which is the only
            // note.
            Ui.Messages(() => Ui.Raise(Ui.Get<DataGridView>(form, "dataGridView1"), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0)), edit =>
            {
                Ui.Get<TextBox>(edit, "txtText").Text = "第二版";
                Ui.Get<Button>(edit, "btnOK").PerformClick();
            });
            Assert.Equal("第二版", Grid(form).Rows[0]["NoteText"]);
            Assert.NotEqual(DBNull.Value, Grid(form).Rows[0]["ModifyDate"]);

            string folder = Path.GetTempPath();
            // The modal form's "owner" field holds a FolderBrowserDialog. The lambda sets its path
            // and closes the form with OK.
            Action<Form> chooseFolder = dialog =>
            {
                Ui.Get<FolderBrowserDialog>(dialog, "owner").SelectedPath = folder;
                dialog.DialogResult = DialogResult.OK;
            };
            string file = Path.Combine(folder, title + ".txt");
            Assert.Equal(new[] { "标签导出成功" }, Ui.Messages(() => Menu(form, "NoteExport"), chooseFolder));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("标题:" + title, lines[0]);
            Assert.StartsWith("创建日期:", lines[1]);
            // The export writes the title line, the creation date line, a content heading and the
            // text indented by four spaces.
            Assert.Equal(new[] { "内容:", "    第二版" }, lines.Skip(2));
            // A second export to the same folder is refused rather than overwriting the file.
            Assert.Equal(new[] { file + "已经存在,不能导出" }, Ui.Messages(() => Menu(form, "NoteExport"), chooseFolder));
            File.Delete(file);

            // Deleting asks for confirmation first, which is answered Yes, and then reports
            // success.
            Assert.Equal(new[] { "确定要删除便签:" + title, "删除便签成功" }, Ui.Messages(() => Menu(form, "mnuNoteDel")));
            Assert.Empty(DmsOpts.SelectNoteTable(Ui.Cnn, 0).Rows);
            Assert.Contains(Ui.Log(), l => l.EndsWith("新增便签成功:" + title));
            Assert.Contains(Ui.Log(), l => l.EndsWith("删除便签成功:" + title));
        }

        [Fact]
        public void WindowIsBroughtForwardAndKeepsItsSize()
        {
            var host = Ui.Host();
            var form = Ui.Open<frm_NoteBook>(host, "便签本");
            // A second menu click brings the open window forward instead of creating another one.
            Assert.Same(form, Ui.Open<frm_NoteBook>(host, "便签本"));
            Assert.Single(Application.OpenForms.OfType<frm_NoteBook>());
            form.Size = new System.Drawing.Size(720, 480);
            form.Close();
            Ui.Pump();
            var again = Ui.Open<frm_NoteBook>(host, "便签本");
            Assert.NotSame(form, again);
            // A new window opened after the close comes up at the size the closed one had.
            Assert.Equal(new System.Drawing.Size(720, 480), again.Size);
        }
    }
}
