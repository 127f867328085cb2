/*
 * Fills the form's spreadsheet with saved data for report forms 20301001 through 20301005, with
 * one loader per form code. Each loader first writes the period span, taxpayer ID, taxpayer name
 * and today's fill date into header cells of the active sheet. It then looks up the stored report
 * record for the company, form code and period, sets the formula toggle from that record and runs
 * its handler. Next it copies body rows and footer values, keyed by the record's BXH, into the
 * passed sheet, and always ends by calling DisplayBBZT with the period. The loaders differ only in
 * cell coordinates, record counts and skipped indices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;//计税信息
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;//窗体接口
using Pelbevio.eTax.Common.Utility;//通用工具
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;//下级公共
using NPOI.HSSF.UserModel;//Excel
using NPOI.SS.UserModel;//Excel
using System.Xml.Linq;//Xml

using FarPoint.Win.Spread.CellType;//spread使用
using FarPoint.Win.Spread;//spread
using FarPoint.Win.Spread.Model;//spread
using FarPoint.Win;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Form 20301001 puts the taxpayer ID on row 1, the name on row 2 and the period and fill
        /// date on row 3. Body records land on rows 8 to 23 and signatures on rows 26, 28 and 30.
        /// When any body records exist, the loop reads indices 0 to 15 except 13, so it expects at
        /// least 16 records; a shorter non-empty list makes the indexer throw.
        /// </summary>
        private void LoadYYS_20301001(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;//PublicInfo.Sys_Comp.CW_YJNBZ

            // bxrq is the period key used for the database lookup and for DisplayBBZT, while
            // bxrqsj is only displayed as text in the header.
            string bxrq = TS_SB_Date.MonthString;//表小日期
            string bxrqsj = TS_SB_Date.MonthSpanString;//表小日期

            // This runs before any cell is filled and targets Sheets[0] at row 6, column 0. All
            // five loaders make the same call with the same list name.
            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");

            // These header values come from the current company and today's date. They are only
            // defaults: if a stored footer record exists further down, the same cells are
            // overwritten with its values.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = bxrqsj;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The fill date is built from the local clock in the pattern yyyy年MM月dd日, prefixed
            // with the label text.
            fpSpread1.ActiveSheet.Cells[3, 8].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            // The lookup is keyed by the company's G3_djxh, the numeric form code and the period
            // string. A null result means nothing has been saved for this period, which sends
            // control to the else branch.
            TS_BB_BSY tsbm = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301001, bxrq);//表头：使用数据库的栏次，填表日期（最后一天），游离在外
            if (tsbm != null)
            {
                // Only an SFGSJY value of exactly 1 turns the formula toggle on; any other stored
                // value turns it off. The handler is then called directly with null arguments, so
                // its logic runs even when Checked already held that value.
                if (tsbm.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //表体数据的显示
                IList<TS_YYS_20301001> ltyyszc = BLLInstance.CreateTS_YYS_20301001().GetModelList("BXH=" + tsbm.BXH);
                // An empty list leaves the body cells as the sheet already had them, and the
                // footer step still runs.
                if (ltyyszc.Count > 0)
                {
                    // Record i goes to sheet row i + 8, so record 0 lands on row 8 and record 15
                    // on row 23. Index 13 is skipped, so row 21 is never written and record 13 is
                    // never read.
                    for (int i = 0; i <= 15; i++)
                    {
                        if (i == 13)
                        {
                            continue;
                        }
                        // The column order here is fixed by the sheet layout: column 0 is the
                        // item, and columns 1 to 17 take the amounts in model order.
                        sv.Cells[i + 8, 0].Text = ltyyszc[i].xm.ToString();
                        sv.Cells[i + 8, 1].Text = ltyyszc[i].yssr.ToString();
                        sv.Cells[i + 8, 2].Text = ltyyszc[i].ysjcxmje.ToString();
                        sv.Cells[i + 8, 3].Text = ltyyszc[i].ysyye.ToString();
                        sv.Cells[i + 8, 4].Text = ltyyszc[i].mssr.ToString();
                        // The stored rate is multiplied by 100 before display, so a stored 0.05
                        // appears as 5.
                        sv.Cells[i + 8, 5].Text = Convert.ToString(ltyyszc[i].sl * 100);
                        sv.Cells[i + 8, 6].Text = ltyyszc[i].bqsk_xj.ToString();
                        sv.Cells[i + 8, 7].Text = ltyyszc[i].bqsk_ynse.ToString();
                        sv.Cells[i + 8, 8].Text = ltyyszc[i].bqsk_mse.ToString();
                        sv.Cells[i + 8, 9].Text = ltyyszc[i].cqqjse.ToString();
                        sv.Cells[i + 8, 10].Text = ltyyszc[i].qqdjse.ToString();
                        sv.Cells[i + 8, 11].Text = ltyyszc[i].bqyj_xj.ToString();
                        sv.Cells[i + 8, 12].Text = ltyyszc[i].bqyj_ynse.ToString();
                        sv.Cells[i + 8, 13].Text = ltyyszc[i].bqyj_kjse.ToString();
                        sv.Cells[i + 8, 14].Text = ltyyszc[i].bqyj_qjse.ToString();
                        sv.Cells[i + 8, 15].Text = ltyyszc[i].bqyn_xj.ToString();
                        sv.Cells[i + 8, 16].Text = ltyyszc[i].bqyn_ynse.ToString();
                        sv.Cells[i + 8, 17].Text = ltyyszc[i].bqyn_qjse.ToString();
                    }
                }

                //表尾的数据
                IList<TS_DSSBB_MAIN> ltdwsbbM = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbm.BXH);
                // Only the first footer record is used. Its taxpayer ID, name, period and fill
                // date replace the header defaults written at the start.
                if (ltdwsbbM.Count > 0)
                {
                    sv.Cells[1, 1].Text = ltdwsbbM[0].nsrsbh;
                    sv.Cells[2, 1].Text = ltdwsbbM[0].nsrmc;
                    // The start and end of the period are joined with no separator, so any
                    // separator must already be part of the stored strings.
                    sv.Cells[3, 0].Text = ltdwsbbM[0].sqq + ltdwsbbM[0].sqz;
                    // tbrq must hold at least 8 characters in year, month, day order: characters
                    // 0–3 become the year, 4–5 the month and 6–7 the day. A shorter string makes
                    // Substring throw.
                    sv.Cells[3, 8].Text = "填表日期：" + ltdwsbbM[0].tbrq.Substring(0, 4) + "年" + ltdwsbbM[0].tbrq.Substring(4, 2) + "月" + ltdwsbbM[0].tbrq.Substring(6, 2) + "日";
                    // Signature and contact fields fill row 26 at columns 7, 11, 14 and 17. Agent
                    // and handler fields go on row 28 and acceptance fields on row 30.
                    sv.Cells[26, 7].Text = ltdwsbbM[0].bsry;
                    sv.Cells[26, 11].Text = ltdwsbbM[0].cwfzr;
                    sv.Cells[26, 14].Text = ltdwsbbM[0].fddbr;
                    sv.Cells[26, 17].Text = ltdwsbbM[0].fddbrlxdh;
                    sv.Cells[28, 7].Text = ltdwsbbM[0].dlr;
                    sv.Cells[28, 11].Text = ltdwsbbM[0].jbr;
                    sv.Cells[28, 14].Text = ltdwsbbM[0].jbrlxdh;
                    sv.Cells[30, 1].Text = ltdwsbbM[0].slr;
                    sv.Cells[30, 7].Text = ltdwsbbM[0].slrq;
                    sv.Cells[30, 15].Text = ltdwsbbM[0].sljg;
                }
            }
            else
            {
                // With no stored report, the formula toggle is forced on so that a new, empty
                // report starts with formulas active.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // This call runs in both branches and receives the period key, not the display span.
            FpSOperater.DisplayBBZT(fpSpread1, bxrq);
        }


        /// <summary>
        /// Form 20301002 sits one row lower than 20301001: the ID is on row 2, the name on row 3,
        /// and the period and fill date on row 4, with the date at column 5. Body data starts at
        /// column 1, and only the acceptance person and date are read back into the footer.
        /// </summary>
        private void LoadYYS_20301002(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;//PublicInfo.Sys_Comp.CW_YJNBZ

            string bxrq = TS_SB_Date.MonthString;//表小日期
            string bxrqsj = TS_SB_Date.MonthSpanString;//表小日期

            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");

            fpSpread1.ActiveSheet.Cells[4, 0].Text = bxrqsj;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 5].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            TS_BB_BSY tsbm = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301002, bxrq);//表头：使用数据库的栏次，填表日期（最后一天），游离在外
            if (tsbm != null)
            {
                if (tsbm.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //表体数据的显示
                IList<TS_YYS_20301002> ltyyszc = BLLInstance.CreateTS_YYS_20301002().GetModelList("BXH=" + tsbm.BXH);
                if (ltyyszc.Count > 0)
                {
                    // Record i goes to row i + 9, covering rows 9 to 28 with no skips. A non-empty
                    // list must therefore hold at least 20 records.
                    for (int i = 0; i <= 19; i++)
                    {
                        sv.Cells[i + 9, 1].Text = ltyyszc[i].xm.ToString();
                        sv.Cells[i + 9, 2].Text = ltyyszc[i].yssr.ToString();
                        sv.Cells[i + 9, 3].Text = ltyyszc[i].ysjce.ToString();
                        sv.Cells[i + 9, 4].Text = ltyyszc[i].ysyye.ToString();
                        sv.Cells[i + 9, 5].Text = ltyyszc[i].msr.ToString();
                        // As in the other loaders, the rate is shown times 100.
                        sv.Cells[i + 9, 6].Text = Convert.ToString(ltyyszc[i].sl * 100);
                        sv.Cells[i + 9, 7].Text = ltyyszc[i].skxj.ToString();
                        sv.Cells[i + 9, 8].Text = ltyyszc[i].ynse.ToString();
                        sv.Cells[i + 9, 9].Text = ltyyszc[i].jmse.ToString();
                        sv.Cells[i + 9, 10].Text = ltyyszc[i].qcqjse.ToString();
                        sv.Cells[i + 9, 11].Text = ltyyszc[i].qqdjse.ToString();
                        sv.Cells[i + 9, 12].Text = ltyyszc[i].yjxj.ToString();
                        sv.Cells[i + 9, 13].Text = ltyyszc[i].yjse.ToString();
                        sv.Cells[i + 9, 14].Text = ltyyszc[i].yjqjse.ToString();
                        sv.Cells[i + 9, 15].Text = ltyyszc[i].ybxj.ToString();
                        sv.Cells[i + 9, 16].Text = ltyyszc[i].ybse.ToString();
                        sv.Cells[i + 9, 17].Text = ltyyszc[i].ybqjse.ToString();
                    }
                }

                //表尾的数据
                IList<TS_DSSBB_MAIN> ltdwsbbM = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbm.BXH);
                if (ltdwsbbM.Count > 0)
                {
                    sv.Cells[2, 1].Text = ltdwsbbM[0].nsrsbh;
                    sv.Cells[3, 1].Text = ltdwsbbM[0].nsrmc;
                    sv.Cells[4, 0].Text = ltdwsbbM[0].sqq + ltdwsbbM[0].sqz;
                    sv.Cells[4, 5].Text = "填表日期：" + ltdwsbbM[0].tbrq.Substring(0, 4) + "年" + ltdwsbbM[0].tbrq.Substring(4, 2) + "月" + ltdwsbbM[0].tbrq.Substring(6, 2) + "日";
                    // Both values go on row 31, at columns 2 and 8.
                    sv.Cells[31, 2].Text = ltdwsbbM[0].slr;
                    sv.Cells[31, 8].Text = ltdwsbbM[0].slrq;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bxrq);
        }


        /// <summary>
        /// Loads form 20301003. Its layout takes the taxpayer ID and name on rows 1 and 2.
        /// </summary>
        private void LoadYYS_20301003(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;//PublicInfo.Sys_Comp.CW_YJNBZ

            string bxrq = TS_SB_Date.MonthString;//表小日期
            string bxrqsj = TS_SB_Date.MonthSpanString;//表小日期

            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");

            fpSpread1.ActiveSheet.Cells[4, 0].Text = bxrqsj;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 5].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            TS_BB_BSY tsbm = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301003, bxrq);//表头：使用数据库的栏次，填表日期（最后一天），游离在外
            if (tsbm != null)
            {
                if (tsbm.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //表体数据的显示
                IList<TS_YYS_20301003> ltyyszc = BLLInstance.CreateTS_YYS_20301003().GetModelList("BXH=" + tsbm.BXH);
                if (ltyyszc.Count > 0)
                {
                    // Indices 0 to 14 map to rows 9 to 23, so a non-empty list must hold at least
                    // 15 records.
                    for (int i = 0; i <= 14; i++)
                    {
                        sv.Cells[i + 9, 1].Text = ltyyszc[i].xm.ToString();
                        sv.Cells[i + 9, 2].Text = ltyyszc[i].yssr.ToString();
                        sv.Cells[i + 9, 3].Text = ltyyszc[i].ysjce.ToString();
                        sv.Cells[i + 9, 4].Text = ltyyszc[i].ysyye.ToString();
                        sv.Cells[i + 9, 5].Text = ltyyszc[i].msr.ToString();
                        sv.Cells[i + 9, 6].Text = Convert.ToString(ltyyszc[i].sl * 100);
                        sv.Cells[i + 9, 7].Text = ltyyszc[i].skxj.ToString();
                        sv.Cells[i + 9, 8].Text = ltyyszc[i].ynse.ToString();
                        sv.Cells[i + 9, 9].Text = ltyyszc[i].jmse.ToString();
                        sv.Cells[i + 9, 10].Text = ltyyszc[i].qcqjse.ToString();
                        sv.Cells[i + 9, 11].Text = ltyyszc[i].qqdjse.ToString();
                        sv.Cells[i + 9, 12].Text = ltyyszc[i].yjxj.ToString();
                        sv.Cells[i + 9, 13].Text = ltyyszc[i].yjse.ToString();
                        sv.Cells[i + 9, 14].Text = ltyyszc[i].yjqjse.ToString();
                        sv.Cells[i + 9, 15].Text = ltyyszc[i].ybxj.ToString();
                        sv.Cells[i + 9, 16].Text = ltyyszc[i].ybse.ToString();
                        sv.Cells[i + 9, 17].Text = ltyyszc[i].ybqjse.ToString();
                    }
                }

                //表尾的数据
                IList<TS_DSSBB_MAIN> ltdwsbbM = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbm.BXH);
                if (ltdwsbbM.Count > 0)
                {
                    sv.Cells[1, 1].Text = ltdwsbbM[0].nsrsbh;
                    sv.Cells[2, 1].Text = ltdwsbbM[0].nsrmc;
                    sv.Cells[4, 0].Text = ltdwsbbM[0].sqq + ltdwsbbM[0].sqz;
                    sv.Cells[4, 5].Text = "填表日期：" + ltdwsbbM[0].tbrq.Substring(0, 4) + "年" + ltdwsbbM[0].tbrq.Substring(4, 2) + "月" + ltdwsbbM[0].tbrq.Substring(6, 2) + "日";
                    // Acceptance person and date go on row 26, at columns 1 and 7.
                    sv.Cells[26, 1].Text = ltdwsbbM[0].slr;
                    sv.Cells[26, 7].Text = ltdwsbbM[0].slrq;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bxrq);
        }


        /// <summary>
        /// Form 20301004 is a grid rather than one row per record. Its 35 records form five blocks
        /// of seven. Each block takes two sheet rows: deduction item names on the first row and
        /// amounts on the row below, with the block's item label in column 0.
        /// </summary>
        private void LoadYYS_20301004(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;//PublicInfo.Sys_Comp.CW_YJNBZ

            string bxrq = TS_SB_Date.MonthString;//表小日期
            string bxrqsj = TS_SB_Date.MonthSpanString;//表小日期

            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");

            fpSpread1.ActiveSheet.Cells[3, 0].Text = bxrqsj;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            TS_BB_BSY tsbm = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301004, bxrq);//表头：使用数据库的栏次，填表日期（最后一天），游离在外
            if (tsbm != null)
            {
                if (tsbm.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //表体数据的显示
                IList<TS_YYS_20301004> ltyyszc = BLLInstance.CreateTS_YYS_20301004().GetModelList("BXH=" + tsbm.BXH);
                // lm is the block's top row, chosen from each record's lc value. hs is the grid
                // column, chosen only from the record's position in the list.
                int lm = 0;
                // hs starts at 1 and is incremented before its first use, so the first record
                // lands in column 2.
                int hs = 1;
                if (ltyyszc.Count > 0)
                {
                    // Indices 0 to 34 are read, so a non-empty list must hold at least 35 records.
                    for (int i = 0; i <= 34; i++)
                    {
                        // hs cycles through columns 2 to 8. Records 0 to 6 get columns 2 to 8,
                        // record 7 makes hs reach 9, and it is reset to 2. Record 9 therefore ends
                        // up in column 4.
                        hs++;
                        if (hs == 9) hs = 2;
                        
                        // Each range of seven lc values picks one block: 0–6 gives row 5, 7–13 row
                        // 7, 14–20 row 9, 21–27 row 11 and 28–34 row 13. If lc falls outside 0–34,
                        // lm keeps its previous value, which is 0 for the first record.
                        if (ltyyszc[i].lc >= 0 & ltyyszc[i].lc <= 6) lm = 5;
                        if (ltyyszc[i].lc >= 7 & ltyyszc[i].lc <= 13) lm = 7;
                        if (ltyyszc[i].lc >= 14 & ltyyszc[i].lc <= 20) lm = 9;
                        if (ltyyszc[i].lc >= 21 & ltyyszc[i].lc <= 27) lm = 11;
                        if (ltyyszc[i].lc >= 28 & ltyyszc[i].lc <= 34) lm = 13;
                        // All seven records of a block write their xm into the same column-0 cell,
                        // so the last one in the block is what remains. Rows and columns line up
                        // only if the list comes back grouped by lc in blocks of seven. Example: a
                        // record with lc 9 at index 9 writes jcxm to (7, 4) and je to (8, 4).
                        sv.Cells[lm, 0].Text = ltyyszc[i].xm.ToString();
                        sv.Cells[lm, hs].Text = ltyyszc[i].jcxm.ToString();
                        sv.Cells[lm + 1, hs].Text = ltyyszc[i].je.ToString();
                    }
                }

                //表尾的数据
                IList<TS_DSSBB_MAIN> ltdwsbbM = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbm.BXH);
                if (ltdwsbbM.Count > 0)
                {
                    sv.Cells[1, 1].Text = ltdwsbbM[0].nsrsbh;
                    sv.Cells[2, 1].Text = ltdwsbbM[0].nsrmc;
                    sv.Cells[3, 0].Text = ltdwsbbM[0].sqq + ltdwsbbM[0].sqz;
                    sv.Cells[3, 4].Text = "填表日期：" + ltdwsbbM[0].tbrq.Substring(0, 4) + "年" + ltdwsbbM[0].tbrq.Substring(4, 2) + "月" + ltdwsbbM[0].tbrq.Substring(6, 2) + "日";
                    // Acceptance person and date go on row 17, at columns 1 and 4.
                    sv.Cells[17, 1].Text = ltdwsbbM[0].slr;
                    sv.Cells[17, 4].Text = ltdwsbbM[0].slrq;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bxrq);
        }


        /// <summary>
        /// Form 20301005 uses the header rows of 20301002 but puts the fill date at column 10. Its
        /// body spans columns 1 to 21, with extra deduction breakdown columns. Acceptance fields go
        /// on row 32.
        /// </summary>
        private void LoadYYS_20301005(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;//PublicInfo.Sys_Comp.CW_YJNBZ

            string bxrq = TS_SB_Date.MonthString;//表小日期
            string bxrqsj = TS_SB_Date.MonthSpanString;//表小日期

            FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");

            fpSpread1.ActiveSheet.Cells[4, 0].Text = bxrqsj;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 10].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            TS_BB_BSY tsbm = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301005, bxrq);//表头：使用数据库的栏次，填表日期（最后一天），游离在外
            if (tsbm != null)
            {
                if (tsbm.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //表体数据的显示
                IList<TS_YYS_20301005> ltyyszc = BLLInstance.CreateTS_YYS_20301005().GetModelList("BXH=" + tsbm.BXH);
                if (ltyyszc.Count > 0)
                {
                    // Record i goes to row i + 9, so the loop covers rows 9 to 30.
                    for (int i = 0; i <= 21; i++)
                    {
                        // Indices 8, 10, 19 and 21 are skipped, so rows 17, 19, 28 and 30 are
                        // never written. Because 21 is skipped before it is read, the highest
                        // index read is 20, and a non-empty list needs at least 21 records.
                        if (i == 8 || i == 10 || i == 19 || i == 21)
                        {
                            continue;
                        }
                        sv.Cells[i + 9, 1].Text = ltyyszc[i].xm.ToString();
                        sv.Cells[i + 9, 2].Text = ltyyszc[i].yssr.ToString();
                        // Columns 3 to 6 take the total deduction and its three parts in that
                        // order, and column 7 takes the taxable turnover.
                        sv.Cells[i + 9, 3].Text = ltyyszc[i].ysjcexj.ToString();
                        sv.Cells[i + 9, 4].Text = ltyyszc[i].yszfje.ToString();
                        sv.Cells[i + 9, 5].Text = ltyyszc[i].yssbje.ToString();
                        sv.Cells[i + 9, 6].Text = ltyyszc[i].ysqtje.ToString();
                        sv.Cells[i + 9, 7].Text = ltyyszc[i].ysyye.ToString();
                        sv.Cells[i + 9, 8].Text = ltyyszc[i].msr.ToString();
                        // The rate is again shown times 100, so a stored 0.03 appears as 3.
                        sv.Cells[i + 9, 9].Text = Convert.ToString(ltyyszc[i].sl * 100);
                        sv.Cells[i + 9, 10].Text = ltyyszc[i].skxj.ToString();
                        sv.Cells[i + 9, 11].Text = ltyyszc[i].ynse.ToString();
                        sv.Cells[i + 9, 12].Text = ltyyszc[i].jmse.ToString();
                        sv.Cells[i + 9, 13].Text = ltyyszc[i].qcqjse.ToString();
                        sv.Cells[i + 9, 14].Text = ltyyszc[i].qqdjse.ToString();
                        sv.Cells[i + 9, 15].Text = ltyyszc[i].yjxj.ToString();
                        sv.Cells[i + 9, 16].Text = ltyyszc[i].yjse.ToString();
                        sv.Cells[i + 9, 17].Text = ltyyszc[i].yjkjse.ToString();
                        sv.Cells[i + 9, 18].Text = ltyyszc[i].yjqjse.ToString();
                        sv.Cells[i + 9, 19].Text = ltyyszc[i].ybxj.ToString();
                        sv.Cells[i + 9, 20].Text = ltyyszc[i].ybse.ToString();
                        sv.Cells[i + 9, 21].Text = ltyyszc[i].ybqjse.ToString();
                    }
                }

                //表尾的数据
                IList<TS_DSSBB_MAIN> ltdwsbbM = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbm.BXH);
                if (ltdwsbbM.Count > 0)
                {
                    sv.Cells[2, 1].Text = ltdwsbbM[0].nsrsbh;
                    sv.Cells[3, 1].Text = ltdwsbbM[0].nsrmc;
                    sv.Cells[4, 0].Text = ltdwsbbM[0].sqq + ltdwsbbM[0].sqz;
                    sv.Cells[4, 10].Text = "填表日期：" + ltdwsbbM[0].tbrq.Substring(0, 4) + "年" + ltdwsbbM[0].tbrq.Substring(4, 2) + "月" + ltdwsbbM[0].tbrq.Substring(6, 2) + "日";
                    // The acceptance person and date both go on row 32, at columns 1 and 10; the
                    // date column matches the fill-date column of the header.
                    sv.Cells[32, 1].Text = ltdwsbbM[0].slr;
                    sv.Cells[32, 10].Text = ltdwsbbM[0].slrq;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bxrq);
        }

    }
}
