/*
 * Recalculates and locks cells of a multi-sheet declaration spreadsheet. fpSpread1_Change reads
 * the active sheet's integer Tag and runs that tag's formulas, identifier checks or lock rules;
 * AddFormula runs between them while tsbFormula is checked. changeEventTrigger and
 * AddlineandDeleteLineJisuan re-enter that handler with a built ChangeEventArgs, so other code can
 * force a recalculation of a given cell. Several blocks look up report header records through
 * BLLFactory by taxpayer number, table number and period. GetBsy creates such a header when none
 * exists. The smaller helpers fill the report list grid, toggle full screen, compare dates, take a
 * rounded minimum and test an industry code range.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 所得税月（季）预缴纳税申报(A类)
    /// </summary>
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 单元格值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Every branch below casts the active sheet's Tag to int, so each sheet shown must
            // carry an int Tag; a null or non-int Tag throws at the first cast.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // For tag 510 the handler updates the flag cell (39,3) and row 25 column 3, then fills
            // column 4 either from column 3 or from saved cumulative amounts.
            if ((int)sv.Tag == 510)
            {
                // This block only ever writes "否". A value at or under 500000 in row 14 or row 25
                // leaves cell (39,3) as it was.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text) > 500000)
                {
                    sv.Cells[39, 3].Text = "否";
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 4].Text) > 500000)
                {
                    sv.Cells[39, 3].Text = "否";
                }
                // 减免税之前需要除以省级分成比例  

                sv.Cells[25, 3].Text = (OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text) / pubDivde).ToString("0.00");
                //147条中所属各期内抵减的分支机构已预缴企业所得税税额 赋值，根据月表350行的“本年累计实际申报表金额”赋值

                if ((int)sv.Tag == 510 )
                {
                    // The header stored for table 510 in period pubSQP decides the path. With no
                    // saved header, column 3 is copied into column 4. With a header, the saved
                    // LJJE amounts are added on top of column 3.
                    string strSQ = pubSQP;
                    OD_BB_BSY bsyTemp = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, strSQ);
                    List<OD_SD_YJ_ZB_CZZS> lstT = null;
                    

                    if (bsyTemp == null)
                    {
                        #region 从单元格的上一格(第四列到第三列)拷贝数据
                        // Rows 7 to 38 are scanned. Only the column 4 cells are written, and only
                        // when they don't show "--" and their row is not listed in the switch. For
                        // example, row 13 copies its column 3 text into column 4, while row 14
                        // keeps its own value.
                        for (int i = 7; i <= 38; i++)
                        {
                            for (int j = 3; j <= 4; j++)
                            {
                                if (j == 4 && !sv.Cells[i, j].Text.Contains("--"))
                                {
                                    switch (i)
                                    {
                                        case 11:
                                        case 12:
                                        case 14:
                                        case 15:
                                        case 16:
                                        case 17:
                                        case 18:
                                        case 20:
                                        case 22:
                                        case 23:
                                        case 24:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 32:
                                        case 37:
                                        case 38:
                                        case 39:
                                            break;
                                        default:
                                            sv.Cells[i, j].Text = sv.Cells[i, j - 1].Text;
                                            break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else if (bsyTemp != null)
                    {
                        // Detail rows are loaded by the header's BXH. A detail row's LC maps to
                        // sheet row LC + 5, so LC 2 writes row 7 and LC 31 writes row 36.
                        lstT = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsyTemp.BXH);
                        for (int i = 0; i < lstT.Count; i++)
                        {
                            // Only the LC values listed here are updated. For each one, column 4
                            // becomes column 3 plus the stored LJJE, unless column 4 shows "--".
                            // For example, 100 in column 3 and an LJJE of 250 give 350.
                            if (lstT[i].LC == 2 || lstT[i].LC == 3 || lstT[i].LC == 4 || lstT[i].LC == 5 || lstT[i].LC == 8 || lstT[i].LC == 14 || lstT[i].LC == 16 || lstT[i].LC == 20 || lstT[i].LC == 26 || lstT[i].LC == 28 || lstT[i].LC == 29 || lstT[i].LC == 30 || lstT[i].LC == 31)
                            {
                                if (!sv.Cells[lstT[i].LC + 5, 4].Text.Contains("--"))
                                {
                                    sv.Cells[lstT[i].LC + 5, 4].Text = (OD_DataConvert.GetDecimalFromCellText(sv.Cells[lstT[i].LC + 5, 3].Text) + OD_DataConvert.GetDecimalFromCellText(lstT[i].LJJE.ToString())).ToString();
                                }

                            }
                        }
                    }
                }
            }

            // Tag 5102 recomputes only the edited row. Edits in columns 1, 4 and 7 are ignored.
            if ((int)sv.Tag == 5102)
            {
                if (e != null)
                {
                    if (e.Column != 1 && e.Column != 4 && e.Column != 7)
                    {
                        // s5 and s6 (columns 12 and 17) are the totals from which the filled pair
                        // is subtracted. Example: column 12 = 1000, column 10 = 300, and columns
                        // 11 and 16 empty or zero give column 13 = 700 and column 14 = 0.00.
                        decimal s1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 10].Text);
                        decimal s2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 11].Text);
                        decimal s3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 15].Text);
                        decimal s4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 16].Text);
                        decimal s5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 12].Text);
                        decimal s6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 17].Text);

                        // The choice depends on which pair is filled in. If only columns 10 or 15
                        // hold amounts, columns 13 and 18 take the differences and 14 and 19 are
                        // zeroed. If only columns 11 or 16 hold amounts, columns 14 and 19 take
                        // the differences. When both pairs are filled, or neither is, nothing is
                        // written.
                        if ((s1 > 0 || s3 > 0) && s2 == 0 && s4 == 0)
                        {
                            sv.Cells[e.Row, 13].Text = (s5 - s1).ToString();
                            sv.Cells[e.Row, 18].Text = (s6 - s3).ToString();
                            sv.Cells[e.Row, 14].Text = "0.00";
                            sv.Cells[e.Row, 19].Text = "0.00";
                        }
                        else if ((s2 > 0 || s4 > 0) && s1 == 0 && s3 == 0)
                        {
                            sv.Cells[e.Row, 14].Text = (s5 - s2).ToString();
                            sv.Cells[e.Row, 19].Text = (s6 - s4).ToString();
                            sv.Cells[e.Row, 13].Text = "0.00";
                            sv.Cells[e.Row, 18].Text = "0.00";
                        }
                    }
                }
            }

            // This runs for every tag. It comes before the identifier checks below, so formula
            // results are already in place when a check returns early.
            if (tsbFormula.Checked)
            {
                AddFormula(sv);
            }


            if ((int)sv.Tag == 512)
            {
                if (e != null)
                {
                    // Column 0 is checked on data rows from 7 up to RowCount - 6. If the rule
                    // fails, the message is shown and the cell reopens for editing. The return
                    // then skips every later block of this handler, including the 516 and 520
                    // calculations.
                    if ((e.Row >= 7 && e.Row < sv.RowCount - 5) && e.Column == 0)
                    {
                        if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                        {
                            MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                            fpSpread1.StartCellEditing(null, false);
                            return;
                        }
                    }
                }
            }


            if ((int)sv.Tag == 511 || (int)sv.Tag == 513)
            {
                if (e != null)
                {
                    // Tags 511 and 513 check column 0 on every row. They also check column 1 on
                    // rows 7 to RowCount - 5 inclusive, which is one row further than the 512
                    // check goes.
                    if (e.Column == 0 || (e.Row >= 7 && e.Row <= sv.RowCount - 5 && e.Column == 1))
                    {
                        if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                        {
                            MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                            fpSpread1.StartCellEditing(null, false);
                            return;
                        }
                    }
                }
            }

            #region 所得税A类月季申报表计算与表间锁定

            if ((int)fpSpread1.ActiveSheet.Tag == 516)
            {
                // Any exception in this block, such as a non-numeric selection value or a failed
                // lookup, is logged, and the steps after it are skipped.
                try
                {
                    // Cell (3,1) holds a selection, where null or -1 means nothing is chosen. The
                    // values 0, 1 and 2 each call the unlock or lock helper with their own fixed
                    // ranges. Any chosen value resets cell (16,6) to 0.25.
                    if (e != null && e.Row == 3 && e.Column == 1)
                    {
                        object s1 = sv.Cells[3, 1].Value;
                        if (s1 != null && Convert.ToInt32(s1.ToString()) != -1)
                        {
                            if (Convert.ToInt32(s1.ToString()) == 0)
                            {
                                FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                                FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                                FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                            }
                            if (Convert.ToInt32(s1.ToString()) == 1)
                            {
                                FpSOperater.LockBlock(sv, 7, 11, 6, 6);
                                FpSOperater.LockBlock(sv, 20, 20, 6, 6);
                            }
                            if (Convert.ToInt32(s1.ToString()) == 2)
                            {
                                FpSOperater.LockBlock(sv, 7, 20, 6, 6);
                            }
                            sv.Cells[16, 6].Text = "0.25";
                        }
                    }
                    // For cell (4,1), only the value 2 changes the locks, through the four
                    // LockBlock calls. Values 0 and 1 only reset cell (16,6).
                    if (e != null && e.Row == 4 && e.Column == 1)
                    {
                        object s1 = sv.Cells[4, 1].Value;
                        if (s1 != null && Convert.ToInt32(s1.ToString()) != -1)
                        {
                            if (Convert.ToInt32(s1.ToString()) == 0)
                            {

                            }
                            if (Convert.ToInt32(s1.ToString()) == 1)
                            {

                            }
                            if (Convert.ToInt32(s1.ToString()) == 2)
                            {
                                //锁住非政府的规定
                                FpSOperater.LockBlock(sv, 7, 21, 6, 6);
                                FpSOperater.LockBlock(sv, 24, 24, 3, 6);
                                FpSOperater.LockBlock(sv, 26, 26, 3, 3);
                                FpSOperater.LockBlock(sv, 26, 26, 5, 6);
                            }
                            sv.Cells[16, 6].Text = "0.25";
                        }
                    }
                    decimal s17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);//7
                    decimal s18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);//8
                    decimal s19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);//9
                    decimal s20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);//10
                    decimal s21 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);//11
                    decimal s22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);//12
                    decimal s23 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);//13

                    #region 第179条计算公式
                    // For edits in column 6 on rows 7 to 21: temp1 = row 9 + row 10 − row 11 − row
                    // 12 − row 13. Row 14 becomes the smaller of temp1 and the BNLJJE of the saved
                    // LC 8 row, rounded by MinData. It is 0.00 when temp1 is not positive or when
                    // no header exists. Example: rows 9 to 13 = 1000, 200, 100, 50, 50 give temp1
                    // = 1000; with a BNLJJE of 600, row 14 = 600.
                    if (e != null && e.Row >= 7 && e.Row <= 21 && e.Column == 6)
                    {
                        // 第179条
                        decimal s24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                        decimal s25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);
                        decimal s26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);
                        decimal s27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);
                        decimal s28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);
                        decimal s29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);
                        decimal temp1 = s24 + s25 - s26 - s27 - s28;
                        decimal s30 = 0;

                        // The period comes from the company's QYSDSYJBZ: 1 uses
                        // OD_SB_Date.MonthStringL and 2 uses SeasonStringL. Any other value looks
                        // up the header with an empty period.
                        string strSQ = string.Empty;
                        if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                        {
                            strSQ = OD_SB_Date.MonthStringL;
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                        {
                            strSQ = OD_SB_Date.SeasonStringL;
                        }
                        OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, strSQ);
                        if (bsy != null)
                        {
                            List<OD_SD_YJA_ZB_YJNSSBB> lst = BLLFactory.BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + bsy.BXH);
                            s30 = Convert.ToDecimal(lst.Find(o => o.LC == 8).BNLJJE);
                            if (temp1 > 0)
                            {
                                sv.Cells[14, 6].Text = MinData(s30, temp1);
                            }
                            else
                            {
                                sv.Cells[14, 6].Text = "0.00";
                            }
                        }
                        else
                        {
                            sv.Cells[14, 6].Text = "0.00";
                        }
                    }

                    #endregion
                    // This must run after the row 14 step above, because s29 reads the new row 14.
                    // When cell (3,1) is 0, row 15 = row 9 + row 10 − rows 11, 12, 13 and 14.
                    if (e != null && e.Row >= 7 && e.Column == 6)
                    {
                        object s17_1 = sv.Cells[3, 1].Value;
                        decimal s24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                        decimal s25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);
                        decimal s26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);
                        decimal s27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);
                        decimal s28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);
                        decimal s29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);

                        if (s17_1 != null && Convert.ToInt32(s17_1.ToString()) != -1)
                        {
                            if (Convert.ToInt32(s17_1.ToString()) == 0)
                            {
                                //上一年度应纳税所得额分支机构分摊比例
                                sv.Cells[15, 6].Text = (s24 + s25 - s26 - s27 - s28 - s29).ToString();
                            }
                        }
                    }
                    // Row 17 = row 15 × 0.25, rounded half away from zero to 2 places and floored
                    // at 0. Taxpayer numbers in the fixed list use row 15 × 0.125 instead.
                    // Example: row 15 = 1000.02 gives 250.005, which becomes 250.01; a listed
                    // number gives 125.0025, which becomes 125.00.
                    if (e != null && e.Row >= 7 && e.Row <= 16 && e.Column == 6)//企业所得税的统计比例重写公式。
                    {
                        List<string> lstNSR1 = new List<string> { "91230100702852099D", "912300007418324450", "9123010071844994X1" };
                        string nsr = PublicInfo.Sys_Comp.NSRSBH;
                        decimal result = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                        decimal temp = 0;
                        if (!lstNSR1.Contains(nsr))
                        {
                            temp = Math.Round((result * 0.25m), 2, MidpointRounding.AwayFromZero) >= 0 ? Math.Round((result * 0.25m), 2, MidpointRounding.AwayFromZero) : 0;
                            sv.Cells[17, 6].Text = temp.ToString();
                        }
                        else
                        {
                            temp = Math.Round((result * 0.25m * 0.5m), 2, MidpointRounding.AwayFromZero) >= 0 ? Math.Round((result * 0.25m * 0.5m), 2, MidpointRounding.AwayFromZero) : 0;
                            sv.Cells[17, 6].Text = temp.ToString();
                        }
                    }


                    // When cell (3,1) is 0 or 1, row 21 = row 17 − rows 18, 19 and 20, floored at
                    // 0. For example, 2500, 300, 200 and 0 give 2000. Row 17 is freshly computed
                    // only when the edited row is 16 or less.
                    if (e != null && e.Row >= 7 && e.Row <= 20 && e.Column == 6)
                    {
                        object s17_1 = sv.Cells[3, 1].Value;
                        decimal d1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 6].Text);
                        decimal d2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 6].Text);
                        decimal d3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 6].Text);
                        decimal d4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 6].Text);
                        if (s17_1 != null && Convert.ToInt32(s17_1.ToString()) != -1)
                        {
                            if (Convert.ToInt32(s17_1.ToString()) == 0 || Convert.ToInt32(s17_1.ToString()) == 1)
                            {
                                sv.Cells[21, 6].Text = ((d1 - d2 - d3 - d4) > 0 ? (d1 - d2 - d3 - d4) : 0).ToString();
                            }
                        }
                    }
                    // This runs for an edit in any column of rows 7 to 15. Cell (30,1) becomes "是"
                    // when row 15 is at most 1000000, negatives included, and "否" otherwise.
                    if (e != null && e.Row >= 7 && e.Row <= 15)
                    {
                        decimal d1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                        if (d1 <= 1000000)
                        {
                            sv.Cells[30, 1].Text = "是";
                        }
                        else
                        {
                            sv.Cells[30, 1].Text = "否";
                        }
                    }
                    // This runs on every pass through the 516 block, whichever cell changed and
                    // even when e is null. It puts back the 0.25 text and keeps rows 16 and 17 of
                    // column 6 locked.
                    fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                    fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                    fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                }
                catch (Exception ee)
                {
                    Log.Error("所得税A月季计算和锁表：", ee);
                }
            }

            #endregion

            #region 所得税年度统计表计算和锁表
            if ((int)sv.Tag == 520)
            {
                // jsbj from GetHZNSFZJGFPBIndex anchors the detail block. Detail rows run from
                // jsbj + 2 to RowCount - 5, and RowCount - 4 is the total row.
                int jsbj = GetHZNSFZJGFPBIndex();
                decimal s1 = 0.0m;
                decimal s2 = 0.0m;
                decimal s3 = 0.0m;
                decimal s4 = 0.0m;
                decimal s5 = 0.0m;

                if (e != null && e.Row == 5 && e.Column >= 3)
                {
                    // Row 5 column 1 = columns 3 + 5 + 7 of row 5. It is recomputed for an edit in
                    // column 3 or any later column of that row.
                    decimal d1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    decimal d2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    decimal d3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);
                    sv.Cells[5, 1].Text = (d1 + d2 + d3).ToString();
                }
                // An edit on rows jsbj to RowCount - 5 re-sums columns 2, 3, 4, 5 and 8 over the
                // detail rows into the total row. For example, 100 and 250 in column 2 give 350.
                // With no detail rows the sums stay 0.0m and are written as "0.0".
                if (e != null && e.Row >= jsbj && e.Row < sv.RowCount - 4)
                {
                    for (int i = jsbj + 2; i < sv.RowCount - 4; i++)
                    {
                        s1 = s1 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                        s2 = s2 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                        s3 = s3 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        s4 = s4 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        s5 = s5 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    }
                    sv.Cells[sv.RowCount - 4, 2].Text = s1.ToString();
                    sv.Cells[sv.RowCount - 4, 3].Text = s2.ToString();
                    sv.Cells[sv.RowCount - 4, 4].Text = s3.ToString();
                    bool dozbidfp = false; //法人总机构是否分配税在“00政策”里面的变量。

                    sv.Cells[sv.RowCount - 4, 5].Text = s4.ToString();
                    sv.Cells[sv.RowCount - 4, 8].Text = s5.ToString();                    
                }
            }
            #endregion 
        }

        /// <summary>
        /// 绑定XML以后的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound item is cast with as to OD_SB_SBReport; the as cast yields null for any
            // other type. The name column shows "BJC(BSM)", required rows get "√", and unsaved
            // rows get "×" in red.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport info = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", info.OD_BB_BXX.BJC, info.OD_BB_BXX.BSM);
                if (info.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (info.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull receives the form and the toolbar button; the Escape key reuses this
            // handler.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        private void frmOD_SD_A_YJYQ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same handler as the full-screen toolbar button, passing null sender
            // and arguments, which that handler ignores.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Hands the whole spread, the literal "2" and pubSQ to FpSOperater.DeclareLocked.
            FpSOperater.DeclareLocked(fpSpread1, "2", pubSQ);
        }
        #region 表间锁定
        /// <summary>
        /// 单元格锁定
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both end bounds are exclusive. For example, (sv, 7, 9, 6, 7) locks rows 7 and 8 of
            // column 6 only. Equal begin and end bounds lock nothing.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// 获取编报信息表。如果没有则给个初值
        /// </summary>
        /// <param name="strSQ"></param>
        /// <param name="BDH"></param>
        /// <returns></returns>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // The header is looked up by taxpayer number, BDH and period. When it is absent, one
            // is inserted with the current time, empty JZSJ and QSSJ, and SFGSJY 0. The method
            // then reads the record back from the store rather than returning the object built
            // here.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (bsy == null)
            {
                if (bsy == null)
                {
                    bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = 0
                    };
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return bsy;
        }
        //锁表方法获取到由计算触发的单元格赋值后触发的事件，通过传入行列
        #region 出口文档操作（change事件）
        /// <summary>
        /// 锁列
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            // The arguments carry a null view and the given row and column. fpSpread1_Change is
            // called directly with a null sender, which it never reads, so the active sheet's
            // rules run as if that cell had been edited.
            FarPoint.Win.Spread.ChangeEventArgs e = new FarPoint.Win.Spread.ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }
        #endregion
        #region 自动锁定，点击报表时不清空报表 编辑
        /// <summary>
        /// 编辑文本框变更判断是否已生成
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" if any entry in pubXMLFileLst with this BDH is visible, otherwise "N".
            // The loop doesn't stop at the first match, so with duplicate BDH entries one visible
            // entry is enough.
            string ifcz = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        ifcz = "Y";
                    }
                }
            }
            return ifcz;
        }
        #endregion
        /// <summary>
        /// 求最小值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value; on a tie it returns s2. Math.Round(decimal, 2) rounds
            // midpoints to even, so 12.345 gives 12.34, unlike the away-from-zero rounding used
            // for row 17.
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }

        /// <summary>
        /// 比较2个日期的大小，后面的日期是否大于前面的
        /// </summary>
        /// <param name="kssj">开始时间</param>
        /// <param name="jssj">结束时间</param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                // Returns false only when both texts are present and the start is later than the
                // end. Equal dates, either text empty, or a conversion error that is caught and
                // logged all give true.
                bool flag = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime dtks = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime dtjs = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (dtks > dtjs)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))// 都为空
                {
                    flag = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception e1)
            {
                Log.Error("比较时间" + e1);
                return true;
            }
        }
        /// <summary>
        /// 通过改变指定单元格的值，模拟删除行操作后可以出发计算公式功能
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // Only tag 520 with formulas on is handled. The faked edit at row jsbj + 2, column 1,
            // is the first detail row, so it passes the 520 range test and the totals are
            // recomputed after rows are added or removed. This works as long as at least one
            // detail row remains.
            if ((int)sv.Tag == 520)
            {
                // 总数所在行jsbj
                int jsbj = GetHZNSFZJGFPBIndex();
                if (tsbFormula.Checked)
                {
                    changeEventTrigger(jsbj + 2, 1);
                }

            }
        }

        /// <summary>
        /// 判断行业代码是否在4700——5099或7000——7099之间
        /// </summary>
        /// <param name="inHydm"></param>
        /// <returns></returns>
        private bool hydmIsin4700to7099(string inHydm)
        {
            try
            {
                // Accepts codes 4700 to 5099 and 7000 to 7099 inclusive; && binds tighter than ||,
                // so each range is tested on its own. Null or non-numeric input is caught and
                // gives false. For example, "4800" gives true and "5100" gives false.
                int intHydm = Convert.ToInt32(inHydm.ToString());
                if (intHydm >= 4700 && intHydm <= 5099 || intHydm >= 7000 && intHydm <= 7099)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
