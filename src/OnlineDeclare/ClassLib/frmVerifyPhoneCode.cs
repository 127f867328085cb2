/*
 * A fixed-size modal dialog that shows the caller's NSRSBH and asks for a phone verification code.
 * Enter or OK closes it with DialogResult.OK, but only when the trimmed code is non-empty. Esc or
 * Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 手机验证码输入框（VerifyPhoneCode.Show）：输入了验证码才能确定
    /// </summary>
    public class frmVerifyPhoneCode : Form
    {
        private Label lblNSRSBH;
        private Label lblCode;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH { get; set; }

        public frmVerifyPhoneCode()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblNSRSBH = new Label();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Location = new System.Drawing.Point(16, 16);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(16, 48);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "手机验证码：";
            this.txtCode.Location = new System.Drawing.Point(100, 44);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(160, 21);
            this.btnOK.Location = new System.Drawing.Point(100, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 120);
            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVerifyPhoneCode";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手机验证";
            this.Load += new EventHandler(this.frmVerifyPhoneCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmVerifyPhoneCode_Load(object sender, EventArgs e)
        {
            // NSRSBH is read on Load, so the caller must set it before showing the form; if it is
            // left null, the label ends with nothing after the colon.
            this.lblNSRSBH.Text = "纳税人识别号：" + NSRSBH;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtCode.Text.Trim() == "")
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("请输入手机验证码。");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
