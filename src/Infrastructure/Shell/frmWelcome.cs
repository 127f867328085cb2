/*
 * Two borderless forms that take no input. The base form shows an info label, read-only name and
 * password boxes and a disabled remember box. The derived form adds a read-only taxpayer number
 * box and a disabled administrator box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 登录后、主窗体显示前的欢迎窗体：在登录窗体的位置显示“正在进入系统……”和登录的用户。
    /// 主窗体Shown时关闭。
    /// </summary>
    public class frmWelcome : Form
    {
        public Label lblInfo;
        public TextBox txtUName;
        public TextBox txtUPassword;
        public CheckBox chkRemPwd;

        public frmWelcome()
        {
            InitializeComponent();
        }

        protected virtual void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtUName = new TextBox();
            this.txtUPassword = new TextBox();
            this.chkRemPwd = new CheckBox();
            this.SuspendLayout();

            this.lblInfo.AutoSize = false;
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblInfo.SetBounds(20, 150, 460, 30);
            this.lblInfo.Name = "lblInfo";

            this.txtUName.ReadOnly = true;
            this.txtUName.SetBounds(180, 60, 180, 21);
            this.txtUName.Name = "txtUName";

            this.txtUPassword.ReadOnly = true;
            this.txtUPassword.PasswordChar = '*';
            this.txtUPassword.SetBounds(180, 90, 180, 21);
            this.txtUPassword.Name = "txtUPassword";

            this.chkRemPwd.Enabled = false;
            this.chkRemPwd.Text = "记住密码";
            this.chkRemPwd.SetBounds(180, 118, 120, 20);
            this.chkRemPwd.Name = "chkRemPwd";

            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtUName);
            this.Controls.Add(this.txtUPassword);
            this.Controls.Add(this.chkRemPwd);
            this.ClientSize = new Size(500, 200);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.Name = "frmWelcome";
            this.Text = "欢迎";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// DF版的欢迎窗体：另显示纳税人识别号和是否管理员。
    /// </summary>
    public class frmWelcomeL : frmWelcome
    {
        public TextBox txtNSRSBH;
        public CheckBox chkAdmin;

        /// <summary>
        /// The base constructor calls this virtual method, so the override runs during base
        /// construction and must call the base version first.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            this.txtNSRSBH = new TextBox();
            this.chkAdmin = new CheckBox();

            this.txtNSRSBH.ReadOnly = true;
            this.txtNSRSBH.SetBounds(180, 30, 180, 21);
            this.txtNSRSBH.Name = "txtNSRSBH";

            this.chkAdmin.Enabled = false;
            this.chkAdmin.Text = "管理员";
            this.chkAdmin.SetBounds(310, 118, 100, 20);
            this.chkAdmin.Name = "chkAdmin";

            this.Controls.Add(this.txtNSRSBH);
            this.Controls.Add(this.chkAdmin);
            this.Name = "frmWelcomeL";
        }
    }
}
