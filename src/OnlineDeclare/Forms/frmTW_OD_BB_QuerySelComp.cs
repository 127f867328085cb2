/*
 * Shows the company-tree records from GetModelList("") as a single-select list. On confirm it
 * exposes the chosen record through Sys_CompTree and closes with DialogResult.OK. lstComp keeps
 * the records in the same order as the ListView rows, so a selected row index maps straight back
 * to its record. Double-click and Enter both go to the same confirm handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 选择纳税人：列出企业树中的纳税人，确定时返回所选的 Sys_CompTree
    /// </summary>
    public partial class frmTW_OD_BB_QuerySelComp : Form
    {
        /// <summary>
        /// Filled on Load. It must stay in row order for the index lookup in btnOK_Click.
        /// </summary>
        private List<Sys_CompTree> lstComp;

        public frmTW_OD_BB_QuerySelComp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选的纳税人
        /// </summary>
        public Sys_CompTree Sys_CompTree { get; private set; }

        private void frmTW_OD_BB_QuerySelComp_Load(object sender, EventArgs e)
        {
            lstComp = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_CompTree().GetModelList("");
            foreach (Sys_CompTree comp in lstComp)
            {
                ListViewItem item = new ListViewItem(comp.NSRSBH);
                item.SubItems.Add(comp.NSRMC);
                lvComp.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open and Sys_CompTree keeps its earlier
            // value.
            if (lvComp.SelectedIndices.Count == 0)
            {
                MessageEx.ShowInfoMsg("请选择纳税人");
                return;
            }
            // Row index equals list index because Load adds rows in lstComp order and nothing
            // reorders them.
            Sys_CompTree = lstComp[lvComp.SelectedIndices[0]];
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
