/*
 * Shows two read-only grids, one bound to the project list and one to the licence detail list. The
 * caller must assign both public lists before the form loads, because the grids are bound only
 * once, in Load, and a list assigned later never reaches them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 房地产项目信息明细：显示所选项目及其证照明细
    /// </summary>
    public partial class frmDALNEREN_FDCXMXX_Detailed : Form
    {
        /// <summary>
        /// 所选项目
        /// </summary>
        public List<PaymentProjectRecord> lst_fkqyxmdj_mx;

        /// <summary>
        /// 证照明细
        /// </summary>
        public List<PaymentProjectDetail> lst_zzmxb;

        public frmDALNEREN_FDCXMXX_Detailed()
        {
            InitializeComponent();
        }

        private void frmDALNEREN_FDCXMXX_Detailed_Load(object sender, EventArgs e)
        {
            dgvXm.DataSource = lst_fkqyxmdj_mx;
            dgvZzmx.DataSource = lst_zzmxb;
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
