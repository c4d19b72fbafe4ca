/*
 * Opens a note book window as a plug-in: ShowMainForm builds the form, passes it the user and
 * connection info, and forwards its activate and close events to the base handlers, tagged with
 * this function's id.
 */
using System;
using DMS.Common.PlugInInterface;

namespace DMS.NoteBook
{
	public class InterfaceEnter : FormInterface
	{
		private frm_NoteBook objMainForm = null;

		public InterfaceEnter()
		{
			_FunctionID   ="NoteBookPlugIN";
			_FunctionName ="便签本";//菜单上显示的文字
			_FunctionDesc ="便签本";//状态条上显示的文字
			_FormShowed   = false;    //窗口是否已打开
		}

		public override void ShowMainForm(System.Windows.Forms.Form MdiForm)
		{
			// Each call makes a new form and replaces the stored reference, so ActivateForm acts
			// on the latest one.
			objMainForm = new frm_NoteBook();

			objMainForm.Closing   += new System.ComponentModel.CancelEventHandler(this.FrmWindow_Closing1);
			objMainForm.Activated += new EventHandler(FrmWindow_Activated1);
			objMainForm.dmsUser   = _ObjUser;
			objMainForm.CurrentUserInfo = currentUserInfo;
			objMainForm.cnnInfo   = _cnnInfo;
            
			objMainForm.Show();
			_FormShowed = true;
		}

		private void FrmWindow_Activated1(object sender, System.EventArgs e)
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
			
			// Needs ShowMainForm to have run first, since objMainForm stays null until then.
			objMainForm.Activate();
			
			base.ActivateForm();
		}

		#region Dispose

		public void Dispose()
		{
		}
		#endregion
	}
}
