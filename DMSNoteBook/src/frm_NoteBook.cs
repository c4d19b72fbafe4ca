/*
 * Shows notebooks as a tree on the left and the notes of the chosen notebook in a read-only grid
 * on the right, and lets the user add, rename and delete notebooks and add, edit, delete and
 * export notes. Load fills the image list, builds the tree under a root node tagged 0, then
 * restores the saved window size from the registry. Each tree node's Tag holds a notebook id that
 * the handlers unbox as int, and clicking a node loads its notes through ShowNote. Note actions
 * read the tree selection and the grid's current row, open frm_NoteEdit modally and reload the
 * grid on OK. Each data change goes through DmsOpts, whose integer result picks the message shown,
 * and successes are logged under the current user's name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DMS.Entity;
using DMS.Utility;
using DMS.Log;
using DMS.Common.Resources;
using Crownwood.DotNetMagic.Controls;
using System.Collections;
using Microsoft.Win32;
using System.IO;

namespace DMS.NoteBook
{
    public partial class frm_NoteBook : Form
    {
        public DMS_User dmsUser;
        /// <summary>
        /// Handed to the edit dialog, and read by every log call for the user name, so it has to be
        /// set before those handlers run.
        /// </summary>
        public CurrentInfo CurrentUserInfo;
        /// <summary>
        /// Connection info passed to every DmsOpts call and to the edit dialog.
        /// </summary>
        public DMS.DBCommon.ConnInfo cnnInfo;
        /// <summary>
        /// Number appended to the default name of a new notebook; it starts at 1 and goes up only
        /// after a successful add, so the second notebook added in one session is named with 2.
        /// </summary>
        private int count=1;

        public frm_NoteBook()
        {
            InitializeComponent();
        }

        private void frm_NoteBook_Load(object sender, EventArgs e)
        {
            // Each picture is stored under its resource key, so nodes can later fetch an image by
            // name, such as "DMS_SystemView_Tree_Function".
            Hashtable pictures = SourcesWarehouse.GetPictureSourcesSet("DMS_");
            foreach (DictionaryEntry item in pictures)
            {
                imglst.Images.Add(item.Key.ToString(), (Image)item.Value);
            }
            // The tree is built before the size is restored; restoring the size raises
            // SizeChanged, which writes the size back to the registry.
            ShowAllNoteBook();
            settingFormSize(this);

        }
        private void ShowAllNoteBook()
        {
            // Rebuilds the whole tree on each call, so earlier nodes and their selection are lost.
            treeControl1.Nodes.Clear();
            // The image list is attached before any node is added so the named images below
            // resolve against it.
            treeControl1.ImageList = this.imglst;
            Node nd = new Node("全部");
            // Tag 0 marks the root as "all notes"; it is stored as an int because the handlers
            // unbox every Tag with (int).
            nd.Tag = 0;
            nd.Tooltip = "全部分类";
            nd.Image = imglst.Images["DMS_SystemView_Tree_Function"];
            nd.SelectedImage = imglst.Images["DMS_SystemView_Tree_Function"];
            this.treeControl1.Nodes.Add(nd);
            // Every item is cast to DMS_FolderTree by the foreach, so an item of another type
            // throws InvalidCastException here and stops Load.
            IList list = DmsOpts.SelectNoteBook(cnnInfo);
            foreach (DMS_FolderTree tree in list)
            {
                Node subNode = new Node();
                subNode.Text = tree.FolderName;
                subNode.Tag = tree.Id;
                subNode.Image = imglst.Images["DMS_SystemView_Tree_Function"];
                subNode.SelectedImage = imglst.Images["DMS_SystemView_Tree_Function"];
                nd.Nodes.Add(subNode);
            }
            // Expands the root so every notebook is visible at once.
            nd.ExpandAll();
        }

        private void treeControl1_Click(object sender, EventArgs e)
        {
            if (this.treeControl1.SelectedNode == null)
                return;
            // With the root selected this passes 0, which ShowNote treats as the list of all
            // notes.
            ShowNote((int)this.treeControl1.SelectedNode.Tag);
        }
        /// <summary>
        /// 查询便签
        /// </summary>
        /// <param name="parentID"></param>
        private void ShowNote(int parentID)
        {
            DataTable table=null;
            try
            {
                 // The grid generates its columns from the table's column names, so each name used
                 // below must exist in the table; a missing one gives a null column, the next
                 // access throws, and the catch shows the message.
                 table = DmsOpts.SelectNoteTable(cnnInfo, parentID);
                 // A null table leaves whatever the grid showed before.
                 if (table != null)
                 {
                     this.dataGridView1.DataSource = table;
                     this.dataGridView1.Columns["NoteBookName"].HeaderText = "便签本名称";
                     this.dataGridView1.Columns["Notetitle"].HeaderText = "标题";
                     this.dataGridView1.Columns["Notetitle"].Width = 110;
                     this.dataGridView1.Columns["NoteText"].HeaderText = "内容";
                     this.dataGridView1.Columns["NoteText"].Width = 110;
                     this.dataGridView1.Columns["Createdate"].HeaderText = "创建时间";
                     this.dataGridView1.Columns["Createdate"].Width = 110;
                     this.dataGridView1.Columns["ModifyDate"].HeaderText = "最后修改时间";
                     this.dataGridView1.Columns["ModifyDate"].Width = 110;
                     this.dataGridView1.Columns["attachmentname"].HeaderText = "附件";
                     this.dataGridView1.Columns["attachmentname"].Width = 110;
                     // The notebook name column is shown only in the root view (0), the only one
                     // mixing notes from several notebooks.
                     if (parentID == 0)
                     {
                         this.dataGridView1.Columns["NoteBookName"].Visible = true;
                     }
                     else
                     {
                         this.dataGridView1.Columns["NoteBookName"].Visible = false;
                     }
                     // The id and parentID columns are hidden but kept, because edit, delete and
                     // export read them from the current row.
                     dataGridView1.Columns["id"].Visible = false;
                     dataGridView1.Columns["parentID"].Visible = false;
                     // Set after the named widths, so whichever column comes first in the table
                     // ends at 200, even if it is one of those set to 110 above.
                     this.dataGridView1.Columns[0].Width = 200;
                 }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            } 
        }


        /// <summary>
        /// 新增便签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNoteAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeControl1.SelectedNode == null)
                {
                    return;
                }
                // With the root selected the new note gets parentID 0; the same value is used
                // below to reload the grid.
                int parentID = (int)this.treeControl1.SelectedNode.Tag;
                DMS_NoteList note = new DMS_NoteList();
                note.parentID = parentID;
                frm_NoteEdit edit = new frm_NoteEdit();
                edit.cnnInfo = this.cnnInfo;
                edit.CurrentUserInfo = this.CurrentUserInfo;
                edit.NoteList = note;
                edit.Text = "新增便签";
                edit.isAdd = true;
                // ShowDialog blocks until the dialog closes; only an OK result reloads the grid,
                // and any exception in this handler is dropped with no message.
                edit.ShowDialog();
                if (edit.DialogResult == DialogResult.OK)
                {
                    ShowNote(parentID);
                }
            }
            catch
            {
 
            }
        }
        /// <summary>
        /// 修改便签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNoteEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeControl1.SelectedNode == null)
                {
                    return;
                }
                // CurrentRow is null when the grid is empty, for example before any notebook was
                // clicked.
                if (this.dataGridView1.CurrentRow == null)
                {
                    MessageBox.Show("请选择要修改的便签", "提示");
                    return;
                }
                // The reload uses the tree node's id, while the note keeps the parentID from its
                // row, so in the root view the grid reloads all notes.
                int parentID = (int)this.treeControl1.SelectedNode.Tag;
                DMS_NoteList note = new DMS_NoteList();
                // Cell values are copied as strings; a DBNull cell turns into an empty string,
                // which int.Parse rejects, and the empty catch then ends the edit silently.
                note.parentID = int.Parse(dataGridView1.CurrentRow.Cells["parentID"].Value.ToString());
                note.id = int.Parse(this.dataGridView1.CurrentRow.Cells["id"].Value.ToString());
                note.notebookname = this.dataGridView1.CurrentRow.Cells["NoteBookName"].Value.ToString();
                note.notetitle = this.dataGridView1.CurrentRow.Cells["Notetitle"].Value.ToString();
                note.notetext = this.dataGridView1.CurrentRow.Cells["NoteText"].Value.ToString();
                note.createdate = this.dataGridView1.CurrentRow.Cells["Createdate"].Value.ToString();
                note.modifydate = this.dataGridView1.CurrentRow.Cells["ModifyDate"].Value.ToString();
                note.attachmentname = this.dataGridView1.CurrentRow.Cells["attachmentname"].Value.ToString();
                frm_NoteEdit edit = new frm_NoteEdit();
                edit.cnnInfo = this.cnnInfo;
                edit.CurrentUserInfo = this.CurrentUserInfo;
                edit.NoteList = note;
                edit.Text = "修改便签";
                edit.isAdd = false;
                edit.ShowDialog();
                if (edit.DialogResult == DialogResult.OK)
                {
                    ShowNote(parentID);
                }
            }
            catch{}
        }
        /// <summary>
        /// 删除便签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNoteDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeControl1.SelectedNode == null)
                {
                    return;
                }
                if (this.dataGridView1.CurrentRow == null)
                {
                    MessageBox.Show("请选择要删除的便签", "提示");
                    return;
                }
                // Answering No returns before anything is deleted; the note title is shown so the
                // user can check the row.
                if (MessageBox.Show("确定要删除便签:" + this.dataGridView1.CurrentRow.Cells["Notetitle"].Value.ToString(), "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // -1 shows a failure and 1 a success; any other result falls through with no
                // message and the row stays in the grid.
                switch (DmsOpts.dms_delNote(cnnInfo, int.Parse(this.dataGridView1.CurrentRow.Cells["id"].Value.ToString())))
                { 
                    case -1:
                        MessageBox.Show("删除便签失败", "提示");
                        break;
                    case 1:
                        MessageBox.Show("删除便签成功", "提示");
                        // The log reads the title from CurrentRow, so it must run before the row
                        // is removed below.
                        WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "删除便签", "文件管理", "删除便签成功:" + this.dataGridView1.CurrentRow.Cells["Notetitle"].Value.ToString(), MessageLevel.Info);
                        // The row is taken out of the grid directly instead of reloading the notes
                        // from the database.
                        dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
                        break;
                }

            }
            catch{}
        }
        /// <summary>
        /// 新增便签本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNBAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: with count at 3 the name is "新便签本3"; the user renames it in the label
                // edit started below.
                string name = "新便签本" + count.ToString();
                // -1 and -2 are treated as errors; any other result is taken as the new notebook's
                // id and stored in the node's Tag.
                int ret = DmsOpts.dms_AddNoteBook(cnnInfo,name, "");
                switch (ret)
                {
                    case -1:
                        MessageBox.Show("新增新便签本");
                        break;
                    case -2:
                        MessageBox.Show("已经存在相同的便签本");
                        break;
                    default:
                        Node subNode = new Node(name);
                        subNode.Tag = ret;
                        subNode.Tooltip = name;
                        // With the root or no node selected the new node becomes a child of the root;
                        // with a notebook selected it is added beside that notebook, under the same parent.
                        if (treeControl1.SelectedNode == null || (int)treeControl1.SelectedNode.Tag == 0)
                        {
                            treeControl1.Nodes[0].Nodes.Add(subNode);
                        }
                        else
                        {
                            treeControl1.SelectedNode.Parent.Nodes.Add(subNode);
                        }
                        // Selecting the node first lets AfterLabelEdit find it through
                        // SelectedNode when the edit ends, and that handler stores the typed name
                        // in the database.
                        subNode.Select();
                        treeControl1.LabelEdit = true;
                        subNode.BeginEdit();
                        count++;
                        WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "新增新便签本", "文件管理", "新增新便签本成功:" + name, MessageLevel.Info);
                        break;
                }
            }
            catch{}
        }

       

        private void mnuNBRename_Click(object sender, EventArgs e)
        {
            // The root node (tag 0) is not a notebook and cannot be renamed.
            if (this.treeControl1.SelectedNode == null || (int)this.treeControl1.SelectedNode.Tag == 0)
                return;
            // Label editing is switched on only for this edit; AfterLabelEdit switches it off
            // again after success.
            treeControl1.LabelEdit = true;
            treeControl1.SelectedNode.BeginEdit();
        }

        private void treeControl1_AfterLabelEdit(TreeControl tc, LabelEditEventArgs e)
        {
             if(e.Label!=null)
             {
                 // A blank or space-only name restarts the edit on the same node, so the user
                 // cannot leave without a name or cancelling.
                 if (e.Label.Trim() == "")
                 {
                     MessageBox.Show("请输入便签本名称","提示信息");
                     treeControl1.SelectedNode.BeginEdit();
                     return;
                 }
             }
             // Without a label the edit ended with no change, so there is nothing to store.
             if (e.Label == null)
             {
                 treeControl1.LabelEdit = false;
                 return;
             }
            
            try
            {
                // The id comes from the node being edited; -1, -2 and any result other than 1
                // restart the edit so the user can enter another name.
                switch (DmsOpts.dms_RenameNoteBook(cnnInfo, (int)tc.SelectedNode.Tag,e.Label, "", 1))
                {
                     case -1:
                        MessageBox.Show("重命名便签本失败", "提示");
                        treeControl1.SelectedNode.BeginEdit();
                        return;
                    case -2:
                        MessageBox.Show("便签本名称重复", "提示");
                        treeControl1.SelectedNode.BeginEdit();
                        return;
                    case 1:
                        WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "重命名便签本", "文件管理", "重命名便签本成功,便签本名称:" + e.Label, MessageLevel.Info);
                        break;
                    default:
                        MessageBox.Show("重命名便签本失败", "提示");
                        treeControl1.SelectedNode.BeginEdit();
                        return;
                }
                // Label editing stays on after each failure so the restarted edit can run; it is
                // turned off only after a successful rename or an edit with no change.
                treeControl1.LabelEdit = false;
            }
            catch(Exception err)
            {
                // Cancelling the edit and showing the message leaves LabelEdit on; the user can
                // start a new edit through the rename menu.
                e.CancelEdit = true;
                MessageBox.Show(err.Message);
            } 
        }

        private void mnuNBDel_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, an empty selection is reported instead of ignored.
            if (this.treeControl1.SelectedNode == null)
            {
                MessageBox.Show("请选择要删除的便签本");
            }
            else
            {
                // The root's tag 0 is passed too; what that deletes, if anything, is up to DmsOpts
                // and its result.
                switch (DmsOpts.dms_delNoteBook(cnnInfo, (int)this.treeControl1.SelectedNode.Tag))//删除指定的便签本
                {
                    case -1:
                        MessageBox.Show("删除数据失败");
                        break;
                    case -2:
                        // -2 means the notebook still holds notes, which must be deleted first.
                        MessageBox.Show("该便签本有便签明细,请删除便签明细后,再删除");
                        break;
                    case 1:
                        MessageBox.Show("便签本删除成功");
                        WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "删除便签本", "文件管理", "删除便签本成功", MessageLevel.Info);
                        // Only the tree node is removed; the grid keeps the notes it showed until
                        // another node is clicked.
                        this.treeControl1.SelectedNode.Remove();
                        break;
                    default:
                        MessageBox.Show("删除数据失败");
                        break;
                }
                
            }
        }
         /// <summary>
        ///设置窗口大小--保存窗口大小
        /// </summary>
        /// <param name="frmName"></param>
        public static void saveFormSize(Form frmName)
        {
            // Any failure, such as missing rights to write under HKEY_LOCAL_MACHINE, is dropped so
            // resizing goes on without saving.
            try
            {
                RegistryKey keyLocal; //注册表键
                // One key per form, named by the form's Name, so forms passed to these helpers
                // keep separate sizes.
                string rootPath = "software\\DMS\\FORM\\" + frmName.Name;//指定结点
                keyLocal = Registry.LocalMachine.CreateSubKey(rootPath);//创建或打开指定结点
                // The int values are stored as DWORD registry values.
                keyLocal.SetValue("FormSize_Width", frmName.Size.Width);//将窗口的长度写入注册表
                keyLocal.SetValue("FormSize_Height", frmName.Size.Height);//将窗口的高度写入注册表
                keyLocal.Close();
            }
            catch { }
        }
        /// <summary>
        /// 设置窗口大小--应用上一次窗口大小
        /// </summary>
        /// <param name="frmName"></param>
        public static void settingFormSize(Form frmName)
        {
            // No try here, so an error while reading the registry propagates to the caller, which
            // is Load.
            RegistryKey keyLocal;    //注册表键

            string rootPath = "software\\DMS\\FORM\\" + frmName.Name;  //指定结点
            keyLocal = Registry.LocalMachine.OpenSubKey(rootPath);      //打开指定结点
            // OpenSubKey returns null when the key does not exist yet, and the form then keeps its
            // designer size of 881 by 576.
            if (keyLocal != null)
            {
                // The defaults 1000 and 561 apply only when a value is missing; Convert.ToInt16
                // throws OverflowException for a stored value above 32767.
                int width = Convert.ToInt16(keyLocal.GetValue("FormSize_Width", "1000"));           //从注册表获取窗口的值
                int height = Convert.ToInt16(keyLocal.GetValue("FormSize_Height", "561"));          //从注册表获取窗口的高度
                keyLocal.Close();
                // Each assignment raises SizeChanged, so with stored 1200 by 700 the first save
                // writes 1200 with the old height and the second writes 1200 by 700.
                frmName.Width = width;
                frmName.Height = height;
            }

        }

        private void frm_NoteBook_SizeChanged(object sender, EventArgs e)
        {
            // This runs on every resize, including the two size assignments made by
            // settingFormSize during Load. A resize before the window exists, such as the scaling of
            // the designer size to the screen's font, is not saved, so it cannot replace the stored size.
            if (this.IsHandleCreated)
                saveFormSize(this);//窗口大小变化保存窗口大小
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs the same path as the edit menu, so the row edited is CurrentRow and not the row
            // index carried in the event arguments.
            mnuNoteEdit_Click(sender, new EventArgs());
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoteExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeControl1.SelectedNode == null)
                {
                    return;
                }
                if (this.dataGridView1.CurrentRow == null)
                {
                    MessageBox.Show("请选择要导出的便签", "提示");
                    return;
                }
                string exportPath = "";
                FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                // Cancelling the folder dialog exports nothing and shows no message.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                 {
                     // The note title becomes the file name. A title that is no valid file name makes
                     // this or the writer below throw, and the catch then shows the message.
                     exportPath = Path.Combine(fileDialog.SelectedPath, this.dataGridView1.CurrentRow.Cells["Notetitle"].Value.ToString() + ".txt");
                     // An existing file is never touched, so the writer below always starts a new
                     // file even though it opens in append mode.
                     if (File.Exists(exportPath))
                     {
                        MessageBox.Show(exportPath+ "已经存在,不能导出", "提示");
                        return;
                     }
                     // StreamWriter with a path writes UTF-8 without a byte order mark.
                     StreamWriter sw = new StreamWriter(exportPath, true);
                     sw.WriteLine("标题:" + this.dataGridView1.CurrentRow.Cells["Notetitle"].Value.ToString());
                     sw.WriteLine("创建日期:" + this.dataGridView1.CurrentRow.Cells["Createdate"].Value.ToString());
                     sw.WriteLine("内容:");
                     // The note text is written as it is after four spaces, so only its first line
                     // is indented when it has several lines.
                     sw.WriteLine("    " + this.dataGridView1.CurrentRow.Cells["NoteText"].Value.ToString());
                     sw.Close();
                     MessageBox.Show("标签导出成功", "提示");
                 }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
