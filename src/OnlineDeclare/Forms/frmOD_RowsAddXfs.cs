/*
 * OK adds one row through the owner, picked by the radio buttons, and closes with OK. Cancel
 * closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税（酒类）增加行：选择在啤酒或葡萄酒栏目下增加一行（调用所属窗体 frmOD_Xfs_Jjjj 的增行方法）
    /// </summary>
    public partial class frmOD_RowsAddXfs : Form
    {
        public frmOD_RowsAddXfs()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmOD_Xfs_Jjjj frm = this.Owner as frmOD_Xfs_Jjjj;
            if (frm != null)
            {
                // rbPiJiu starts checked, so an untouched dialog adds a beer row. Whenever rbPiJiu
                // is not checked, the wine row is added. An owner of another type adds nothing,
                // but the dialog still returns OK.
                if (rbPiJiu.Checked)
                {
                    frm.AddLinePiJiu();
                }
                else
                {
                    frm.AddLinePuTaoJiu();
                }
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
