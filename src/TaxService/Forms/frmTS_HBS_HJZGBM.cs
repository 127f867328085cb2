/*
 * Department picker built on the code list dialog for type HBS_HJBHZGBM. When the dialog closes
 * with OK and CodeName is set, the close handler copies its code and name into the public fields
 * and sets Qutes; otherwise these keep their defaults.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 生态环境主管部门选择：列出代码表中 HBS_HJBHZGBM 类型的部门，确定后 Qutes 为 true，ls_xzqhdm / ls_xzqhmc 为部门代码和名称
    /// </summary>
    public class frmTS_HBS_HJZGBM : frmTS_BB_ComLst
    {
        public bool Qutes = false;
        public string ls_xzqhdm = "";
        public string ls_xzqhmc = "";

        public frmTS_HBS_HJZGBM() : base("HBS_HJBHZGBM")
        {
            this.Text = "生态环境主管部门";
            this.FormClosed += new FormClosedEventHandler(frmTS_HBS_HJZGBM_FormClosed);
        }

        private void frmTS_HBS_HJZGBM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both conditions are needed, so closing with OK while CodeName is null leaves Qutes
            // false.
            if (this.DialogResult == DialogResult.OK && CodeName != null)
            {
                ls_xzqhdm = CodeName.Code;
                ls_xzqhmc = CodeName.Name;
                Qutes = true;
            }
        }
    }
}
