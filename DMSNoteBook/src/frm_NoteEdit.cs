/*
 * Edits the caller's DMS_NoteList: the fields load from it, and OK copies the boxes back and then
 * inserts or updates depending on isAdd. On success DialogResult is set to OK, which closes the
 * form when it was shown with ShowDialog; on failure it stays open. The caller sets NoteList,
 * isAdd and the context before showing it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DMS.Entity;
using DMS.Utility;
using DMS.Log;

namespace DMS.NoteBook
{
    public partial class frm_NoteEdit : Form
    {
        public CurrentInfo CurrentUserInfo;
        public DMS.DBCommon.ConnInfo cnnInfo;
        public DMS_NoteList NoteList;
        public bool isAdd;

        public frm_NoteEdit()
        {
            InitializeComponent();
        }

        private void frm_NoteEdit_Load(object sender, EventArgs e)
        {
            txtTitle.Text = NoteList.notetitle;
            txtText.Text = NoteList.notetext;
            txtAttachment.Text = NoteList.attachmentname;
        }

        /// <summary>
        /// 选择附件,便签保存附件的文件名
        /// </summary>
        private void btnAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the file name is kept; neither the path nor the file's contents reach the
                // database.
                txtAttachment.Text = Path.GetFileName(fileDialog.FileName);
            }
        }

        /// <summary>
        /// 保存便签
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The boxes are copied into NoteList before saving, so the caller's object holds the
            // edits even when the save fails.
            NoteList.notetitle = txtTitle.Text;
            NoteList.notetext = txtText.Text;
            NoteList.attachmentname = txtAttachment.Text;
            string operation = isAdd ? "新增便签" : "修改便签";
            switch (isAdd ? DmsOpts.dms_AddNote(cnnInfo, NoteList) : DmsOpts.dms_EditNote(cnnInfo, NoteList))
            {
                case 1:
                    WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), operation, "文件管理", operation + "成功:" + NoteList.notetitle, MessageLevel.Info);
                    this.DialogResult = DialogResult.OK;
                    break;
                default:
                    MessageBox.Show(operation + "失败", "提示");
                    break;
            }
        }
    }
}
