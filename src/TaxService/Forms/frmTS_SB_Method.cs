/*
 * Shows the company's filing method as radio buttons on load and, on OK, writes the choice into
 * the shared Sys_Comp and saves it.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 申报方式：选择当前企业的申报方式（Sys_Comp.OD_SB_SBFS，1 网上申报，2 广州版），确定后保存
    /// </summary>
    public partial class frmTS_SB_Method : Form
    {
        public frmTS_SB_Method()
        {
            InitializeComponent();
        }

        private void frmTS_SB_Method_Load(object sender, EventArgs e)
        {
            // rbOther covers any stored value other than 1 or 2, such as 0.
            rbOther.Checked = PublicInfo.Sys_Comp.OD_SB_SBFS != 1 && PublicInfo.Sys_Comp.OD_SB_SBFS != 2;
            rbNet.Checked = PublicInfo.Sys_Comp.OD_SB_SBFS == 1;
            rbGZ.Checked = PublicInfo.Sys_Comp.OD_SB_SBFS == 2;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Neither button checked stores 0; a failed Update still leaves the new value in
            // Sys_Comp.
            PublicInfo.Sys_Comp.OD_SB_SBFS = rbNet.Checked ? 1 : (rbGZ.Checked ? 2 : 0);
            if (!BLLInstance.CreateSys_Comp().Update(PublicInfo.Sys_Comp))
            {
                MessageEx.ShowErrorMsg("保存申报方式失败！");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
