/*
 * Loads four supplementary financial sheets (report numbers 994 to 997) from stored records into
 * the spreadsheet, validates sheets, and saves the whole workbook. Each loader picks a reporting
 * period from the company settings and finds the report header (OD_BB_BSY) for the taxpayer,
 * report number and period. It then restores the formula-check toggle from that header and copies
 * detail rows into cells located by their LC value. Save_SB_All first activates every sheet
 * through the tab and sheet-change handlers, then runs Check_Data on each loaded sheet, and only
 * if all checks pass dispatches each sheet by its Tag to a save method such as SaveSheet1_Zcfzb.
 * The state they share is fpSpread1, the tsbFormula toggle and pubXMLFileLst, whose per-sheet
 * entries carry the loaded and editing flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 小企业财务报表SheetFp操作类
    /// </summary>
    public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState
    {
        //利润分配表
        #region 利润分配表
        /// <summary>
        /// 利润分配表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Lrfpb(SheetView sv)
        {
            // QYDM 23 always uses the year period; otherwise CW_YJNBZ selects month (1), season
            // (2) or year (3), and any other value falls back to month. specialDate is the text
            // shown on the sheet, strDate the key used to look up the stored report.
            string strDate = string.Empty;
            string specialDate = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)//应税超市
            {
                specialDate = OD_SB_Date.YearSpanString;
                strDate = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        specialDate = OD_SB_Date.SeasonSpanString; strDate = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        specialDate = OD_SB_Date.YearSpanString; strDate = OD_SB_Date.YearString;
                        break;
                    default:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                }
            }
            // This writes into the active sheet, not into sv, so the period text appears on sv
            // only when sv is the active sheet at the time of the call.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = specialDate;
            // 994 is this report's number; the result is null when no header is stored for this
            // taxpayer and period, which leads to the else branch.
            OD_BB_BSY _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 994, strDate);
            if (_bbbsy != null)
            {
                // SFGSJY 1 restores formula checking and any other value turns it off; the handler
                // is called directly so its effect is applied whether or not Checked actually
                // changed value.
                if (_bbbsy.SFGSJY == 1)//启用公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by the header's BXH. Each row's LC maps to sheet row LC
                // + 2, so LC 5 lands in row 7; column 2 receives BNJE and column 3 SNJE.
                IList<OD_CW_FZ_Lrfpb> items = BLLInstance.CreateOD_CW_FZ_Lrfpb().GetModelList("BXH=" + _bbbsy.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    // Cells whose text contains "--" are left as they are, so those marked cells
                    // keep their text even when a stored value exists for that line.
                    if (!sv.Cells[items[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 2].Text = items[i].BNJE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 3].Text = items[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                //当报表为空时，启用公式校验
                tsbFormula.Checked = true;
                // Called directly, as in the branches above, so the enabled state takes effect on
                // a sheet that has no stored report.
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        //应付职工薪酬明细表
        #region 应付职工薪酬明细表
        /// <summary>
        /// 应付职工薪酬明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Yfzgxcmxb(SheetView sv)
        {
            // Same period rules as LoadCW_Lrfpb: QYDM 23 forces the year, otherwise CW_YJNBZ picks
            // month, season or year, with month as the fallback.
            string strDate = string.Empty;
            string specialDate = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)//应税超市
            {
                specialDate = OD_SB_Date.YearSpanString;
                strDate = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        specialDate = OD_SB_Date.SeasonSpanString; strDate = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        specialDate = OD_SB_Date.YearSpanString; strDate = OD_SB_Date.YearString;
                        break;
                    default:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = specialDate;
            // Looks up report 995 for this taxpayer and period; null sends control to the else
            // branch, which enables formula checking.
            OD_BB_BSY _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 995, strDate);

            if (_bbbsy != null)
            {
                // Restores the stored formula-check choice and applies it through the handler, the
                // same way as in the other loaders.
                if (_bbbsy.SFGSJY == 1)//启用公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Values go to columns 1 (QMZMYE) and 2 (NCZMYE) of row LC + 2, one column further
                // left than the 994 layout; cells containing "--" are skipped.
                IList<OD_CW_FZ_Yfzgxcmxb> items = BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().GetModelList("BXH=" + _bbbsy.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    if (!sv.Cells[items[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 1].Text = items[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 2].Text = items[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                //当报表为空时，启用公式校验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 应交税费明细表
        /// <summary>
        /// 应交税费明细表
        /// </summary>
        private void LoadCW_Yjsfmxb(SheetView sv)
        {
            // Same period rules as the other loaders; strDate must match the period under which
            // the report was stored, or the lookup finds nothing.
            string strDate = string.Empty;
            string specialDate = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)//应税超市
            {
                specialDate = OD_SB_Date.YearSpanString;
                strDate = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        specialDate = OD_SB_Date.SeasonSpanString; strDate = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        specialDate = OD_SB_Date.YearSpanString; strDate = OD_SB_Date.YearString;
                        break;
                    default:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = specialDate;
            // Report number 996; when no header exists, the sheet keeps its current cells and only
            // formula checking is turned on.
            OD_BB_BSY _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 996, strDate);

            if (_bbbsy != null)
            {
                if (_bbbsy.SFGSJY == 1)//启用公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows are placed at LC + 2, with QMZMYE in column 1 and NCZMYE in column 2; for
                // example LC 3 fills row 5. Cells containing "--" are not overwritten.
                IList<OD_CW_FZ_Yjsfmxb> items = BLLInstance.CreateOD_CW_FZ_Yjsfmxb().GetModelList("BXH=" + _bbbsy.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    if (!sv.Cells[items[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 1].Text = items[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 2].Text = items[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                //当报表为空时，启用公式校验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 应收账款坏账准备类
        /// <summary>
        /// 应收账款坏账准备类
        /// </summary>
        private void LoadCW_Yszkazljgpl(SheetView sv)
        {
            // Same period selection as the other loaders, with the QYDM 23 year override applied
            // first.
            string strDate = string.Empty;
            string specialDate = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)//应税超市
            {
                specialDate = OD_SB_Date.YearSpanString;
                strDate = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        specialDate = OD_SB_Date.SeasonSpanString; strDate = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        specialDate = OD_SB_Date.YearSpanString; strDate = OD_SB_Date.YearString;
                        break;
                    default:
                        specialDate = OD_SB_Date.MonthSpanString; strDate = OD_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = specialDate;
            // Report number 997; the header's SFGSJY and BXH drive the toggle and the detail
            // lookup below.
            OD_BB_BSY _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 997, strDate);

            if (_bbbsy != null)
            {
                if (_bbbsy.SFGSJY == 1)//启用公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows land at LC + 2, with QMZMYE in column 1 and NCZMYE in column 2, skipping
                // cells containing "--".
                IList<OD_CW_FZ_Yszkazljgpl> items = BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().GetModelList("BXH=" + _bbbsy.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    if (!sv.Cells[items[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 1].Text = items[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 2, 2].Text = items[i].NCZMYE.ToString();
                    }
                    // In this loader StopCellEditing runs after every row, ending any open cell
                    // edit while the stored values are written in.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                //当报表为空时，启用公式校验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        //floatSave
        #region floatSave

        #region Check_Data
        /// <summary>
        /// 检查报表
        /// </summary>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits any pending cell edit first, so the checks below read the text currently in
            // the cells.
            fpSpread1.StopCellEditing();
            // For the balance sheet (Tag 913) the total-assets check on row 36, column 2 applies
            // even when formula checking is off; a total of 0 or less blocks the save.
            if ((int)sv.Tag == 913)
            {
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n30行“资产总计期末余额必须大于0.00”，保存失败");
                    return false;
                }
            }
            // The remaining rules run only while tsbFormula is checked. Each compares values read
            // with GetDecimalFromCellText, and the first failing rule shows its message and
            // returns false.
            if (tsbFormula.Checked)
            {
                #region Sheet2-利润表
                if ((int)sv.Tag == 911)
                {
                    // Profit sheet (911), column 3: row 7 must be at least the sum of rows 8 to
                    // 14; for example 100 against 60 + 50 = 110 fails.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n3行应大于等于4行+5行+6行+7行+8行+9行+10行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n11行应大于等于12行+13行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n14行应大于等于15行+16行+17行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n18行应大于等于19行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n22行应大于等于23行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text))
                    {
                        // This last profit rule only asks: Cancel fails the check, and any other
                        // answer lets the sheet pass.
                        if (MessageEx.ShowAskMsg(sv.SheetName + "：\r\n24行应大于等于25行+26行+27行+28行+29行,是否继续保存？") == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                #endregion
                #region Sheet1-资产负债表
                if ((int)sv.Tag == 913)
                {
                    // Balance sheet: row 36 must balance left against right in both column pairs,
                    // column 2 with 6 and column 3 with 7; any difference blocks the save.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text)
                    || OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n30行不等于53行，不能保存");
                        return false;
                    }
                    // Row 14 must be at least rows 15 to 18 combined, checked first in column 2
                    // and then in column 3 with the same message.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 2].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 2].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n9行应大于等于10行+11行+12行+13行");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n9行应大于等于10行+11行+12行+13行");
                        return false;
                    }
                }
                #endregion
                if ((int)sv.Tag == 923)
                {
                }
            }
            // Sheets with any other Tag, and sheets passing every rule, are accepted.
            return true;
        }
        #endregion

        #region Save_SB_All
        #region Save_SB_All
        /// <summary>
        /// 保存财务报表基类
        /// </summary>
        private void Save_SB_All()
        {
            Pelbevio.eTax.Common.Utility.frmProgress thispro = new Pelbevio.eTax.Common.Utility.frmProgress();
            try
            {
                thispro = new Pelbevio.eTax.Common.Utility.frmProgress();
                thispro.ProValue = 0;
                thispro.Text = "正在保存报表...";
                #region 报表合并检查
                // Every sheet is activated in turn through the tab and sheet-change handlers
                // before validation. A failure on one sheet is logged and stops the whole save.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets handled; for the second of three sheets, 1 *
                    // 100 / 3 gives 33.
                    thispro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption indexes pubXMLFileLst by position, so it relies on that list
                    // being in the same order as the sheets.
                    thispro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // The entry is matched by BDH equal to the sheet Tag, and bWasLoaded records
                    // whether it held data before this activation.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // The handlers run in the same order as a user's tab click. If they throw,
                        // an entry that was not loaded before is marked unloaded again, and the
                        // exception is rethrown to the outer catch.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                thispro.Close();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // This lookup matches FpTypeID, not BDH, against the Tag. Sheets that were
                    // never loaded are skipped, so Check_Data only sees sheets holding data.
                    OD_XMLFileInfoEx researoce = pubXMLFileLst.FirstOrDefault(p => (int)p.FpTypeID == (int)fpSpread1.Sheets[i].Tag);
                    if (!researoce.IsLoadData)
                    {
                        continue;
                    }
                    else if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The failing sheet is brought to the front and the method returns before
                        // any save, so nothing is written and no operation log entry is added.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion
                // A fresh progress form is created and shown for the write phase.
                thispro = new Pelbevio.eTax.Common.Utility.frmProgress();
                thispro.ProValue = 0;
                thispro.Text = "正在保存报表...";
                thispro.Show();
                #region 循环保存报表
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    thispro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    thispro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Each Tag selects one save method. A Tag not listed here is not written but
                    // is still marked as not editing, and this loop does not consult IsLoadData.
                    if ((int)fpSpread1.Sheets[i].Tag == 913) { SaveSheet1_Zcfzb(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 911) { SaveSheet2_Lrb(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 912) { SaveSheet3_Xjllb(fpSpread1.Sheets[i]); }

                    if ((int)fpSpread1.Sheets[i].Tag == 991) { SaveSheet1_Chpl(fpSpread1.Sheets[i]); }//产成品类
                    if ((int)fpSpread1.Sheets[i].Tag == 992) { SaveSheet2_Dqtzpl(fpSpread1.Sheets[i]); }//短期投资类
                    if ((int)fpSpread1.Sheets[i].Tag == 993) { SaveSheet3_Gdzcpl(fpSpread1.Sheets[i]); }//固定资产类
                    if ((int)fpSpread1.Sheets[i].Tag == 994) { SaveSheet4_Lrfpb(fpSpread1.Sheets[i]); }//利润分配表
                    if ((int)fpSpread1.Sheets[i].Tag == 995) { SaveSheet5_Yfzgxcmxb(fpSpread1.Sheets[i]); }//应付职工薪酬
                    if ((int)fpSpread1.Sheets[i].Tag == 996) { SaveSheet6_Yjsfmxb(fpSpread1.Sheets[i]); }//应交税费
                    if ((int)fpSpread1.Sheets[i].Tag == 997) { SaveSheet7_Yszkazljgpl(fpSpread1.Sheets[i]); }//应收账款坏账准备类
                    // Clears the editing flag in pubXMLFileLst for this sheet's Tag after its save
                    // call has returned.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                #endregion
                thispro.Close();
                // Brings this form back to the front after the progress form closes, before the
                // success message.
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception e)
            {
                // Any exception from activation, checking or saving ends here: progress is closed,
                // the error is logged and a generic message is shown. Sheets already passed to
                // their save method are not rolled back here.
                thispro.Close();
                Pelbevio.eTax.Common.Utility.Log.Error(e);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after success or a caught error, but not after a failed check, which returns
            // early.
            Pelbevio.eTax.Common.Public.PublicInfo siPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            siPublicInfo.AddOprLog("财务报表-小企业-全部保存数据");
        }
        #endregion

        #region Sheet1_Save_Zcfzb
        /// <summary>
        /// Sheet1-资产负债表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1_Zcfzb(SheetView sheet)
        {
            #region 读取数据
            // pzl is the sheet Tag, used only to read the formula-check flag from pubXMLFileLst.
            int pzl = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strDate = null;
            // Unlike the loaders, the period here depends only on CW_YJNBZ; there is no QYDM 23
            // year override.
            switch (cw_yjnbz)
            {
                case 1://月
                    strDate = OD_SB_Date.MonthString;
                    break;
                case 2://季
                    strDate = OD_SB_Date.SeasonString;
                    break;
                case 3://年
                    strDate = OD_SB_Date.YearString;
                    break;
                default://月
                    strDate = OD_SB_Date.MonthString;
                    break;
            }
            OD_BB_BSY _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, strDate);
            // With no header yet for 913 and this period, one is added and then read back, so
            // _bbbsy carries the BXH that the detail rows need.
            if (_bbbsy == null)
            {
                OD_BB_BSY _bbsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 913,
                    SSSQ = strDate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pzl)
                };
                BLLInstance.CreateOD_BB_BSY().Add(_bbsy);
                _bbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, strDate);
            }
            if (_bbbsy != null)
            {
                // The formula flag is written and the header updated on every save, including for
                // a header that was just created.
                _bbbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pzl);
                BLLInstance.CreateOD_BB_BSY().Update(_bbbsy);

                List<OD_CW_XQY_Zcfzb> items = new List<OD_CW_XQY_Zcfzb>();
                //资产
                for (int i = 6; i <= 36; i++)
                {
                    // Left half, rows 6 to 36: columns 1, 2 and 3 supply LC, QMYE and NCYE for
                    // each item.
                    OD_CW_XQY_Zcfzb _item = new OD_CW_XQY_Zcfzb();
                    _item = new OD_CW_XQY_Zcfzb
                    {
                        BXH = _bbbsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // A row whose LC converts to 0 is not stored.
                    if (_item.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    items.Add(_item);
                }
                //负债和所有者权益或股东权益
                for (int i = 6; i <= 36; i++)
                {
                    // Right half, same rows 6 to 36: columns 5, 6 and 7 supply LC, QMYE and NCYE,
                    // appended after the left-half rows in the same list.
                    OD_CW_XQY_Zcfzb _item = new OD_CW_XQY_Zcfzb();
                    _item = new OD_CW_XQY_Zcfzb
                    {
                        BXH = _bbbsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (_item.LC == 0)
                    {
                        continue;
                    }fpSpread1.StopCellEditing();
                    items.Add(_item);
                }
                // Both halves go to DeleteAddTran together under the header's BXH in a single
                // call.
                BLLInstance.CreateOD_CW_XQY_Zcfzb().DeleteAddTran(_bbbsy.BXH, items);
            }
            #endregion
            // Logged whenever the method finishes without an exception, whether or not a header
            // was found.
            Pelbevio.eTax.Common.Public.PublicInfo siPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            siPublicInfo.AddOprLog("财务报表-小企业-资产负债表-保存数据");
        }
        #endregion
        #endregion
        #endregion
    }
}
