/*
 * Query window that, on load, reads the company's saved forms with form number 1089901 and
 * collects the detail rows of each form into one list, which is bound to the grid's designer
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 清分申报查询：列出本企业各期已保存的清分申报表（表号1089901）的明细行
    /// </summary>
    public partial class frmTS_QFSB_CX : Form
    {
        public frmTS_QFSB_CX()
        {
            InitializeComponent();
        }

        private void frmTS_QFSB_CX_Load(object sender, EventArgs e)
        {
            // Turned off so only the five designer columns appear, filled through their
            // DataPropertyName.
            dgvQFSB.AutoGenerateColumns = false;
            List<TS_SI_QFSB> lst = new List<TS_SI_QFSB>();
            // Single quotes in the registration number are doubled before it goes into the filter
            // text; a null number becomes an empty string.
            List<TS_BB_BSY> bsyLst = BLLInstance.CreateTS_BB_BSY().GetModelList("DJXH='" + (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''") + "' and BDH=1089901");
            foreach (TS_BB_BSY bsy in bsyLst)
            {
                // One query per saved form, keyed by its BXH; if there are no saved forms, the
                // grid stays empty.
                lst.AddRange(BLLInstance.CreateITS_SI_QFSB().GetModelList("BXH=" + bsy.BXH));
            }
            dgvQFSB.DataSource = lst;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
