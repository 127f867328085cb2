/*
 * A two-button prompt that records in TssmFlag which button closed it, so the caller can read the
 * choice once the dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms.ZZS_YB_JJDJ
{
    /// <summary>
    /// 提示说明：未查到本年度适用加计抵减政策声明时的提示。
    /// TssmFlag 为 "TXSM"（填写声明）或 "GB"（关闭）。
    /// </summary>
    public partial class frmOD_TSSM : Form
    {
        /// <summary>
        /// Starts as "GB", so closing the window without either button reads the same as 关闭.
        /// </summary>
        public string TssmFlag = "GB";

        public frmOD_TSSM()
        {
            InitializeComponent();
        }

        private void btnTXSM_Click(object sender, EventArgs e)
        {
            TssmFlag = "TXSM";
            this.Close();
        }

        private void btnGB_Click(object sender, EventArgs e)
        {
            TssmFlag = "GB";
            this.Close();
        }
    }
}
