/*
 * Base class for plug-ins that the host drives. The host fills in the user, CurrentInfo and
 * ConnInfo through set-only properties. On each menu click it checks FormShowed to call either
 * ShowMainForm with its MDI window or ActivateForm. Subclasses raise FormActivated and FormClosing
 * through the protected helpers, which lets the host update its status bar.
 */
using System;
using System.Windows.Forms;
using DMS.DBCommon;
using DMS.Entity;

namespace DMS.Common.PlugInInterface
{
    public delegate void FormEventHandler(string functionID, object sender, EventArgs e);

    /// <summary>
    /// 插件入口:主程序交给插件当前用户和数据库连接,从菜单调用 ShowMainForm
    /// </summary>
    public abstract class FormInterface
    {
        protected string _FunctionID;
        protected string _FunctionName;
        protected string _FunctionDesc;
        /// <summary>
        /// Only subclasses can set this, and the host reads it to decide between activating and
        /// creating the form.
        /// </summary>
        protected bool _FormShowed;
        protected DMS_User _ObjUser;
        protected CurrentInfo currentUserInfo;
        protected ConnInfo _cnnInfo;

        public event FormEventHandler FormActivated;
        public event FormEventHandler FormClosing;

        public string FunctionName { get { return _FunctionName; } }
        public string FunctionDesc { get { return _FunctionDesc; } }
        public bool FormShowed { get { return _FormShowed; } }
        public DMS_User ObjUser { set { _ObjUser = value; } }
        public CurrentInfo CurrentUserInfo { set { currentUserInfo = value; } }
        public ConnInfo CnnInfo { set { _cnnInfo = value; } }

        public abstract void ShowMainForm(Form MdiForm);

        public virtual void ActivateForm()
        {
        }

        protected void FrmWindow_Activated(string functionID, object sender, EventArgs e)
        {
            if (FormActivated != null) FormActivated(functionID, sender, e);
        }

        protected void FrmWindow_Closing(string functionID, object sender, EventArgs e)
        {
            if (FormClosing != null) FormClosing(functionID, sender, e);
        }
    }
}
