/*
 * Selection dialog for city construction tax records. The caller fills lst_cjs before showing it,
 * and Load binds that list to the grid. OK wraps the record behind the current row in a
 * one-element lst_cjs_Selected and closes with DialogResult.OK. Cancel or closing leaves
 * lst_cjs_Selected at its null default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 城建税认定选择：企业有几条认定信息时列出，选定一条（lst_cjs_Selected），关闭不选则为null
    /// </summary>
    public partial class frmTS_CJS_RD : Form
    {
        /// <summary>
        /// 可选的认定信息
        /// </summary>
        public List<TS_CJS_20901001_RD> lst_cjs = new List<TS_CJS_20901001_RD>();
        /// <summary>
        /// 选定的认定信息
        /// </summary>
        public List<TS_CJS_20901001_RD> lst_cjs_Selected;

        public frmTS_CJS_RD()
        {
            InitializeComponent();
        }

        private void frmTS_CJS_RD_Load(object sender, EventArgs e)
        {
            // Auto-generation is turned off, so the grid shows only the four designer columns,
            // each read through its DataPropertyName.
            dgvRD.AutoGenerateColumns = false;
            dgvRD.DataSource = lst_cjs;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, for example when lst_cjs is empty, OK does nothing and the
            // dialog stays open.
            if (dgvRD.CurrentRow == null)
            {
                return;
            }
            lst_cjs_Selected = new List<TS_CJS_20901001_RD> { (TS_CJS_20901001_RD)dgvRD.CurrentRow.DataBoundItem };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
