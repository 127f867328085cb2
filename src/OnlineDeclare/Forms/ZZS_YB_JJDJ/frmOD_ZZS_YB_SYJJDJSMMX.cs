/*
 * Sets TijiaoFlag to "sucess" and closes only when a trade is chosen and the declaration is
 * ticked; the caller reads the flag once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms.ZZS_YB_JJDJ
{
    /// <summary>
    /// 适用加计抵减政策声明明细：纳税人勾选所属行业并确认声明后提交。
    /// 提交后 TijiaoFlag 为 "sucess"，未提交为空。
    /// </summary>
    public partial class frmOD_ZZS_YB_SYJJDJSMMX : Form
    {
        /// <summary>
        /// Left empty when the form is closed by 取消 or without a valid submit.
        /// </summary>
        public string TijiaoFlag = string.Empty;

        public frmOD_ZZS_YB_SYJJDJSMMX()
        {
            InitializeComponent();
        }

        private void btnTJ_Click(object sender, EventArgs e)
        {
            // Each failed check shows a message and returns, leaving the form open for correction.
            if (cmbHY.SelectedIndex < 0)
            {
                MessageEx.ShowInfoMsg("请选择适用加计抵减政策的行业！");
                return;
            }
            if (!chkSM.Checked)
            {
                MessageEx.ShowInfoMsg("请确认声明内容！");
                return;
            }
            TijiaoFlag = "sucess";
            this.Close();
        }

        private void btnQX_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
