/*
 * Loads the current user's notepad text when the form is shown and saves the whole box as one
 * upsert on Save; a user with no saved text starts with an empty box.
 */
using System;
using System.Windows.Forms;
using DMS.Entity;
using DMS.Utility;
using DMS.Log;

namespace DMS.Note
{
    public partial class frm_Note : Form
    {
        public CurrentInfo CurrentUserInfo;
        public DMS.DBCommon.ConnInfo cnnInfo;

        public frm_Note()
        {
            InitializeComponent();
        }

        private void frm_Note_Load(object sender, EventArgs e)
        {
            // Errors from this read are not caught here, and CurrentUserInfo and cnnInfo must
            // already be set.
            txtNote.Text = DmsOpts.SelectNoteText(cnnInfo, CurrentUserInfo.CurrentUser.UserName);
        }

        /// <summary>
        /// 保存记事本
        /// </summary>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            switch (DmsOpts.dms_SaveNoteText(cnnInfo, CurrentUserInfo.CurrentUser.UserName, txtNote.Text))
            {
                // The upsert returns 1 for both the first insert and later updates.
                case 1:
                    MessageBox.Show("保存记事本成功", "提示");
                    WriteLog.Write(CurrentUserInfo.CurrentUser.UserName.ToString(), "保存记事本", "文件管理", "保存记事本成功", MessageLevel.Info);
                    break;
                default:
                    MessageBox.Show("保存记事本失败", "提示");
                    break;
            }
        }
    }
}
