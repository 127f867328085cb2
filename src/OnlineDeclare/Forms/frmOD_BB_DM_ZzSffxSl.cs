/*
 * Lists every tax-burden analysis taxable item with its VAT and business tax rates, filters as the
 * user types, and returns the chosen record through OD_BB_DM_ZzSffxSl_Rst. Load fills ZzSffxSl_l
 * once; the filter and the OK handler both work from it and from the grid's current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 营改增税负分析：应税项目代码及名称的选择（带增值税、营业税税率及是否征收标志）。
    /// 选中后 DialogResult 为 OK，OD_BB_DM_ZzSffxSl_Rst 为所选项。
    /// </summary>
    public partial class frmOD_BB_DM_ZzSffxSl : Form
    {
        private List<OD_BB_DM_ZzSffxSl> ZzSffxSl_l = new List<OD_BB_DM_ZzSffxSl>();

        public OD_BB_DM_ZzSffxSl OD_BB_DM_ZzSffxSl_Rst;

        public frmOD_BB_DM_ZzSffxSl()
        {
            InitializeComponent();
        }

        private void frmOD_BB_DM_ZzSffxSl_Load(object sender, EventArgs e)
        {
            // This is set before binding so that only the four designer columns, bound to DM, MC,
            // ZZ_SL and YY_SL, appear.
            dgvZzSffxSl.AutoGenerateColumns = false;
            ZzSffxSl_l = BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelListAll();
            dgvZzSffxSl.DataSource = ZzSffxSl_l;
        }

        private void txtCx_TextChanged(object sender, EventArgs e)
        {
            string key = txtCx.Text.Trim();
            // Each keystroke rebinds the grid to a new filtered list; an empty key keeps every
            // item.
            dgvZzSffxSl.DataSource = ZzSffxSl_l.FindAll(o => key == "" || (o.DM ?? "").Contains(key) || (o.MC ?? "").Contains(key));
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            if (dgvZzSffxSl.CurrentRow == null)
            {
                MessageEx.ShowInfoMsg("请选择应税项目！");
                return;
            }
            OD_BB_DM_ZzSffxSl_Rst = (OD_BB_DM_ZzSffxSl)dgvZzSffxSl.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
