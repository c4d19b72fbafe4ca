/*
 * Hosts a note form as a plugin of the FormInterface base. The constructor sets the plugin's ID,
 * name and description, and ShowMainForm creates and shows the form with the current user and
 * connection info. The form's Activated and Closing events go to base handlers tagged with
 * _FunctionID, and _FormShowed records whether the form is open.
 */
using System;
using DMS.Common.PlugInInterface;
using System.Windows.Forms;

namespace DMS.Note
{
    public class InterfaceEnter : FormInterface
    {
        private frm_Note objMainForm = null;
        public InterfaceEnter()
        {
            _FunctionID = "NotePlugIN";
            _FunctionName = "记事本";
            _FunctionDesc = "记事本";
            _FormShowed = false;
        }

        public override void ShowMainForm(Form MdiForm)
        {
            // Each call builds a new form and replaces the stored reference.
            objMainForm = new frm_Note();
            objMainForm.Closing += new System.ComponentModel.CancelEventHandler(FrmWindow_Closing1);

            objMainForm.Activated += new EventHandler(FrmWindow_Activated1);
            objMainForm.CurrentUserInfo = currentUserInfo;
            objMainForm.cnnInfo = _cnnInfo;
            objMainForm.Top = 0;
            objMainForm.Left = 0;
            objMainForm.Show();
            _FormShowed = true;
        }

        private void FrmWindow_Activated1(object sender, EventArgs e)
        {
            FrmWindow_Activated(_FunctionID, sender, e);
        }

        private void FrmWindow_Closing1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _FormShowed = false;
            FrmWindow_Closing(_FunctionID, sender, e);
        }
        public override void ActivateForm()
        {
            // ShowMainForm must have run first, since objMainForm starts null.
            objMainForm.Activate();
            base.ActivateForm();
        }
        public void Dispose()
        {
        }
    }
}
