/*
 * Shows a notice before a pension insurance declaration deduction. The caller sets ls_bs before
 * showing the form, Load writes the notice text, and the buttons record the choice in ls_lx.
 * Through AcceptButton and CancelButton, the designer maps Enter to the OK handler and Esc to the
 * cancel handler.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 打开养老保险申报划款前的确认：企业基本养老保险费的申报须知（ls_bs "1"），确定则 ls_lx 为"0"，取消或关闭为"1"
    /// </summary>
    public partial class frmTS_SBF_WELCOME_YLBX : Form
    {
        /// <summary>
        /// 险种标识
        /// </summary>
        public string ls_bs = string.Empty;
        /// <summary>
        /// 社保号
        /// </summary>
        public string ls_sbhh = string.Empty;
        /// <summary>
        /// "1" 为放弃
        /// </summary>
        public string ls_lx = "1";

        public frmTS_SBF_WELCOME_YLBX()
        {
            InitializeComponent();
        }

        private void frmTS_SBF_WELCOME_YLBX_Load(object sender, EventArgs e)
        {
            // ls_bs "1" puts 企业基本养老保险费 at the start, and any other value, including the empty
            // default, puts 社会保险费 there. ls_sbhh is not read in this form.
            lblInfo.Text = (ls_bs == "1" ? "企业基本养老保险费" : "社会保险费") + "按社保计划申报划款，请核对三方协议与计划后继续。\r\n确定继续，取消退出。";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ls_lx = "0";
            // OK is the only dialog result this form sets itself, so a caller that checks for OK
            // sees confirmation only through this path.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ls_lx = "1";
            this.Close();
        }
    }
}
