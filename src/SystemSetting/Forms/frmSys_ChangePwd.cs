/*
 * Lets a user change a password. btnOk_Click checks the typed current password against the stored
 * MD5 hash and requires a non-empty new password typed the same way twice. It then saves the new
 * hash through the Sys_User business object and writes an operation log entry. The target is
 * whatever Sys_User was set to, or the logged-in user when it was not set.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
namespace Pelbevio.eTax.SystemSetting.Forms
{
    /// <summary>
    /// 修改密码：核对当前密码，两次输入的新密码一致后保存（MD5）。
    /// </summary>
    public partial class frmSys_ChangePwd : Form
    {
        public frmSys_ChangePwd()
        {
            InitializeComponent();
        }

        #region  内部变量
        private Sys_User _entityObject;

        /// <summary>
        /// 要修改密码的用户；未设置时为当前登录用户
        /// </summary>
        public Sys_User Sys_User
        {
            get { return _entityObject ?? PublicInfo.Sys_User; }
            set { _entityObject = value; }
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (Sys_User == null)
                {
                    MessageEx.ShowWarnMsg("非法操作，请先登录系统。");
                    return;
                }
                // Reloads the record by user name so the check uses the saved hash rather than the
                // one held on Sys_User; a missing record counts as a wrong current password.
                Sys_User obj = BLLInstance.CreateSys_User().GetModel(Sys_User.UName);
                if (obj == null || obj.UPassword != MD5Service.GetMD5FromString(txtPwdCurrent.Text))
                {
                    MessageEx.ShowWarnMsg("当前密码不正确！");
                    txtPwdCurrent.Focus();
                    return;
                }
                // The checks run in order: current password, empty new password, mismatch. Each
                // failure focuses the box that needs correcting.
                if (txtPwdNew1.Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请输入新密码。");
                    txtPwdNew1.Focus();
                    return;
                }
                if (txtPwdNew1.Text != txtPwdNew2.Text)
                {
                    MessageEx.ShowWarnMsg("两次输入的新密码不一致！");
                    txtPwdNew2.Focus();
                    return;
                }
                obj.UPassword = MD5Service.GetMD5FromString(txtPwdNew1.Text);
                if (BLLInstance.CreateSys_User().Update(obj))
                {
                    // Keeps the in-memory user's hash in step with the database, so code reading
                    // it from Sys_User sees the new value.
                    Sys_User.UPassword = obj.UPassword;
                    new PublicInfo().AddOprLog("修改密码");
                    MessageEx.ShowOkMsg("密码修改成功。");
                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageEx.ShowWarnMsg("密码修改失败。");
                }
            }
            catch (Exception ex)
            {
                Log.Error("frmSys_ChangePwd", ex);
                MessageEx.ShowErrorMsg("密码修改失败。\r\n" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
