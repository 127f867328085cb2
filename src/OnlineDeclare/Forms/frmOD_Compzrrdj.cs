/*
 * Dialog that asks for a name for an ID number. On Load it copies XmlStr into a read-only box, so
 * the caller must set XmlStr before showing the dialog. Register succeeds only with a non-blank
 * name. It then stores the trimmed name in XM, sets Gb to "0" and closes with DialogResult.OK.
 * Every other way out leaves Gb at the "1" it gets in the constructor.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 自然人登记：税务局查不到的证件号码（XmlStr），由用户填写姓名（XM）后登记。
    /// 确定时 Gb 为 "0"；取消或直接关闭时 Gb 为 "1"（调用方据此不发登记请求）。
    /// </summary>
    public class frmOD_Compzrrdj : Form
    {
        private Label lblZjhm;
        private TextBox txtZjhm;
        private Label lblXm;
        private TextBox txtXm;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 证件号码
        /// </summary>
        public string XmlStr { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string XM { get; set; }

        /// <summary>
        /// 关闭标志："1" 未登记
        /// </summary>
        public string Gb { get; set; }

        public frmOD_Compzrrdj()
        {
            XM = string.Empty;
            Gb = "1";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblZjhm = new Label();
            this.txtZjhm = new TextBox();
            this.lblXm = new Label();
            this.txtXm = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblZjhm.AutoSize = true;
            this.lblZjhm.Location = new System.Drawing.Point(16, 20);
            this.lblZjhm.Name = "lblZjhm";
            this.lblZjhm.Text = "证件号码：";
            this.txtZjhm.Location = new System.Drawing.Point(90, 16);
            this.txtZjhm.Name = "txtZjhm";
            this.txtZjhm.ReadOnly = true;
            this.txtZjhm.Size = new System.Drawing.Size(200, 21);
            this.lblXm.AutoSize = true;
            this.lblXm.Location = new System.Drawing.Point(16, 52);
            this.lblXm.Name = "lblXm";
            this.lblXm.Text = "姓　　名：";
            this.txtXm.Location = new System.Drawing.Point(90, 48);
            this.txtXm.Name = "txtXm";
            this.txtXm.Size = new System.Drawing.Size(200, 21);
            this.btnOK.Location = new System.Drawing.Point(134, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "登记";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 122);
            this.Controls.Add(this.lblZjhm);
            this.Controls.Add(this.txtZjhm);
            this.Controls.Add(this.lblXm);
            this.Controls.Add(this.txtXm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_Compzrrdj";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自然人登记";
            this.Load += new EventHandler(this.frmOD_Compzrrdj_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmOD_Compzrrdj_Load(object sender, EventArgs e)
        {
            txtZjhm.Text = XmlStr;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty. The warning is shown and the dialog
            // stays open.
            if (txtXm.Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("请填写姓名。");
                return;
            }
            XM = txtXm.Text.Trim();
            Gb = "0";
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
