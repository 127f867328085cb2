/*
 * Fills the spreadsheet for one of six business-tax report sheets from the saved return for the
 * current month. Each LoadYYS_ method first writes the company defaults and today's fill date into
 * the header of fpSpread1.ActiveSheet. It then looks up the filing record for the company
 * registration key, report code and month. With no record, it only switches formula checking on.
 * With a record, it sets formula checking from the record's SFGSJY flag, copies the detail rows
 * sharing its BXH into the passed SheetView, overwrites the header from the main record, and runs
 * a totals routine for every sheet except 20302001; the method then finishes with
 * FpSOperater.DisplayBBZT for the month.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_DSSBB_MAIN = Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN;
using TS_YYS_20301006 = Pelbevio.eTax.TaxService.Model.TS_YYS_20301006;
using TS_YYS_20302001 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302001;
using TS_YYS_20302002 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302002;
using TS_YYS_20302003 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302003;
using TS_YYS_20302004 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302004;
using TS_YYS_20302005 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302005;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        #region 获取应税报表
        /// <summary>
        /// Loads report 20301006, whose data rows start at row 8. A 合计 (total) row may appear
        /// partway through the fetched list. Rows before that total get space from
        /// AddLine_20301006, and rows after it are inserted near the bottom of the sheet by hand.
        /// </summary>
        private void LoadYYS_20301006(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            // SBDATE keys both the filing lookup and the final status display; sq is the period
            // text shown in the header.
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            // Header defaults go to fpSpread1.ActiveSheet while all later writes go to sv, so they
            // land on the same sheet only when the caller passes the active sheet. They stay
            // visible only when no return or no main record exists, because the main record
            // overwrites these cells further down.
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = sq;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期："+DateTime.Now.ToString("yyyy年MM月dd日");
            // Looks up the filing record by registration key, report code 20301006 and month; null
            // means nothing has been saved for this month.
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301006, SBDATE);
            if (BSY!=null)
            {
                // An SFGSJY value of 1 turns formula checking on; any other value turns it off.
                // WinForms raises CheckedChanged only when Checked actually changes, so the
                // handler is also called directly to apply the state when the button already held
                // that value.
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the record's BXH, and
                // all later queries in this method use the same key.
                IList<TS_YYS_20301006> yysMap = BLLInstance.CreateTS_YYS_20301006().GetModelList("BXH=" + BSY.BXH);
                // isHJ becomes 1 once the 合计 row has been met, and it switches how space is made
                // for the rows that follow.
                int isHJ = 0;
                if (yysMap.Count > 0)
                {
                    // The bound Count-2 leaves the last fetched record unwritten. For example,
                    // with 5 records i runs 0 to 3 and fills rows 8 to 11. Record 0 always goes
                    // into the template's existing first data row, with no row added.
                    for (int i = 0; i <= yysMap.Count-2; i++)
                    {
                        if (i != 0)
                        {
                            // The total row receives only its four amounts (columns 1, 3, 8 and
                            // 12). The continue then skips the full sixteen-column write, leaving
                            // that row's text columns as they were.
                            if (yysMap[i].xm == "合计")
                            {
                                isHJ = 1;
                                sv.Cells[i + 8, 1].Text = yysMap[i].ynse.ToString();
                                sv.Cells[i + 8, 3].Text = yysMap[i].dkdjsk.ToString();
                                sv.Cells[i + 8, 8].Text = yysMap[i].rkyyse.ToString();
                                sv.Cells[i + 8, 12].Text = yysMap[i].jmse.ToString();
                                continue;
                            }
                            else
                            {
                                // Before the total, each further record calls AddLine_20301006
                                // ahead of writing its values into row i+8.
                                if (isHJ == 0)
                                {
                                    AddLine_20301006();
                                }
                                if (isHJ == 1)
                                {
                                    // After the total, a row is inserted four rows above the end,
                                    // so the new blank row sits at RowCount-5. CopyRange with
                                    // dataOnly false copies row RowCount-4, the row that was
                                    // pushed down, onto it including formatting. Columns 1 onward
                                    // of RowCount-4 are then blanked.
                                    sv.AddRows(sv.RowCount - 4, 1);
                                    sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                                    {
                                        sv.Cells[sv.RowCount - 4, j + 1].Text = "";
                                    }
                                }
                            }
                        }
                        // Every non-total record writes all sixteen columns into row i+8. Numbers
                        // go through ToString, and the remaining fields go through
                        // Convert.ToString.
                        sv.Cells[i + 8, 0].Text = Convert.ToString(yysMap[i].xm);
                        sv.Cells[i + 8, 1].Text = yysMap[i].ynse.ToString();
                        sv.Cells[i + 8, 2].Text = Convert.ToString(yysMap[i].jkpzh);
                        sv.Cells[i + 8, 3].Text = yysMap[i].dkdjsk.ToString();
                        sv.Cells[i + 8, 4].Text = Convert.ToString(yysMap[i].dkdjpzh);
                        sv.Cells[i + 8, 5].Text = Convert.ToString(yysMap[i].dkdjsqq);
                        sv.Cells[i + 8, 6].Text = Convert.ToString(yysMap[i].dkdjsqz);
                        sv.Cells[i + 8, 7].Text = Convert.ToString(yysMap[i].dkdjsbh);
                        sv.Cells[i + 8, 8].Text = yysMap[i].rkyyse.ToString();
                        sv.Cells[i + 8, 9].Text = Convert.ToString(yysMap[i].rkpzh);
                        sv.Cells[i + 8, 10].Text = Convert.ToString(yysMap[i].rksqq);
                        sv.Cells[i + 8, 11].Text = Convert.ToString(yysMap[i].rksqz);
                        sv.Cells[i + 8, 12].Text = yysMap[i].jmse.ToString();
                        sv.Cells[i + 8, 13].Text = Convert.ToString(yysMap[i].jmswsh);
                        sv.Cells[i + 8, 14].Text = Convert.ToString(yysMap[i].jmssqq);
                        sv.Cells[i + 8, 15].Text = Convert.ToString(yysMap[i].jmssqz);
                    }
                }
                // Only the first main record with the same BXH is used; it overrides the header
                // and fills the handler name and date on the last row.
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrsbh;
                    sv.Cells[2, 1].Text = mainMap[0].nsrmc;
                    // tbrq is read as yyyyMMdd: characters 0–3, 4–5 and 6–7 become year, month and
                    // day around the Chinese date words. A value shorter than 8 characters makes
                    // Substring throw ArgumentOutOfRangeException.
                    sv.Cells[3, 4].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4, 2) + "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[sv.RowCount - 1, 1].Text = mainMap[0].slr;
                    sv.Cells[sv.RowCount - 1, 7].Text = mainMap[0].slrq;
                }
                // Removes the row four above the end once all detail rows are in place. This runs
                // before Cumulative_20301006 computes the totals, so they are worked out on the
                // final layout.
                sv.RemoveRows(sv.RowCount - 4, 1);
                //填报数据
                Cumulative_20301006();
            }
            else
            {
                // With no saved return, the sheet keeps its template defaults and formula checking
                // is forced on.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Runs on both branches, after any data has been loaded.
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }
        /// <summary>
        /// Loads report 20302001, a fixed-layout sheet. Thirteen record slots map to rows 8 to 20,
        /// no rows are ever added, and no totals routine is run afterwards.
        /// </summary>
        private void LoadYYS_20302001(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = sq;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // On this sheet the fill date sits in column 5 rather than column 4.
            this.fpSpread1.ActiveSheet.Cells[3, 5].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            // Same lookup as the other loaders, keyed on report code 20302001.
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302001, SBDATE);
            if (BSY!=null)
            {
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_YYS_20302001> yysMap = BLLInstance.CreateTS_YYS_20302001().GetModelList("BXH=" + BSY.BXH);
                if (yysMap.Count > 0)
                {
                    // A non-empty list must hold at least 13 records, because indexes 0 to 12 are
                    // read without checking Count. Records 9 and 10, and so rows 17 and 18, are
                    // skipped, which leaves those template rows untouched.
                    for (int i = 0; i <= 12; i++)
                    {
                        if (i == 9 || i == 10)
                        {
                            continue;
                        }
                        sv.Cells[i + 8, 2].Text = yysMap[i].yssr.ToString();
                        sv.Cells[i + 8, 3].Text = yysMap[i].ysjce.ToString();
                        sv.Cells[i + 8, 4].Text = yysMap[i].ysyye.ToString();
                        sv.Cells[i + 8, 5].Text = yysMap[i].mssr.ToString();
                        sv.Cells[i + 8, 6].Text = yysMap[i].msjce.ToString();
                        sv.Cells[i + 8, 7].Text = yysMap[i].msyye.ToString();
                        // The stored rate is shown multiplied by 100, so a stored 0.05 displays as
                        // 5.
                        sv.Cells[i + 8, 8].Text = Convert.ToString(yysMap[i].sl * 100);
                        sv.Cells[i + 8, 9].Text = yysMap[i].ynse.ToString();
                        sv.Cells[i + 8, 10].Text = yysMap[i].jmse.ToString();
                        sv.Cells[i + 8, 11].Text = yysMap[i].yjse.ToString();
                        sv.Cells[i + 8, 12].Text = yysMap[i].ybse.ToString();
                    }
                }
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrsbh;
                    sv.Cells[2, 1].Text = mainMap[0].nsrmc;
                    // The period cell gets sqq and sqz joined with no separator, replacing the sq
                    // text written earlier.
                    sv.Cells[3, 0].Text = mainMap[0].sqq + mainMap[0].sqz;
                    sv.Cells[3, 5].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4,2) + "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    // The signer, agent and handler fields sit at fixed cells in rows 21 to 26,
                    // which fits because this sheet never gains rows.
                    sv.Cells[22, 2].Text = mainMap[0].cwfzr;
                    sv.Cells[22, 6].Text = mainMap[0].fddbr;
                    sv.Cells[22, 9].Text = mainMap[0].dlr;
                    sv.Cells[23, 9].Text = mainMap[0].dlrdz;
                    sv.Cells[24, 9].Text = mainMap[0].jbr;
                    sv.Cells[24, 11].Text = mainMap[0].jbrlxdh;
                    sv.Cells[26, 11].Text = mainMap[0].slr;
                    sv.Cells[26, 4].Text = mainMap[0].slrq;
                    sv.Cells[21, 10].Text = mainMap[0].bz;
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }
        /// <summary>
        /// Loads report 20302002, whose detail rows start at row 5. The header has no tax-id cell,
        /// only the taxpayer name at row 1, column 1, and the fill date at row 2, column 0.
        /// </summary>
        private void LoadYYS_20302002(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302002, SBDATE);
            if (BSY!=null)
            {
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_YYS_20302002> yysMap = BLLInstance.CreateTS_YYS_20302002().GetModelList("BXH=" + BSY.BXH);
                if (yysMap.Count > 0)
                {
                    // As in 20301006, the last fetched record is not written. Each remaining
                    // record fills sixteen columns of row i+5.
                    for (int i = 0; i <= yysMap.Count-2; i++)
                    {
                        // AddLine_20302002 is called for every index except 1, and never when
                        // exactly two records exist. For example, with 4 records i runs 0 to 2 and
                        // lines are added at i = 0 and i = 2. With one record the loop does not
                        // run at all.
                        if (i != 1 && yysMap.Count != 2)
                        {
                            AddLine_20302002();
                        }
                        sv.Cells[i + 5, 0].Text = yysMap[i].sbh.ToString();
                        sv.Cells[i + 5, 1].Text = yysMap[i].lxqsrq.ToString();
                        sv.Cells[i + 5, 2].Text = yysMap[i].lxjzrq.ToString();
                        sv.Cells[i + 5, 3].Text = yysMap[i].hbmc.ToString();
                        sv.Cells[i + 5, 4].Text = yysMap[i].zhl.ToString();
                        sv.Cells[i + 5, 5].Text = yysMap[i].dkyb.ToString();
                        sv.Cells[i + 5, 6].Text = yysMap[i].dkrmb.ToString();
                        sv.Cells[i + 5, 7].Text = yysMap[i].yl.ToString();
                        sv.Cells[i + 5, 8].Text = yysMap[i].bjlxyb.ToString();
                        sv.Cells[i + 5, 9].Text = yysMap[i].bjlxrmb.ToString();
                        sv.Cells[i + 5, 10].Text = yysMap[i].bwlxyb.ToString();
                        sv.Cells[i + 5, 11].Text = yysMap[i].bwlxrmb.ToString();
                        sv.Cells[i + 5, 12].Text = yysMap[i].cjlxyb.ToString();
                        sv.Cells[i + 5, 13].Text = yysMap[i].cjlxrmb.ToString();
                        sv.Cells[i + 5, 14].Text = yysMap[i].yslx.ToString();
                        sv.Cells[i + 5, 15].Text = yysMap[i].bz.ToString();
                    }
                }
                // The main record's amounts are placed relative to RowCount, so they follow
                // however many lines were added above.
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrmc;
                    // Same yyyyMMdd slicing as the other loaders; tbrq needs at least 8
                    // characters.
                    sv.Cells[2, 0].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4,2) + "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    // qccjlx and yslxzj go on the last row, in columns 3 and 11, before
                    // Cumulative_20302002 runs.
                    sv.Cells[sv.RowCount - 1, 3].Text = Convert.ToString(mainMap[0].qccjlx);
                    sv.Cells[sv.RowCount - 1, 11].Text = Convert.ToString(mainMap[0].yslxzj);
                }
                //填报数据
                Cumulative_20302002();
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }

        /// <summary>
        /// Same loading pattern and the same sixteen detail columns as 20302002, using
        /// AddLine_20302003 and Cumulative_20302003. The footer differs: the amounts sit on the
        /// second-last row and three signer names on the last row.
        /// </summary>
        private void LoadYYS_20302003(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302003, SBDATE);
            if (BSY!=null)
            {
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_YYS_20302003> yysMap = BLLInstance.CreateTS_YYS_20302003().GetModelList("BXH=" + BSY.BXH);
                if (yysMap.Count > 0)
                {
                    for (int i = 0; i <= yysMap.Count-2; i++)
                    {
                        // Same row-adding rule as 20302002: no line at index 1, and none at all
                        // when exactly two records exist.
                        if (i != 1 && yysMap.Count != 2)
                        {
                            AddLine_20302003();
                        }
                        sv.Cells[i + 5, 0].Text = yysMap[i].sbh.ToString();
                        sv.Cells[i + 5, 1].Text = yysMap[i].lxqsrq.ToString();
                        sv.Cells[i + 5, 2].Text = yysMap[i].lxjzrq.ToString();
                        sv.Cells[i + 5, 3].Text = yysMap[i].hbmc.ToString();
                        sv.Cells[i + 5, 4].Text = yysMap[i].zhl.ToString();
                        sv.Cells[i + 5, 5].Text = yysMap[i].dkyb.ToString();
                        sv.Cells[i + 5, 6].Text = yysMap[i].dkrmb.ToString();
                        sv.Cells[i + 5, 7].Text = yysMap[i].yl.ToString();
                        sv.Cells[i + 5, 8].Text = yysMap[i].bjlxyb.ToString();
                        sv.Cells[i + 5, 9].Text = yysMap[i].bjlxrmb.ToString();
                        sv.Cells[i + 5, 10].Text = yysMap[i].bwlxyb.ToString();
                        sv.Cells[i + 5, 11].Text = yysMap[i].bwlxrmb.ToString();
                        sv.Cells[i + 5, 12].Text = yysMap[i].cjlxyb.ToString();
                        sv.Cells[i + 5, 13].Text = yysMap[i].cjlxrmb.ToString();
                        sv.Cells[i + 5, 14].Text = yysMap[i].yslx.ToString();
                        sv.Cells[i + 5, 15].Text = yysMap[i].bz.ToString();
                    }
                }
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrmc;
                    sv.Cells[2, 0].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4,2) + "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    // Amounts are offset by one column from 20302002 (4 and 12 instead of 3 and
                    // 11) and sit one row higher.
                    sv.Cells[sv.RowCount - 2, 4].Text = Convert.ToString(mainMap[0].qccjlx);
                    sv.Cells[sv.RowCount - 2, 12].Text = Convert.ToString(mainMap[0].yslxzj);
                    // The last row holds the filer, the finance head and the legal representative,
                    // at columns 1, 9 and 14.
                    sv.Cells[sv.RowCount - 1, 1].Text = mainMap[0].bsry;
                    sv.Cells[sv.RowCount - 1, 9].Text = mainMap[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 14].Text = mainMap[0].fddbr;
                }
                //填报数据
                Cumulative_20302003();
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }
        /// <summary>
        /// Loads report 20302004, with ten detail columns from row 5, using the same row-adding
        /// rule and last-record cutoff as 20302002.
        /// </summary>
        private void LoadYYS_20302004(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302004, SBDATE);
            if (BSY!=null)
            {
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_YYS_20302004> yysMap = BLLInstance.CreateTS_YYS_20302004().GetModelList("BXH=" + BSY.BXH);
                if (yysMap.Count > 0)
                {
                    // Count-2 as the bound skips the final record; AddLine_20302004 supplies a row
                    // for every index except 1 unless exactly two records exist.
                    for (int i = 0; i <= yysMap.Count-2; i++)
                    {
                        if (i != 1 && yysMap.Count != 2)
                        {
                            AddLine_20302004();
                        }
                        sv.Cells[i + 5, 0].Text = yysMap[i].sbh.ToString();
                        sv.Cells[i + 5, 1].Text = yysMap[i].htqyrq.ToString();
                        sv.Cells[i + 5, 2].Text = yysMap[i].jxqyrq.ToString();
                        sv.Cells[i + 5, 3].Text = yysMap[i].hbmc.ToString();
                        sv.Cells[i + 5, 4].Text = yysMap[i].zhl.ToString();
                        sv.Cells[i + 5, 5].Text = yysMap[i].zjsryb.ToString();
                        sv.Cells[i + 5, 6].Text = yysMap[i].zjsrrmb.ToString();
                        sv.Cells[i + 5, 7].Text = yysMap[i].sjcbyb.ToString();
                        sv.Cells[i + 5, 8].Text = yysMap[i].sjcbrmb.ToString();
                        sv.Cells[i + 5, 9].Text = yysMap[i].lxsr.ToString();
                    }
                }
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrmc;
                    sv.Cells[2, 0].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4,2) + "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    // The three signer names go on the last row at columns 1, 5 and 9. This sheet
                    // has no amount cells from the main record.
                    sv.Cells[sv.RowCount - 1, 1].Text = mainMap[0].bsry;
                    sv.Cells[sv.RowCount - 1, 5].Text = mainMap[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 9].Text = mainMap[0].fddbr;
                }
                //填报数据
                Cumulative_20302004();
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }
        /// <summary>
        /// Loads report 20302005, with twelve detail columns from row 5. It follows the same
        /// row-adding rule as 20302002 and finishes with AccumulateTotalsSheet20302005 rather than
        /// a Cumulative_ routine.
        /// </summary>
        private void LoadYYS_20302005(SheetView sv)
        {
            int year;
            year = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SBDATE = TS_SB_Date.MonthString;
            string sq = TS_SB_Date.MonthSpanString;
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");
            // The default name goes to column 2 here, while the main record below writes nsrmc to
            // column 1, so the two paths fill different cells.
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302005, SBDATE);
            if (BSY!=null)
            {
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_YYS_20302005> yysMap = BLLInstance.CreateTS_YYS_20302005().GetModelList("BXH=" + BSY.BXH);
                if (yysMap.Count > 0)
                {
                    // As in the other list sheets, the final fetched record is not written.
                    for (int i = 0; i <= yysMap.Count-2; i++)
                    {
                        if (i != 1 && yysMap.Count != 2)
                        {
                            AddLine_20302005();
                        }
                        sv.Cells[i + 5, 0].Text = yysMap[i].yf.ToString();
                        sv.Cells[i + 5, 1].Text = yysMap[i].wtyw.ToString();
                        sv.Cells[i + 5, 2].Text = yysMap[i].dlfx.ToString();
                        sv.Cells[i + 5, 3].Text = yysMap[i].dlbd.ToString();
                        sv.Cells[i + 5, 4].Text = yysMap[i].dlsj.ToString();
                        sv.Cells[i + 5, 5].Text = yysMap[i].qtdl.ToString();
                        sv.Cells[i + 5, 6].Text = yysMap[i].zxyw.ToString();
                        sv.Cells[i + 5, 7].Text = yysMap[i].clw.ToString();
                        sv.Cells[i + 5, 8].Text = yysMap[i].ydf.ToString();
                        sv.Cells[i + 5, 9].Text = yysMap[i].gbf.ToString();
                        sv.Cells[i + 5, 10].Text = yysMap[i].qtyw.ToString();
                        // Column 11 receives the stored xj value as is, before
                        // AccumulateTotalsSheet20302005 runs.
                        sv.Cells[i + 5, 11].Text = yysMap[i].xj.ToString();
                    }
                }
                IList<TS_DSSBB_MAIN> mainMap = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BSY.BXH);
                if (mainMap.Count > 0)
                {
                    sv.Cells[1, 1].Text = mainMap[0].nsrmc;
                    sv.Cells[2, 0].Text = "填表日期：" + mainMap[0].tbrq.Substring(0, 4) + "年" + mainMap[0].tbrq.Substring(4,2)+ "月" + mainMap[0].tbrq.Substring(6, 2) + "日";
                    // The three signer names go on the last row at columns 2, 6 and 10.
                    sv.Cells[sv.RowCount - 1, 2].Text = mainMap[0].bsry;
                    sv.Cells[sv.RowCount - 1, 6].Text = mainMap[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 10].Text = mainMap[0].fddbr;
                }
                //填报数据
                AccumulateTotalsSheet20302005();
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Shown for the month whether or not a return was found.
            FpSOperater.DisplayBBZT(fpSpread1, SBDATE);
        }
        #endregion
    }
}
