/*
 * Declares the return: picks the period string, stops if editing is not allowed or unsaved edits
 * remain, shows the declaration dialog modally, then lists unsaved required reports and check
 * results in the info panel and locks the declared sheets for that period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM
    {
        /// <summary>
        /// 申报：与增值税一般纳税人申报表相同，未保存时不申报；申报窗口按月/按季（ZZ_XGMLX 20/30）取所属期，
        /// 申报后列出未保存的必报表与审核结果，并锁定已申报的表。
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            string SQrq = OD_SB_Date.MonthString;
            // A ZZ_XGMLX of 30 selects the season string; any other value keeps the month.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) SQrq = OD_SB_Date.SeasonString;
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_Prc.FxIfCanEditMsg_Edit))
                return;
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS;
            frm.EnumMonthSeasonYear = PublicInfo.Sys_Comp.ZZ_XGMLX == 30 ? EnumMonthSeasonYear.Season : EnumMonthSeasonYear.Month;
            frm.ShowDialog();
            List<OD_SB_SBReport> lst_bxx = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList<OD_SB_SBReport>();
            if (lst_bxx.Count > 0)
            {
                dgvBXX.DataSource = lst_bxx;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, this tab is selected last, so the results tab is
            // shown.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst_bxx.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Locking runs once the dialog closes, whatever the dialog's outcome.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), SQrq);
        }
    }
}
