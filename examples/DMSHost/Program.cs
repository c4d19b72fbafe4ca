// Stands in for the DMS main program: an MDI window with one menu item per plug-in and a status
// bar. There is no sign-in; the user name and the database connection come from App.config.
using System;
using System.Configuration;
using System.Windows.Forms;
using DMS.Common.PlugInInterface;
using DMS.DBCommon;
using DMS.Entity;

namespace DMSHost
{
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "DMS";
            IsMdiContainer = true;
            Width = 1000;
            Height = 700;
            // A missing key leaves this null; all plug-ins share this one user and this one
            // ConnInfo.
            DMS_User user = new DMS_User { UserName = ConfigurationManager.AppSettings["UserName"] };
            ConnInfo cnnInfo = new ConnInfo { ConnectionString = ConfigurationManager.AppSettings["ConnectionString"] };
            MenuStrip menu = new MenuStrip();
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel desc = new ToolStripStatusLabel();
            status.Items.Add(desc);
            // Menu items appear in this array's order, and each entry is a FormInterface.
            FormInterface[] plugIns = { new DMS.FolderManage.InterfaceEnter(), new DMS.Note.InterfaceEnter(), new DMS.NoteBook.InterfaceEnter() };
            foreach (FormInterface p in plugIns)
            {
                p.ObjUser = user;
                p.CurrentUserInfo = new CurrentInfo { CurrentUser = user };
                p.CnnInfo = cnnInfo;
                // foreach gives each pass its own p, so each handler shows its own plug-in's
                // description; closing clears it.
                p.FormActivated += (id, sender, e) => desc.Text = p.FunctionDesc;
                p.FormClosing += (id, sender, e) => desc.Text = "";
                menu.Items.Add(p.FunctionName, null, (sender, e) =>
                {
                    // FormShowed decides whether to call ActivateForm on the open form or
                    // ShowMainForm with this window as the parent.
                    if (p.FormShowed)
                        p.ActivateForm();
                    else
                        p.ShowMainForm(this);
                });
            }
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment, for example for OpenFileDialog and the
        /// clipboard.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
