/*
 * Login dialog. On load it fills the fields from PwdRem. On Login it checks the input, saves the
 * remember-password state, verifies the MD5 of the password, and then sets PublicInfo.Sys_User and
 * Sys_Comp. DialogResult becomes OK only after both a user and a company are set. Any failure
 * leaves the form open, except the fifth failed password check, which ends the message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using BLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// DF版的登录窗体：纳税人识别号、用户名和密码。
    /// 用户名密码按Sys_User核对（MD5）；管理员按LoadSys_Comp选企业，其他用户使用所填纳税人识别号的企业。
    /// 连续5次失败退出。
    /// </summary>
    public class frmLoginL : Form
    {
        public TextBox txtNSRSBH;
        public TextBox txtUName;
        public TextBox txtUPassword;
        public CheckBox chkRemPwd;
        private Label lblNSRSBH;
        private Label lblUName;
        private Label lblUPassword;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Counts failed password checks for this form instance only; a new form starts again at
        /// zero.
        /// </summary>
        private int pubintFailCount = 0;

        public frmLoginL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtNSRSBH = new TextBox();
            this.txtUName = new TextBox();
            this.txtUPassword = new TextBox();
            this.chkRemPwd = new CheckBox();
            this.lblNSRSBH = new Label();
            this.lblUName = new Label();
            this.lblUPassword = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblNSRSBH.Text = "纳税人识别号：";
            this.lblNSRSBH.SetBounds(40, 33, 110, 20);
            this.lblUName.Text = "用户名：";
            this.lblUName.SetBounds(40, 63, 110, 20);
            this.lblUPassword.Text = "密码：";
            this.lblUPassword.SetBounds(40, 93, 110, 20);

            this.txtNSRSBH.SetBounds(160, 30, 200, 21);
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.txtNSRSBH.TabIndex = 0;
            this.txtUName.SetBounds(160, 60, 200, 21);
            this.txtUName.Name = "txtUName";
            this.txtUName.TabIndex = 1;
            this.txtUPassword.SetBounds(160, 90, 200, 21);
            this.txtUPassword.Name = "txtUPassword";
            this.txtUPassword.PasswordChar = '*';
            this.txtUPassword.TabIndex = 2;
            this.chkRemPwd.Text = "记住密码";
            this.chkRemPwd.SetBounds(160, 118, 120, 20);
            this.chkRemPwd.Name = "chkRemPwd";
            this.chkRemPwd.TabIndex = 3;

            this.btnOk.Text = "登录[&L]";
            this.btnOk.SetBounds(160, 150, 90, 28);
            this.btnOk.TabIndex = 4;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消[&C]";
            this.btnCancel.SetBounds(270, 150, 90, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.lblUName);
            this.Controls.Add(this.lblUPassword);
            this.Controls.Add(this.txtNSRSBH);
            this.Controls.Add(this.txtUName);
            this.Controls.Add(this.txtUPassword);
            this.Controls.Add(this.chkRemPwd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmLoginL";
            this.Text = "系统登录";
            this.Load += new EventHandler(this.frmLoginL_Load);
            this.ResumeLayout(false);
        }

        private void frmLoginL_Load(object sender, EventArgs e)
        {
            PublicInfo.ModuleName = "系统登陆";
            PwdRem.LoadFormXML();
            this.chkRemPwd.Checked = PwdRem.IsRem;
            // Stored values fill the boxes only when remembering was on, so a saved name without
            // IsRem is not shown.
            if (PwdRem.IsRem)
            {
                this.txtUName.Text = PwdRem.UName;
                this.txtUPassword.Text = PwdRem.UPwd;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The user name is checked after trimming but the password is not, so a password of
            // spaces passes this check.
            if (this.txtUName.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入用户名。");
                this.txtUName.Focus();
                return;
            }
            if (this.txtUPassword.Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入密码。");
                this.txtUPassword.Focus();
                return;
            }

            // The fields are refreshed from the file, overwritten with the form's values and
            // saved; the password reaches the file only when the box is checked.
            PwdRem.LoadFormXML();
            PwdRem.UName = txtUName.Text;
            PwdRem.UPwd = txtUPassword.Text;
            PwdRem.IsRem = this.chkRemPwd.Checked;
            PwdRem.SaveToXML();

            try
            {
                // Verification and lookup use the trimmed name, while PwdRem was given the
                // untrimmed text.
                string strUName = this.txtUName.Text.Trim();
                if (!BLL.CreateSys_User().VerifyUserPassowrd(strUName, MD5Service.GetMD5FromString(this.txtUPassword.Text)))
                {
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("登陆失败");
                    MessageEx.ShowWarnMsg("用户名或密码不正确！");
                    this.txtUPassword.Text = string.Empty;
                    this.txtUPassword.Focus();
                    pubintFailCount++;
                    // For example, the fifth wrong password makes the count 5, which shows the
                    // limit message and calls ExitThread; the return below still runs afterwards.
                    if (pubintFailCount >= 5)
                    {
                        MessageEx.ShowWarnMsg("连续登录失败次数达到5次，请稍后重试。");
                        Application.ExitThread();
                    }
                    return;
                }

                PublicInfo.Sys_User = BLL.CreateSys_User().GetModel(strUName);
                // A user named ADMIN in any letter case gets URight set to long.MaxValue, which is
                // written back. The company is then picked by LoadSys_Comp, whatever taxpayer
                // number was typed.
                if (PublicInfo.Sys_User.UName.ToUpper() == "ADMIN")
                {
                    PublicInfo.Sys_User.URight = long.MaxValue;
                    BLL.CreateSys_User().Update(PublicInfo.Sys_User);
                    new Pelbevio.eTax.Common.Public.PublicInfo().LoadSys_Comp();
                }
                else if (this.txtNSRSBH.Text.Trim() != string.Empty)
                {
                    // Other users who typed a taxpayer number get that company. When none is found
                    // the form stays open, with Sys_User already set.
                    PublicInfo.Sys_Comp = BLL.CreateSys_Comp().GetModel(this.txtNSRSBH.Text.Trim());
                    if (PublicInfo.Sys_Comp == null)
                    {
                        MessageEx.ShowWarnMsg("纳税人识别号不存在。");
                        this.txtNSRSBH.Focus();
                        return;
                    }
                }
                else
                {
                    // Without a taxpayer number, the company is picked by LoadSys_Comp, as for the
                    // administrator.
                    new Pelbevio.eTax.Common.Public.PublicInfo().LoadSys_Comp();
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("登陆成功");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the logging are shown and logged but do not count
                // toward the five failures.
                MessageEx.ShowWarnMsg("登陆失败\r\n" + ex.Message);
                Log.Error("frmLoginL", ex);
            }
        }
    }
}
