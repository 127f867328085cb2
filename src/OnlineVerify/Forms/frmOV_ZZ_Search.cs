/*
 * Prepares the search filters when the form is shown, then calls the parent's Shown handler last,
 * after the controls are set. Each filter combo starts at its first entry, cmbCZY and cmbXF are
 * filled for the current company, the entry-date pickers get their format, and the KPRQ range
 * starts unchecked with both pickers disabled.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 增值税专用发票查询统计（接收认证结果后也用它显示结果）
    /// </summary>
    public class frmOV_ZZ_Search : frmOV_ZZ_Search_Parent
    {
        public frmOV_ZZ_Search()
        {
            this.Name = "frmOV_ZZ_Search";
            this.Text = "查询统计";
        }

        //框架加载时的初始化
        public override void frmOV_ZZ_Search_Shown(object sender, EventArgs e)
        {
            cmbResult.SelectedIndex = 0;
            cmbType.SelectedIndex = 0;
            cmbTaxRate.SelectedIndex = 0;
            CCommon comm = new CCommon();
            comm.InitCombox(cmbCZY, PublicInfo.Sys_Comp.NSRSBH, PublicInfo.Sys_User.UName);
            OV_Format format = new OV_Format();
            format.AccessDateFormat(this.dtLRRQ2, this.dtLRRQ1, 0);
            cmbXF.Items.Clear();
            new OV_CommonWordInDBQuery().InitNSR(OV_DataBaseTable.OV_TaxDataZZ, cmbXF, "XF", PublicInfo.Sys_Comp.NSRSBH);
            this.checkKPRQ.Checked = false;
            this.dtKPRQ1.Enabled = false;
            this.dtKPRQ2.Enabled = false;
            base.frmOV_ZZ_Search_Shown(sender, e);
        }
    }
}
