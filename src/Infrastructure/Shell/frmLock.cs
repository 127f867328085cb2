/*
 * Lock dialog that names the current user and checks the typed password, hashed with MD5, through
 * the user business object. A match sets DialogResult.OK and closes the form. A mismatch shows a
 * warning and selects the text for retyping. The exit button ends the message loop of the UI
 * thread.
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
    /// 空闲锁定窗体：输入当前用户的密码解锁（DialogResult.OK），退出则结束程序
    /// </summary>
    public class frmLock : Form
    {
        private Label lblInfo;
        private TextBox txtUPassword;
        private Button btnOk;
        private Button btnExit;

        public frmLock()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtUPassword = new TextBox();
            this.btnOk = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.lblInfo.SetBounds(20, 20, 300, 40);
            this.lblInfo.Name = "lblInfo";

            this.txtUPassword.SetBounds(20, 70, 300, 21);
            this.txtUPassword.Name = "txtUPassword";
            this.txtUPassword.PasswordChar = '*';

            this.btnOk.SetBounds(150, 110, 80, 27);
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "解锁";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnExit.SetBounds(240, 110, 80, 27);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "退出系统";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(340, 155);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtUPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnExit);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmLock";
            this.Text = "系统已锁定";
            this.Load += new EventHandler(this.frmLock_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmLock_Load(object sender, EventArgs e)
        {
            // Reads PublicInfo.Sys_User directly, so the form is meant to be shown only after a
            // user has logged in.
            this.lblInfo.Text = string.Format("长时间未操作，系统已锁定。\r\n请输入用户 {0} 的密码解锁。", PublicInfo.Sys_User.UName);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (BLL.CreateSys_User().VerifyUserPassowrd(PublicInfo.Sys_User.UName, MD5Service.GetMD5FromString(this.txtUPassword.Text)))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageEx.ShowWarnMsg("密码不正确！");
                this.txtUPassword.SelectAll();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
        }
    }
}
