/*
 * Shows the outcome of a filing in a small fixed-size dialog. The bold heading reads 申报成功 in green
 * or 申报失败 in red, depending on FxResult.Flag, and the read-only text box below holds
 * FxResult.Value. The caller must set FxResult before the form loads, because the controls are
 * filled only in OnLoad. A null result leaves both the heading and the text empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报结果：显示网上税务局返回的结果（成功或失败及返回的信息）
    /// </summary>
    public class frmOD_SB_DeclareRst : Form
    {
        private Label lblFlag;
        private TextBox txtValue;
        private Button btnClose;

        /// <summary>
        /// 服务返回的结果
        /// </summary>
        public FxResult FxResult { get; set; }

        public frmOD_SB_DeclareRst()
        {
            this.lblFlag = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(this.Font, FontStyle.Bold) };
            this.txtValue = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = true };
            this.btnClose = new Button { Dock = DockStyle.Bottom, Height = 30, Text = "关闭", DialogResult = DialogResult.OK };
            // The fill control is added first and the docked label and button after it, so the
            // label and button take their edges and the text box takes the rest. The button's
            // DialogResult closes the dialog when it is shown modally.
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnClose;
            this.Text = "申报结果";
            this.Size = new Size(520, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FxResult != null)
            {
                this.lblFlag.Text = FxResult.Flag ? "申报成功" : "申报失败";
                this.lblFlag.ForeColor = FxResult.Flag ? Color.Green : Color.Red;
                this.txtValue.Text = FxResult.Value;
            }
        }
    }
}
