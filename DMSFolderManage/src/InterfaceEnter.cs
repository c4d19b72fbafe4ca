/*
 * Opens the folder-management window as a plug-in, passing it the current user and connection info
 * before showing it. Its own activate and closing events are forwarded to the base handlers,
 * tagged with this plug-in's function ID, and _FormShowed tracks whether the window is open.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using DMS.Common.PlugInInterface;

namespace DMS.FolderManage
{
    public class InterfaceEnter : FormInterface
    {
        private FrmFolderManage objMainForm = null;
        /// <summary>
        /// Sets the identity fields inherited from FormInterface; the ID is later passed to the
        /// base event handlers.
        /// </summary>
        public InterfaceEnter()
        {
            _FunctionID = "FolderManagePlugIN";
            _FunctionName = "目录管理";
            _FunctionDesc = "目录管理";
            _FormShowed = false;
        }

        public override void ShowMainForm(System.Windows.Forms.Form MdiForm)
        {
            // Each call builds a new form and replaces the reference, so ActivateForm targets the
            // latest one.
            objMainForm = new FrmFolderManage();
            
            objMainForm.Closing += new System.ComponentModel.CancelEventHandler(FrmWindow_Closing1);
            objMainForm.Activated += new System.EventHandler(FrmWindow_Activated1);

            objMainForm.dmsUser = _ObjUser; 
            objMainForm.CurrentUserInfo = currentUserInfo;
            objMainForm.cnnInfo = _cnnInfo; 
            
            objMainForm.Top = 0;
            objMainForm.Left = 0;
            
            objMainForm.Show(); // 使用 Show() 而不是 Show(MdiForm)
            _FormShowed = true;
        }

        private void FrmWindow_Activated1(object sender, EventArgs e)
        {
            FrmWindow_Activated(_FunctionID, sender, e);
        }

        private void FrmWindow_Closing1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _FormShowed = false; // 关闭时重置标记
            FrmWindow_Closing(_FunctionID, sender, e);
        }
        
        /// <summary>
        /// ShowMainForm must run first, since objMainForm starts as null.
        /// </summary>
        public override void ActivateForm()
        {
            objMainForm.Activate();
            base.ActivateForm(); 
        }

        public void Dispose()
        {
            
        }
    }
}
