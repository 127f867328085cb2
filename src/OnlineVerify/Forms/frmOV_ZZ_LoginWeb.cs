/*
 * Asks for the platform password in a modal dialog that also shows the company's NSRSBH when
 * PublicInfo.Sys_Comp is set; the caller checks for DialogResult.OK and then reads StrPassward,
 * which returns the box's current text.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 登录认证平台：输入平台密码，确定后由调用方用它接收认证结果
    /// </summary>
    public class frmOV_ZZ_LoginWeb : Form
    {
        private Label lblNSRSBH;
        private Label lblPassward;
        private TextBox txtPassward;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// 输入的平台密码
        /// </summary>
        public string StrPassward
        {
            get { return txtPassward.Text; }
        }

        public frmOV_ZZ_LoginWeb()
        {
            InitializeComponent();
            if (PublicInfo.Sys_Comp != null)
            {
                lblNSRSBH.Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is refused, so spaces count as a password; pressing Enter
            // also runs this check because btnOk is the AcceptButton.
            if (txtPassward.Text == string.Empty)
            {
                MessageEx.ShowInfoMsg("请输入密码！");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblNSRSBH = new Label();
            this.lblPassward = new Label();
            this.txtPassward = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Location = new System.Drawing.Point(20, 15);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.Text = "纳税人识别号：";
            this.lblPassward.AutoSize = true;
            this.lblPassward.Location = new System.Drawing.Point(20, 47);
            this.lblPassward.Name = "lblPassward";
            this.lblPassward.Text = "平台密码：";
            this.txtPassward.Location = new System.Drawing.Point(100, 43);
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.Size = new System.Drawing.Size(180, 21);
            this.btnOk.Location = new System.Drawing.Point(124, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "登录";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(205, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.lblPassward);
            this.Controls.Add(this.txtPassward);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOV_ZZ_LoginWeb";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登录认证平台";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
