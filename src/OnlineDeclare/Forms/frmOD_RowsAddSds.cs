/*
 * Lets the user pick which part of the owning form gets a new row. Each choice calls the matching
 * add method on the owner, when the owner is a frmOD_SD_A_N, and closes with OK. Cancel closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 企业所得税年报表 536 增加行：选择在直接部分还是间接部分增加一行（由所有者 frmOD_SD_A_N 增加）
    /// </summary>
    public partial class frmOD_RowsAddSds : Form
    {
        public frmOD_RowsAddSds()
        {
            InitializeComponent();
        }

        private void btnZhijie_Click(object sender, EventArgs e)
        {
            // With no owner, or an owner of another type, no row is added but the dialog still
            // returns OK.
            frmOD_SD_A_N owner = this.Owner as frmOD_SD_A_N;
            if (owner != null)
            {
                owner.AddLineZhijie();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnJianjie_Click(object sender, EventArgs e)
        {
            frmOD_SD_A_N owner = this.Owner as frmOD_SD_A_N;
            if (owner != null)
            {
                owner.AddLineJianjie();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
