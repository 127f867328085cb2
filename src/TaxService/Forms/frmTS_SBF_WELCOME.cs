/*
 * Asks the user to confirm before social insurance fees are deducted. The caller fills ls_bs and
 * ls_sbhh before showing the form, and Load turns them into the prompt once. After the form
 * closes, the caller reads ls_lx or the dialog result.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 划款前的确认：列出将划款的社会保险费（ls_bs "1" 基本养老保险费，即养老保险申报划款 frmTS_SBSB 所传，其余为其他险种，ls_sbhh 社保号），确定则 ls_lx 为"0"，取消或关闭为"1"
    /// </summary>
    public partial class frmTS_SBF_WELCOME : Form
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

        public frmTS_SBF_WELCOME()
        {
            InitializeComponent();
        }

        private void frmTS_SBF_WELCOME_Load(object sender, EventArgs e)
        {
            string xz = ls_bs == "1" ? "基本养老保险费" : "社会保险费";
            // For example, ls_bs "1" with ls_sbhh "12345" gives 即将对基本养老保险费进行划款（社保号：12345）。 Any
            // other ls_bs gives 社会保险费, and an empty ls_sbhh drops the bracketed part.
            lblInfo.Text = "即将对" + xz + "进行划款" + (string.IsNullOrEmpty(ls_sbhh) ? "" : "（社保号：" + ls_sbhh + "）") + "。\r\n确定继续，取消放弃。";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ls_lx = "0";
            // DialogResult is set only in this handler, so OK tells the caller that the user
            // confirmed.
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
