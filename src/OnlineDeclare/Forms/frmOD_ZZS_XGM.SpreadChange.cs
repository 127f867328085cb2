/*
 * Recomputes dependent cells of the declaration workbook whenever a cell changes, dispatching on
 * the active sheet's integer Tag (120, 121, 123, 130 or 132). Many derived values update only
 * while the tsbFormula toolbar button is checked, but the validations and the row 15/16 limit run
 * regardless. Values are read from cell text through OD_DataConvert.GetDecimalFromCellText and
 * written back as text. Each step therefore reads the cells that earlier steps in the same call
 * already rewrote. A null ChangeEventArgs skips the edit-specific branches, but sheet-wide work
 * (cumulative columns, formula caching, Cumulative_OD_ZZ_Com_Fjsfb) still runs, using shared state
 * such as isLoadJCSJ, pubXMLFileLst and PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using FarPoint;
using FarPoint.Win.Spread;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报表小规模纳税人增值税纳税申报表附列资料
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Cells are addressed as zero-based [row, column]. Columns 4 and 5 are usually computed
        /// side by side with matching rules, so a change to one column's rule normally needs the
        /// same change in the other.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // The (int) unboxing requires every sheet's Tag to hold a boxed int; a null Tag or one
            // of another type throws here before any branch runs.
            if ((int)fpSpread1.ActiveSheet.Tag == 120) //增值税及附加税费缴费表 
            {
                #region 110 增值税及附加税费缴费表

                // Everything in this block is skipped when formula mode is off, so rows 21 to 27
                // then keep whatever was typed.
                if (tsbFormula.Checked)
                {
                    if (e != null)
                    {
                        // These four inputs come from rows 6, 9 and 12, which nothing below
                        // writes, so the row 21 references use the values as they stood when the
                        // event fired.
                        decimal j4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 4].Text.Trim());  //增值税  本年累计入库退库 税务机关代开金额
                        decimal j5 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 5].Text.Trim());  //增值税  本年累计自行缴纳 税务机关代开金额
                        decimal f5 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 5].Text.Trim());  //增值税  本年累计自行缴纳 税控器具退税额
                        decimal v4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[12, 4].Text.Trim());  //文化事业建设费  本年累计入库退库 税务机关代开
                        // Any edit in rows 15 to 17 recomputes row 24 from row 14 of the same
                        // column; for example, row 14 = 2000 gives row 24 = 60.00.
                        if ((e.Row == 15 || e.Row == 16 || e.Row == 17) && (e.Column == 4 || e.Column == 5))
                        {
                            decimal i4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[14, e.Column].Text.Trim()); //合计
                            // AwayFromZero rounds 0.125 to 0.13, where the default banker's
                            // rounding would give 0.12. The same mode is used for every amount in
                            // this method.
                            decimal k4 = Math.Round(i4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            fpSpread1.ActiveSheet.Cells[24, e.Column].Text = k4.ToString();
                        }
                        // Row 25 is 3% of row 15, recomputed only for the column that was edited.
                        if ((e.Row == 15) && (e.Column == 4 || e.Column == 5))
                        {
                            decimal l4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text.Trim());
                            decimal n4 = Math.Round(l4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            fpSpread1.ActiveSheet.Cells[25, e.Column].Text = n4.ToString(); //建设费
                        }
                        // Row 26 is 3% of row 16 in the edited column; for example, 1500 gives
                        // 45.00.
                        if ((e.Row == 16) && (e.Column == 4 || e.Column == 5))
                        {
                            decimal m4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text.Trim());
                            fpSpread1.ActiveSheet.Cells[26, e.Column].Text = Math.Round(m4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero).ToString();
                        }

                        // While isLoadJCSJ is set, row 26 is refreshed in both columns on every
                        // edit, not only on a row 16 edit, so loaded figures flow through without
                        // touching row 16.
                        if (isLoadJCSJ)
                        {
                            for (int i = 4; i <= 5; i++)
                            {
                                decimal m4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[16, i].Text.Trim());
                                fpSpread1.ActiveSheet.Cells[26, i].Text = Math.Round(m4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero).ToString();
                            }
                        }
                        // When either source in column 4 changes, [21,4] = round(3% of row 6 + 3%
                        // of row 12). For example, j4 = 20000 and v4 = 5000 give 600 + 150 =
                        // 750.00.
                        if ((e.Row == 6 && e.Column == 4) || ((e.Row == 12 && e.Column == 4)))
                        {
                            decimal t4 = Math.Round(j4 * Convert.ToDecimal(0.03) + v4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            fpSpread1.ActiveSheet.Cells[21, 4].Text = t4.ToString();
                        }
                        // Column 5 weights row 9 at 5% instead of 3%. For example, j5 = 10000 and
                        // f5 = 2000 give 300 + 100 = 400.00.
                        if ((e.Row == 6 && e.Column == 5) || ((e.Row == 9 && e.Column == 5)))
                        {
                            decimal x4 = Math.Round(j5 * Convert.ToDecimal(0.03) + f5 * Convert.ToDecimal(0.05), 2, MidpointRounding.AwayFromZero);
                            fpSpread1.ActiveSheet.Cells[21, 5].Text = x4.ToString();
                        }

                        // A manual value in row 21 column 4 is kept only if it lies within 100 of
                        // 3% of (row 6 + row 12), the same reference as the formula above. For
                        // example, j4 = 10000 and v4 = 0 give a reference of 300: an entry of 380
                        // stays, and 450 is replaced by 300.00.
                        if (e.Row == 21 && e.Column == 4)
                        {
                            decimal t4 = Math.Round(j4 * Convert.ToDecimal(0.03) + v4 * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            decimal p4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text.Trim());
                            if (Math.Abs(p4 - t4) > 100)
                            {
                                fpSpread1.ActiveSheet.Cells[21, 4].Text = t4.ToString();
                            }
                        }
                        // Column 5 uses the same tolerance of 100 against its 3%/5% reference.
                        // With j5 = 10000 and f5 = 2000 the reference is 400.00, so an entry of
                        // 460 stays and 520 is reset to 400.00.
                        if (e.Row == 21 && e.Column == 5)
                        {
                            decimal x4 = Math.Round(j5 * Convert.ToDecimal(0.03) + f5 * Convert.ToDecimal(0.05), 2, MidpointRounding.AwayFromZero);
                            decimal r4 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text.Trim());
                            if (Math.Abs(r4 - x4) > 100)
                            {
                                fpSpread1.ActiveSheet.Cells[21, 5].Text = x4.ToString();
                            }
                        }

                    }
                    // Rows 20 to 23 of both columns are read once here, after row 21 may have been
                    // rewritten above. The zeroing below writes cells without rereading them, so
                    // each column's outcome depends only on these snapshots.
                    if ((e != null) && e.Column < 6)//27行加减记录
                    {
                        string month = OD_SB_Date.MonthString;
                        decimal G20bjhj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 4].Text.Trim());
                        decimal G21dbqsj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 4].Text.Trim());
                        decimal G22bslj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 4].Text.Trim());
                        decimal G23ysdk = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[23, 4].Text.Trim());
                        decimal H20bjhj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 5].Text.Trim());
                        decimal H21dbqsj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 5].Text.Trim());
                        decimal H22bslj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 5].Text.Trim());
                        decimal H23ysdk = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[23, 5].Text.Trim());

                        // A ZZ_XGMLX of 20 applies the 100000 threshold and 30 applies 300000. Any
                        // other value leaves row 27 untouched.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                        {
                            month = OD_SB_Date.MonthString;
                            // When row 21 ≥ row 22, row 27 = row 21 − row 23. Otherwise row 27 =
                            // row 22 − row 23 if row 20 exceeds the threshold, else rows 21, 22,
                            // 23 and 27 of that column become 0.00. Example: rows 21/22/23 =
                            // 500/800/100 with row 20 = 150000 give 700; with row 20 = 80000 all
                            // four become 0.00.
                            if (G21dbqsj >= G22bslj)
                            {
                                fpSpread1.ActiveSheet.Cells[27, 4].Text = (G21dbqsj - G23ysdk).ToString(); //本期发生额
                            }
                            else
                            {
                                // The comparison is strict, so row 20 exactly equal to 100000
                                // takes the zeroing branch.
                                if (G20bjhj > 100000)
                                {
                                    fpSpread1.ActiveSheet.Cells[27, 4].Text = (G22bslj - G23ysdk).ToString();//本期发生额
                                }
                                else
                                {
                                    // Zeroing rows 21 to 23 also discards any manual entries in
                                    // those cells for this column.
                                    fpSpread1.ActiveSheet.Cells[21, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[22, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[27, 4].Text = "0.00";
                                }
                            }
                            // Column 5 follows the same rule independently, using only its own
                            // rows 20 to 23.
                            if (H21dbqsj >= H22bslj)
                            {
                                fpSpread1.ActiveSheet.Cells[27, 5].Text = (H21dbqsj - H23ysdk).ToString(); //本期发生额
                            }
                            else
                            {
                                if (H20bjhj > 100000)
                                {
                                    fpSpread1.ActiveSheet.Cells[27, 5].Text = (H22bslj - H23ysdk).ToString();//本期发生额
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[21, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[22, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[23, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[27, 5].Text = "0.00";
                                }
                            }
                        }
                        // This is the same rule with a 300000 threshold; only the threshold and
                        // the month string differ from the branch above.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        {
                            month = OD_SB_Date.SeasonString;
                            if (G21dbqsj >= G22bslj)
                            {
                                fpSpread1.ActiveSheet.Cells[27, 4].Text = (G21dbqsj - G23ysdk).ToString(); //累计发生额
                            }
                            else
                            {
                                if (G20bjhj > 300000)
                                {
                                    fpSpread1.ActiveSheet.Cells[27, 4].Text = (G22bslj - G23ysdk).ToString();//累计发生额
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[21, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[22, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[27, 4].Text = "0.00";
                                }
                            }
                            if (H21dbqsj >= H22bslj)
                            {
                                fpSpread1.ActiveSheet.Cells[27, 5].Text = (H21dbqsj - H23ysdk).ToString(); //累计发生额
                            }
                            else
                            {
                                if (H20bjhj > 300000)
                                {
                                    fpSpread1.ActiveSheet.Cells[27, 5].Text = (H22bslj - H23ysdk).ToString();//累计发生额
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[21, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[22, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[23, 5].Text = "0.00";
                                    fpSpread1.ActiveSheet.Cells[27, 5].Text = "0.00";
                                }
                            }
                        }
                    }
                }
                // Runs whether or not formula mode is on, so the 100000 cap on rows 15 and 16 is
                // enforced even for manual entry.
                if ((e != null) && e.Column < 6)//27行加减记录
                {
                    string month = OD_SB_Date.MonthString;
                    decimal G15sqdkje = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[14, 4].Text.Trim());
                    decimal A15sgjd = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 4].Text.Trim());
                    decimal B15ylqd = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[16, 4].Text.Trim());
                    decimal G20bjhj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 4].Text.Trim());
                    decimal G21dbqsj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 4].Text.Trim());
                    decimal G22bslj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 4].Text.Trim());
                    decimal G23ysdk = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[23, 4].Text.Trim());

                    decimal H14dkje = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[14, 5].Text.Trim());
                    decimal A15hgje = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 5].Text.Trim());
                    decimal B15ylje = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[16, 5].Text.Trim());
                    decimal H20bjhj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 5].Text.Trim());
                    decimal H21dbqsj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 5].Text.Trim());
                    decimal H22bslj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 5].Text.Trim());
                    decimal H23ysdk = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[23, 5].Text.Trim());

                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        month = OD_SB_Date.MonthString;
                        // The test adds both columns within each row separately. Row 15 holding
                        // 60000 and 50000 gives 110000 and clears all four cells. Column 4 holding
                        // 60000 in both row 15 and row 16 stays, because each row's two-column sum
                        // is only 60000.
                        if ((A15sgjd + A15hgje > 100000) || (B15ylqd + B15ylje > 100000))
                        {
                            MessageEx.ShowInfoMsg("本栏次数据不包括“本期发生的销售不动产销售额”；适用增值税差额征收政策的纳税人，请填写差额后的销售额；如果考虑以上因素后，本期销售额小于等于（月度10万，季度30万）的，可填报本栏次。");
                            // All four cells are zeroed, including any row or column that was
                            // itself within the limit.
                            fpSpread1.ActiveSheet.Cells[15, 4].Text = "0.00";
                            fpSpread1.ActiveSheet.Cells[16, 4].Text = "0.00";
                            fpSpread1.ActiveSheet.Cells[15, 5].Text = "0.00";
                            fpSpread1.ActiveSheet.Cells[16, 5].Text = "0.00";
                            // the lines computed from the cleared ones follow, as after the user's own edit
                            FollowClearedExemptSales();
                        }
                    }
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        month = OD_SB_Date.SeasonString;
                    }
                }
                // While formula mode is on, cumulative columns 6 and 7 are rebuilt from columns 4
                // and 5 on every change, even when e is null. An exception from the lookups or the
                // indexing is caught below, and cells already written stay as they are.
                if (tsbFormula.Checked)
                {
                    try
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 120)//增值税及附加缴费表
                        {
                            if (tsbFormula.Checked)
                            {
                                string sqnyl = GetSqL();
                                string sqn = GetSq();

                                // bqn is looked up by GetSqL() and sqns by GetSq(), both for the
                                // taxpayer in PublicInfo.Sys_Comp.NSRSBH and table 120. The
                                // branches below treat a null result as having no stored amounts
                                // to add.
                                OD_BB_BSY bqn = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqL());
                                OD_BB_BSY sqns = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSq());
                                // IsNianchu chooses the stored record. "Y" uses sqns and backs out
                                // that record's own-period amount; any other value, including null
                                // or empty, uses bqn.
                                string isNManage = new OD_SB_Config().GetValue(EnumOD_SB_Config.IsNianchu);
                                if ((isNManage != null) && (!string.IsNullOrEmpty(isNManage)))
                                {
                                    if (isNManage == "Y")
                                    {
                                        // With "Y" and no sqns record, columns 6 and 7 are left
                                        // untouched.
                                        if (sqns == null)
                                        {
                                        }
                                        else if (sqns != null)
                                        {
                                            // The list is indexed by row − 6, so sheet rows 6 to
                                            // 27 need at least 22 entries. The Count check only
                                            // rules out an empty list; a shorter list throws and
                                            // lands in the catch block.
                                            List<OD_ZZ_XGM_ZB> bqsl = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + sqns.BXH);
                                            if (bqsl.Count > 0)
                                            {
                                                for (int i = 6; i <= 27; i++)
                                                {
                                                    // Cells whose text contains "--" are never
                                                    // overwritten by any of the cumulative loops.
                                                    if (!fpSpread1.ActiveSheet.Cells[i, 6].Text.Contains("--"))
                                                    {
                                                        // Cumulative = this period + stored cumulative −
                                                        // stored period, for example 1000 + 5000 − 800 =
                                                        // 5200. This way the stored record's period amount
                                                        // is replaced by the current one rather than added
                                                        // to it.
                                                        fpSpread1.ActiveSheet.Cells[i, 6].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 4].Text) + bqsl[i - 6].LJYSHW - bqsl[i - 6].BQYSHW).ToString();
                                                    }
                                                    if (!fpSpread1.ActiveSheet.Cells[i, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[i, 7].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) + bqsl[i - 6].LJYSFW - bqsl[i - 6].BQYSFW).ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Rows 6 to 29 are covered when there is no record, which
                                        // is two more rows than the list-based loops reach.
                                        if (bqn == null)
                                        {
                                            //当年所填的本年累计自动＝本期发生额
                                            for (int i = 6; i <= 29; i++)
                                            {
                                                // Without a stored record, the period columns are
                                                // copied straight across, so the cumulative equals
                                                // the current period amount.
                                                if (!fpSpread1.ActiveSheet.Cells[i, 6].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, 6].Text = fpSpread1.ActiveSheet.Cells[i, 4].Text;
                                                }
                                                if (!fpSpread1.ActiveSheet.Cells[i, 7].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, 7].Text = fpSpread1.ActiveSheet.Cells[i, 5].Text;
                                                }
                                            }
                                        }
                                        else if (bqn != null)
                                        {
                                            List<OD_ZZ_XGM_ZB> bqsl = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bqn.BXH);
                                            if (bqsl.Count > 0)
                                            {
                                                for (int i = 6; i <= 27; i++)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[i, 6].Text.Contains("--"))
                                                    {
                                                        // Here the stored cumulative is simply added, for
                                                        // example 1000 + 5000 = 6000.
                                                        fpSpread1.ActiveSheet.Cells[i, 6].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 4].Text) + bqsl[i - 6].LJYSHW).ToString();
                                                    }
                                                    if (!fpSpread1.ActiveSheet.Cells[i, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[i, 7].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) + bqsl[i - 6].LJYSFW).ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With IsNianchu null or empty, the handling is identical to
                                    // the non-"Y" branch above.
                                    if (bqn == null)
                                    {
                                        //当年所填的本年累计自动＝本期发生额
                                        for (int i = 6; i <= 29; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 6].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, 6].Text = fpSpread1.ActiveSheet.Cells[i, 4].Text;
                                            }
                                            if (!fpSpread1.ActiveSheet.Cells[i, 7].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, 7].Text = fpSpread1.ActiveSheet.Cells[i, 5].Text;
                                            }
                                        }
                                    }
                                    else if (bqn != null)
                                    {
                                        List<OD_ZZ_XGM_ZB> bqsl = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bqn.BXH);
                                        if (bqsl.Count > 0)
                                        {
                                            for (int i = 6; i <= 27; i++)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[i, 6].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, 6].Text = (OD_DataConvert.GetDecimalFromCellText(
                                                      fpSpread1.ActiveSheet.Cells[i, 4].Text) + bqsl[i - 6].LJYSHW).ToString();
                                                }
                                                if (!fpSpread1.ActiveSheet.Cells[i, 7].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, 7].Text = (OD_DataConvert.GetDecimalFromCellText(
                                                        fpSpread1.ActiveSheet.Cells[i, 5].Text) + bqsl[i - 6].LJYSFW).ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    catch (Exception oEx)
                    {
                        // Errors are logged and shown as a warning instead of being rethrown, so
                        // no exception from this block leaves the Change event.
                        Log.Error(oEx);
                        MessageEx.ShowWarnMsg("小规模主表本年数据累加错误。\r\n" + oEx.Message);
                    }
                }
                #endregion
            }

            // Tag 121 only checks relationships between cells and shows messages. It writes no
            // cells and returns after the first failed check.
            if ((int)fpSpread1.ActiveSheet.Tag == 121)//增值税减免税申报明细表
            {
                #region 120 增值税减免税申报明细表
                // While [6,2] can take focus, every change checks that [6,2] ≤ [6,0] + [6,1]. For
                // example, 50 against 30 + 10 fails, shows the message and ends the handler.
                if (fpSpread1.ActiveSheet.Cells[6, 2].CanFocus)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 2].Text) <= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 0].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 1].Text))
                    {
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("第三项数据应小于等于第一项与第二项之和");
                        return;
                    }
                }

                // Only an edit of [10,0] triggers the second check, which requires [10,0] ≥ [6,2].
                // It is reached only if the first check passed or was skipped.
                if ((e != null) && (e.Column == 0) && (e.Row == 10))
                {
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 0].Text) >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[6, 2].Text))
                    {
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("第五项数据应大于等于第三项数据");
                        return;
                    }
                }
                #endregion
            }

            // Tag 123 keeps its total formulas in step with a sheet whose row count can vary. They
            // are rebuilt only for edits in rows after 11.
            if ((int)fpSpread1.ActiveSheet.Tag == 123)//本期是否适用小型微利企业“六税两费”减免政策
            {
                #region   本期是否适用小型微利企业“六税两费”减免政策  jmmxb
                if (e != null && e.Row > 11)
                {
                    // The returned row serves two purposes: it is the last A1 row of the upper
                    // sums, and it anchors the lower subtotal row at start + 3.
                    int start = GetJmmxbRg2RowStart((FarPoint.Win.Spread.SheetView)(fpSpread1.ActiveSheet));
                    // The upper sums are rebuilt only when start is greater than 8; otherwise they
                    // stay as they were.
                    if (start > 8)
                    {
                        // Formulas use one-based A1 addresses while Cells uses zero-based indexes,
                        // so D8 is Cells[7, 3]. With start = 12, row 6 columns 3 to 7 get
                        // SUM(D8:D12) through SUM(H8:H12), covering indexes 7 to 11. Each Note
                        // mirrors its formula text.
                        fpSpread1.ActiveSheet.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, start);
                        fpSpread1.ActiveSheet.Cells[6, 3].Note = fpSpread1.ActiveSheet.Cells[6, 3].Formula;
                        fpSpread1.ActiveSheet.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, start);
                        fpSpread1.ActiveSheet.Cells[6, 4].Note = fpSpread1.ActiveSheet.Cells[6, 4].Formula;
                        fpSpread1.ActiveSheet.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, start);
                        fpSpread1.ActiveSheet.Cells[6, 5].Note = fpSpread1.ActiveSheet.Cells[6, 5].Formula;
                        fpSpread1.ActiveSheet.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, start);
                        fpSpread1.ActiveSheet.Cells[6, 6].Note = fpSpread1.ActiveSheet.Cells[6, 6].Formula;
                        fpSpread1.ActiveSheet.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, start);
                        fpSpread1.ActiveSheet.Cells[6, 7].Note = fpSpread1.ActiveSheet.Cells[6, 7].Formula;
                    }
                    // The subtotal's E to H formulas sum from A1 row start + 5 (index start + 4)
                    // to the last row. With start = 12 and 20 rows, that is SUM(E17:E20).
                    if (fpSpread1.ActiveSheet.RowCount >= 15)
                    {
                        fpSpread1.ActiveSheet.Cells[start + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", start + 5, fpSpread1.ActiveSheet.Rows.Count);
                        fpSpread1.ActiveSheet.Cells[start + 3, 4].Note = fpSpread1.ActiveSheet.Cells[start + 3, 4].Formula;
                        fpSpread1.ActiveSheet.Cells[start + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", start + 5, fpSpread1.ActiveSheet.Rows.Count);
                        fpSpread1.ActiveSheet.Cells[start + 3, 5].Note = fpSpread1.ActiveSheet.Cells[start + 3, 5].Formula;
                        fpSpread1.ActiveSheet.Cells[start + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", start + 5, fpSpread1.ActiveSheet.Rows.Count);
                        fpSpread1.ActiveSheet.Cells[start + 3, 6].Note = fpSpread1.ActiveSheet.Cells[start + 3, 6].Formula;
                        fpSpread1.ActiveSheet.Cells[start + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", start + 5, fpSpread1.ActiveSheet.Rows.Count);
                        fpSpread1.ActiveSheet.Cells[start + 3, 7].Note = fpSpread1.ActiveSheet.Cells[start + 3, 7].Formula;
                        //底行D列
                        decimal totalsum1 = 0;
                        // Column D of the subtotal is set in code rather than by formula: the sum
                        // of column D from index start + 4 to the end, minus the value at index
                        // start + 5. Example with start = 12 and 20 rows: D values 10, 20, 30, 40
                        // at indexes 16 to 19 give 100 − 20 = 80.
                        for (int i = start + 4; i < fpSpread1.ActiveSheet.RowCount; i++)//第一项子计
                        {
                            decimal calc = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 3].Text);
                            totalsum1 += calc;
                        }
                        decimal totalsum2 = totalsum1 + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text);
                        decimal totalsum3 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[start + 5, 3].Text);
                        decimal totalsum = totalsum1 - totalsum3;
                        fpSpread1.ActiveSheet.Cells[start + 3, 3].Text = totalsum.ToString();
                    }
                    // Formulas are re-cached only in formula mode, and only for the pubXMLFileLst
                    // entries whose BDH equals this sheet's Tag.
                    if (e != null)
                    {
                        if (tsbFormula.Checked)
                        {
                            //附表的公式
                            foreach (OD_XMLFileInfoEx odXMLFileInfoEx in pubXMLFileLst)
                            {
                                OD_XMLFileInfoEx dgv = odXMLFileInfoEx;
                                if (dgv.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag && tsbFormula.Checked)
                                {
                                    FpSOperater.CacheFPSFormula((FarPoint.Win.Spread.SheetView)fpSpread1.ActiveSheet, dgv);
                                }
                            }
                        }
                    }
                }
                #endregion
            }

            // Tag 130 warns about one flag cell, then reruns Cumulative_OD_ZZ_Com_Fjsfb on every
            // change, including when e is null.
            if ((int)fpSpread1.ActiveSheet.Tag == 130) // 增值税小规模纳税人减免情况统计表 
            {
                #region 增值税小规模纳税人减免情况统计表
                if (e != null)
                {
                    // The flag cell is column 9 of the row six above the end, so its position
                    // moves with RowCount.
                    if (e.Row == fpSpread1.ActiveSheet.RowCount - 6 && e.Column == 9)
                    {
                        var value = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 9].Value;
                        if (value != null)
                        {
                            // A null Value is skipped above, but a Value that cannot be converted
                            // to an integer, such as non-numeric text, makes Convert.ToInt32
                            // throw.
                            if (Convert.ToInt32(value) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                }

                Cumulative_OD_ZZ_Com_Fjsfb();
                #endregion
            }

            // Tag 132 first caches this sheet's formulas. On an edit it then resets each row's
            // rate, recomputes the derived amounts and, for most columns, the total row. Data rows
            // run from index 4 to RowCount − 2, and the last row holds the totals.
            if ((int)fpSpread1.ActiveSheet.Tag == 132) // 附加税费申报表 
            {
                #region 附加税费申报表
                // Unlike under Tag 123, caching here runs even when e is null, as long as formula
                // mode is on.
                foreach (OD_XMLFileInfoEx odXMLFileInfoEx in pubXMLFileLst)
                {
                    OD_XMLFileInfoEx dgv = odXMLFileInfoEx;
                    if (dgv.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag && tsbFormula.Checked)
                    {
                        FpSOperater.CacheFPSFormula((FarPoint.Win.Spread.SheetView)fpSpread1.ActiveSheet, dgv);
                    }
                }
                // Column 14 is rewritten on every edit, so any rate typed there is replaced. Rows
                // whose column 0 contains one of the three names get 0.50, and every other row
                // gets 0.0.
                if (e != null)
                {
                    //计税依据 和费（税）率
                    for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        string zsxmdm = fpSpread1.ActiveSheet.Cells[i, 0].Text.Trim();
                        if (zsxmdm.Contains("地方教育附加") || (zsxmdm.Contains("城市维护建设税") || zsxmdm.Contains("教育费附加")))
                        {
                            fpSpread1.ActiveSheet.Cells[i, 14].Text = "0.50";//费（税）率
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[i, 14].Text = "0.0";//费（税）率
                        }
                    }
                }
                if (e != null)
                {
                    //本期费（税）额
                    for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        string zsxmdm = fpSpread1.ActiveSheet.Cells[i, 0].Text.Trim();
                        // Rows whose column 0 contains "10106" keep their column 9 as it is. Every
                        // other row gets column 9 = round(column 7 × column 8, 2).
                        if (!zsxmdm.Contains("10106"))
                        {
                            decimal j = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text); //减免税前附计税依据合计 
                            decimal k = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);////税率合计 

                            // For example, column 7 = 1000 and column 8 = 0.07 give 70.00.
                            decimal l = Math.Round(j * k, 2, MidpointRounding.AwayFromZero);//本期已缴税（费）
                            fpSpread1.ActiveSheet.Cells[i, 9].Text = l.ToString();
                        }
                        // Column 15 is then column 9 × column 14, rounded the same way; continuing
                        // the example, 70.00 × 0.50 = 35.00. Because column 9 is written first,
                        // column 15 uses the value just computed.
                        decimal jsyj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text);
                        decimal sfl = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 14].Text);
                        decimal bqfjse = Math.Round(jsyj * sfl, 2, MidpointRounding.AwayFromZero);

                        fpSpread1.ActiveSheet.Cells[i, 15].Text = bqfjse.ToString();
                    }
                }
                if (e != null && tsbFormula.Checked)
                {
                    // The total row is refreshed for edits in column 3 onward, except in columns
                    // 5, 6 and 11.
                    if (e.Column >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1
                        && e.Column != 5 && e.Column != 6 && e.Column != 11)
                    {
                        decimal fajmse = 0;
                        decimal shuie = 0;
                        decimal jiashuie = 0;
                        decimal jsyj = 0;
                        decimal fjqkzsmzc = 0;
                        decimal jmse = 0;
                        decimal sfl = 0;
                        decimal bqfjmse = 0;
                        decimal bqfjse = 0;
                        decimal xyse = 0;

                        //计算合计
                        for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                        {
                            // Ten columns are summed over the data rows: 3, 4, 7, 9, 10, 12, 14,
                            // 15, 16 and 17. Column 14, the rate, is summed like the others, and
                            // each total goes to the same column index in the last row.
                            fajmse += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 3].Text);//非增值税（费）列表
                            shuie += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 4].Text);//本期增值税（费）税额
                            jsyj += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text); //减免税前附计税依据合计 
                            bqfjmse += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text);//本期已缴税（费）
                            jiashuie += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text);//附加税费
                            jmse += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text);//减免税额
                            bqfjse += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 14].Text);//费（税）率
                            xyse += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 15].Text);//应缴税（费）额
                            sfl += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 16].Text);//实缴税（费）额
                            fjqkzsmzc += OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 17].Text);//非增值税（费）列表
                        }
                        // These totals are written after the per-row loops, so they include the
                        // rates and amounts recomputed earlier in this same call.
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = fajmse.ToString();//调整后的计税（费）依据本期数
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = shuie.ToString();//本期增值税（费）税额
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text = jsyj.ToString(); //减免税前附计税依据合计 
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text = bqfjmse.ToString() ;//本期已缴税（费）
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Text = jiashuie.ToString();//附加税费
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Text = jmse.ToString();//减免税额
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Text = bqfjse.ToString();//费（税）率
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Text = xyse.ToString();//应缴税（费）额
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Text = sfl.ToString();//实缴税（费）额
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 17].Text = fjqkzsmzc.ToString();//非增值税（费）列表

                    }
                }
                #endregion
            }

        }
    }
}
