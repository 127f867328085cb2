/*
 * Sets the search form's starting state when it is shown. It chooses default combo entries, fills
 * the operator list for the current company and user, and prepares the entry-date pickers.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_YS_Search : Pelbevio.eTax.OnlineVerify.Forms.frmOV_YS_Search_Parent
    {
        //框架加载时的初始化
        public override void frmOV_YS_Search_Parent_Shown(object sender, EventArgs e)
        {
            cmbResult.SelectedIndex = 0;
            CCommon comm = new CCommon();
            comm.InitCombox(cmbCZY, PublicInfo.Sys_Comp.NSRSBH, PublicInfo.Sys_User.UName);
            this.comReportType.SelectedIndex = 1;
            this.checkKPRQ.Checked = false;
            this.cmbType.SelectedIndex = 0;
            OV_Format ovf = new OV_Format();
            ovf.AccessDateFormat(this.dtLRRQ2, this.dtLRRQ1, 0);
            // The invoice-date pickers start disabled, in line with checkKPRQ being unchecked
            // above.
            this.dtKPRQ1.Enabled = false;
            this.dtKPRQ2.Enabled = false;
        }
    }
}
