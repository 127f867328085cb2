/*
 * These methods fill the form's FarPoint sheets for the supplementary schedules, the balance sheet
 * and the income statement from saved filings. Each loader writes the period and company header
 * cells and looks up the OD_BB_BSY filing record by taxpayer number, a per-sheet numeric code and
 * the period key from GetSq. When a record is found, the formula-check toggle follows its SFGSJY
 * flag, its detail rows are fetched by BXH, and each row is placed at its LC value plus a
 * per-sheet row offset. When none is found, formula checking is switched on, and some sheets call
 * LoadSQSJ as well. The sheets share PublicInfo.Sys_Comp, tsbFormula and fpSpread1, and the
 * balance sheet also reads the previous month's filing to set its opening columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Public;
using System.Collections;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region Load 附录资料2 3

        /// <summary>
        /// Loads the sheet stored under filing code 102. It is the only loader here that locks
        /// cells according to company flags: row 8 is locked before data is written and row 12
        /// after, so saved values still fill the locked cells.
        /// </summary>
        private void Load_SB_3FLZL2(SheetView sv)
        {
            // For region code 22 when SFFDQ_BZ is 0, the three value cells of sheet row 8 are
            // locked before any data is loaded.
            if (PublicInfo.Sys_Comp.QYDM == 22 && PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    sv.Cells[8, 5 + i].Locked = true;
                }
            }
            // The lookup key comes from GetSq, but the header below is built from SSSQStr and
            // SSSZStr, so the period shown and the period loaded come from separate sources.
            string sb_bz = GetSq();
            // SSSQStr and SSSZStr must be at least 10 characters with the year at 0, month at 5
            // and day at 8, as in "2015-03-01"; shorter strings throw here.
            sv.Cells[2, 0].Text = string.Format("税款所属期： {0}年{1}月{2}日 至{3}年{4}月{5}日", this.SSSQStr.Substring(0, 4), this.SSSQStr.Substring(5, 2), this.SSSQStr.Substring(8, 2), this.SSSZStr.Substring(0, 4), this.SSSZStr.Substring(5, 2), this.SSSZStr.Substring(8, 2));
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // 102 selects this schedule's filing for the taxpayer and the period returned by
            // GetSq; a null result means nothing has been saved for the period.
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, sb_bz);
            if (OD_BB_BSY != null)
            {
                // The formula-check toggle follows the saved SFGSJY flag. The handler is called
                // directly so its effect applies at load time, whatever the toggle held before.
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                //加载申报数据
                IList<OD_ZZ_FLZL2> lists = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // Saved rows are split into four runs by list position, and each run has its own
                // row offset (5, 7, 9, 11) because the sheet puts section heading rows between the
                // runs. This relies on the list coming back in LC order with exactly these counts.
                for (int i = 0; i <= 12 && i < lists.Count; i++)
                {
                    // A cell whose template text contains "--" is a blank the form does not use,
                    // so saved values never overwrite it. The same guard is applied to every cell
                    // filled below.
                    if (!sv.Cells[lists[i].LC + 5, 5].Text.Contains("--"))
                    {
                        // For example, a saved row at list position 0 with LC = 1 lands on sheet
                        // row 6, with FS in column 5, JE in column 6 and SE in column 7.
                        sv.Cells[lists[i].LC + 5, 5].Text = lists[i].FS.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 6].Text = lists[i].JE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 7].Text = lists[i].SE.ToString();
                    }
                }
                // This run fills only column 5, using the tax amount SE.
                for (int i = 13; i <= 23 && i < lists.Count; i++)
                {
                    // With offset 7, a row in this run with LC = 14 goes to sheet row 21. Columns
                    // 6 and 7 of these rows are not touched, whatever the saved FS and JE hold.
                    if (!sv.Cells[(lists[i].LC + 7), 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 7, 5].Text = lists[i].SE.ToString();
                    }
                }
                for (int i = 24; i <= 34 && i < lists.Count; i++)
                {
                    // This third run, list positions 24 to 34, returns to the three-column layout,
                    // shifted down by 9 rows.
                    if (!sv.Cells[lists[i].LC + 9, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 9, 5].Text = lists[i].FS.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 9, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 9, 6].Text = lists[i].JE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 9, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 9, 7].Text = lists[i].SE.ToString();
                    }
                }
                for (int i = 35; i <= 36 && i < lists.Count; i++)
                {
                    // Only list positions 35 and 36 are read here. Any saved rows past position 36
                    // are ignored, as are rows beyond a run's upper bound.
                    if (!sv.Cells[lists[i].LC + 11, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 11, 5].Text = lists[i].FS.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 11, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 11, 6].Text = lists[i].JE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 11, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 11, 7].Text = lists[i].SE.ToString();
                    }
                }
            }
            else
            {
                // With no saved filing, formula checking is switched on and LoadSQSJ supplies the
                // starting data.
                tsbFormula.Checked = true;
                // The handler is called explicitly here too, so the toggle's effect is in place
                // before LoadSQSJ fills the sheet.
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            // When SD_SFFSDKDJYW is 0, row 12 columns 5 to 7 are locked after loading, so saved
            // values still show but cannot be edited.
            if (PublicInfo.Sys_Comp.SD_SFFSDKDJYW == 0)
            {
                // This lock runs whether or not a saved filing was found, so it also covers data
                // written by LoadSQSJ.
                FpSOperater.LockBlock(sv, 12, 12, 5, 7);
            }
        }
        /// <summary>
        /// Loads the sheet stored under filing code 103. Unlike schedules 2 and 4 there is no cap
        /// on the number of saved rows, so every returned row is written. An empty list leaves the
        /// template values as they are.
        /// </summary>
        private void Load_SB_4FLZL3(SheetView sv)
        {
            string sb_bz = GetSq();
            // The header is built the same way as in Load_SB_3FLZL2 and has the same length
            // requirement on SSSQStr and SSSZStr. Only the company label in row 3 differs.
            sv.Cells[2, 0].Text = string.Format("税款所属期： {0}年{1}月{2}日 至{3}年{4}月{5}日", this.SSSQStr.Substring(0, 4), this.SSSQStr.Substring(5, 2), this.SSSQStr.Substring(8, 2), this.SSSZStr.Substring(0, 4), this.SSSZStr.Substring(5, 2), this.SSSZStr.Substring(8, 2));
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Code 103 together with the period key identifies this schedule's saved record. Its
            // BXH links the detail rows fetched below.
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, sb_bz);
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                //加载申报数据
                IList<OD_ZZ_FLZL3> lists = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // Each saved row is written at sheet row LC + 6, so LC values have to stay within
                // the template's rows.
                for (int i = 0; i < lists.Count; i++)
                {
                    // Columns 2 to 7 take MSXSE, QCYE, BQFSE, BQYKCJE, BQSJKCJE and QMYE in that
                    // order. For example, LC = 2 fills sheet row 8.
                    if (!sv.Cells[lists[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 2].Text = lists[i].MSXSE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 3].Text = lists[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 4].Text = lists[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 5].Text = lists[i].BQYKCJE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 6].Text = lists[i].BQSJKCJE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 7].Text = lists[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                // As with schedule 2, a missing filing hands the sheet to LoadSQSJ after formula
                // checking is switched on.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Loads the sheet stored under filing code 104 from two detail lists that share one BXH.
        /// The first list fills the upper block at offset 6, and the second fills a lower block at
        /// offset 9.
        /// </summary>
        private void Load_SB_5FLZL4(SheetView sv)
        {
            string sb_bz = GetSq();
            sv.Cells[2, 0].Text = string.Format("税款所属期： {0}年{1}月{2}日 至{3}年{4}月{5}日", this.SSSQStr.Substring(0, 4), this.SSSQStr.Substring(5, 2), this.SSSQStr.Substring(8, 2), this.SSSZStr.Substring(0, 4), this.SSSZStr.Substring(5, 2), this.SSSZStr.Substring(8, 2));
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, sb_bz);
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                //加载申报数据
                IList<OD_ZZ_FLZL4> lists = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // At most the first 6 saved rows are written, at sheet row LC + 6 (line 1 on row 7, as the layout and frmOD_ZZS_YB have it); anything beyond
                // is ignored.
                for (int i = 0; i < lists.Count && i < 6; i++)
                {
                    // Columns 2 to 6 take QCYE, BQFSE, BQYDJSE, BQSJDJSE and QMYE. This is one
                    // column fewer than schedule 3, because column 7 is not written for these
                    // rows.
                    if (!sv.Cells[lists[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 2].Text = lists[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 3].Text = lists[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 4].Text = lists[i].BQYDJSE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 5].Text = lists[i].BQSJDJSE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 6, 6].Text = lists[i].QMYE.ToString();
                    }
                }
                // the 加计抵减 lines 6 to 8, saved with the sheet's second part
                foreach (OD_ZZ_FLZL4_2SEDJQKB jj in BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH = " + OD_BB_BSY.BXH))
                {
                    // The six values go to columns 2 to 7 of row LC + 9. For example, a row with
                    // LC = 6 fills sheet row 15. Unlike the block above, there is no "--" guard
                    // and no row cap, so every cell in these columns is overwritten.
                    object[] values = { jj.QCYE, jj.BQFSE, jj.BQTJE, jj.BQKDJE, jj.BQSJDJE, jj.QMYE };
                    for (int c = 0; c < values.Length; c++)
                        sv.Cells[jj.LC + 9, c + 2].Text = values[c].ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                // A missing filing leaves both blocks to LoadSQSJ, because neither detail list is
                // read in this branch.
                LoadSQSJ();
            }
        }

        #endregion


        #region Load 附列资料 5 6
        /// <summary>
        /// Loads the sheet stored under filing code 110, a list that grows with the saved data. Its
        /// headers sit one row higher than in schedules 2 to 4, at rows 1 and 2, and the date cell
        /// is in column 3.
        /// </summary>
        private void Load_SB_FLZL5(SheetView sv)
        {
            string sb_bz = GetSq();
            // The lookup runs before the headers are written because the fill-date cell depends on
            // whether a record exists.
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 110, sb_bz);
            sv.Cells[1, 0].Text = string.Format("税款所属期： {0}年{1}月{2}日 至{3}年{4}月{5}日", this.SSSQStr.Substring(0, 4), this.SSSQStr.Substring(5, 2), this.SSSQStr.Substring(8, 2), this.SSSZStr.Substring(0, 4), this.SSSZStr.Substring(5, 2), this.SSSZStr.Substring(8, 2));
            // The fill date is the saved filing's entry time, or today when nothing is saved yet.
            if (OD_BB_BSY != null) sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // Row 2 holds the company name here, because row 1 is shared by the period text and
            // the fill date.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_FLZL5> lists = BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // Saved rows are laid out by LC with the sheet offset of 3. Every row but the last
                // gets the five text columns; the last saved row only writes the tax amount, so it
                // is treated as a totals row sitting below the detail lines.
                for (int i = 0; i < lists.Count; i++)
                {
                    //新增行
                    if (i >= 1 && i < lists.Count - 1)
                    {
                        // Only middle rows insert a line. For example, with four saved rows the
                        // loop calls tsbAddLine_5 at i = 1 and i = 2. Row 0 is written without
                        // inserting, and row 3 is the totals row.
                        tsbAddLine_5();
                    }
                    if (i < lists.Count - 1)
                    {
                        if (!sv.Cells[lists[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 0].Text = lists[i].KJRNSRSBH.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 1].Text = lists[i].KJRMC.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 2].Text = lists[i].ZSJGMC.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 3].Text = lists[i].DKDJXM.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 4].Text = lists[i].DKDJPZBH.ToString();
                        }
                    }
                    // SE is written for every saved row, including the final totals row, which
                    // skips the five text columns above.
                    if (!sv.Cells[lists[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 5].Text = lists[i].SE.ToString();
                    }
                    // Ends any edit in progress after each row so the written text is committed
                    // before the next line is inserted.
                    fpSpread1.StopCellEditing();

                }
            }
            else
            {
                // No LoadSQSJ call follows here, so a period with no saved filing shows the
                // template's single blank line.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the sheet stored under filing code 124 in the same pattern as Load_SB_FLZL5. Rows
        /// are inserted with tsbAddLine_6, the detail rows have six text columns (0 to 5), and the
        /// last row carries only JE. The fill date is in column 4.
        /// </summary>
        private void Load_SB_FLZL6(SheetView sv)
        {
            string sb_bz = GetSq();
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, sb_bz);

            sv.Cells[1, 0].Text = string.Format("税款所属期： {0}年{1}月{2}日 至{3}年{4}月{5}日", this.SSSQStr.Substring(0, 4), this.SSSQStr.Substring(5, 2), this.SSSQStr.Substring(8, 2), this.SSSZStr.Substring(0, 4), this.SSSZStr.Substring(5, 2), this.SSSZStr.Substring(8, 2));
            if (OD_BB_BSY != null) sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_FLZL6> lists = BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < lists.Count; i++)
                {
                    //新增行
                    if (i >= 1 && i < lists.Count - 1)
                    {
                        // As in schedule 5, the first and last saved rows do not insert a line.
                        // With three saved rows, only i = 1 adds one.
                        tsbAddLine_6();
                    }
                    if (i < lists.Count - 1)
                    {
                        if (!sv.Cells[(lists[i].LC + 3), 0].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 0].Text = lists[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[(lists[i].LC + 3), 1].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 1].Text = lists[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[(lists[i].LC + 3), 2].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 2].Text = lists[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[(lists[i].LC + 3), 3].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 3].Text = lists[i].FPDM.ToString();
                        }
                        if (!sv.Cells[(lists[i].LC + 3), 4].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 4].Text = lists[i].FPHM.ToString();
                        }
                        // Column 5 is filled from FWXMMC, the service name.
                        if (!sv.Cells[(lists[i].LC + 3), 5].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 3, 5].Text = lists[i].FWXMMC.ToString();
                        }
                    }
                    // JE in column 6 is the one value written for every row, including the final
                    // totals row.
                    if (!sv.Cells[(lists[i].LC + 3), 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 6].Text = lists[i].JE.ToString();
                    }
                    // As in schedule 5, this commits the row's text before the next iteration may
                    // insert a line.
                    fpSpread1.StopCellEditing();

                }
            }
            else
            {
                // With no saved filing, the sheet keeps its template layout and LoadSQSJ is not
                // called.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

        }

        private void Load_SB_6GDZCB(SheetView sv)
        { 
        }

        #endregion


        #region Load 7ZCFZB

        /// <summary>
        /// Loads the balance sheet stored under filing code 107. A first pass fills the opening and
        /// closing columns from this period's filing. A second pass then rewrites the opening
        /// columns from the previous month's filing, when one exists.
        /// </summary>
        private void Load_SB_7ZCFZB(SheetView sv)
        {

            string sb_bz = GetSq();
            // The record found here also controls whether the opening-balance pass further down
            // runs at all.
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 107, sb_bz);
            // The report date cell holds a plain yyyy-MM-dd date, with no label text.
            if (OD_BB_BSY != null) sv.Cells[1, 0].Text = Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy-MM-dd");
            else sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Row 2 carries the company name with a preparing-unit label. The period header used
            // by the schedules is not written on this sheet.
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_ZCFZB> lists = BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // Row numbers are read from the sheet's own line-number columns (2 on the left, 7
                // on the right) rather than offset from LC, so each side matches saved rows by LC
                // value; rows whose number cell parses to zero or less are headings and are
                // skipped.
                for (int i = 6; i <= 41; i++)
                {
                    // For example, if the cell at row 10, column 2 reads 5, the saved row with LC
                    // = 5 supplies NCS to column 3 and QMS to column 4 of row 10.
                    int lc=OD_DataConvert.GetInt32FromCellText(sv.Cells[i,2].Text);
                    if (lc > 0)
                    {
                        // When several saved rows share an LC, FirstOrDefault takes the first.
                        // When none match, the sheet's cells keep whatever the template held.
                        var lis = lists.FirstOrDefault(j => j.LC == lc);
                        if (lis != null) {
                            sv.Cells[i, 3].Text = lis.NCS.ToString();
                            sv.Cells[i, 4].Text = lis.QMS.ToString();
                        }
                    }
                    // The right half of each row is matched the same way, using the number in
                    // column 7 and writing NCS and QMS to columns 8 and 9.
                    lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                    if (lc > 0)
                    {
                        var lis = lists.FirstOrDefault(j => j.LC == lc);
                        if (lis != null) {
                            sv.Cells[i, 8].Text = lis.NCS.ToString();
                            sv.Cells[i, 9].Text = lis.QMS.ToString();
                        }
                    }
                }
            }

            //取期初
            string TBQYF = OD_SB_Date.MonthStringLast;
            // The previous month's filing is looked up with the same code 107 and the
            // MonthStringLast period key. The lookup happens whether or not the current period has
            // a record.
            OD_BB_BSY OD_BB_BSY2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 107, TBQYF);
            // The whole opening-balance step runs only when the current period already has a saved
            // balance sheet; with none, OD_BB_BSY2 is never read and the formula toggle is set on
            // instead.
            if (OD_BB_BSY != null)
            {
                // In a January period, the previous filing's closing QMS becomes this sheet's
                // opening value. In any other month, the previous filing's NCS is copied into the
                // same opening columns instead.
                if (OD_SB_Date.MonthDate.Month == 1 && OD_BB_BSY2 != null)
                {
                    // This fetch reads the previous filing's rows by its own BXH. It is matched
                    // against the same line-number columns as the first pass.
                    IList<OD_ZZ_ZCFZB> lists = BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + OD_BB_BSY2.BXH);
                    for (int i = 6; i <= 41; i++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                        if (lc > 0)
                        {
                            var lis = lists.FirstOrDefault(j => j.LC == lc);
                            if (lis != null)
                            {
                                // In January only the opening columns 3 and 8 change; the closing
                                // columns 4 and 9 keep the values from the first pass.
                                sv.Cells[i, 3].Text = lis.QMS.ToString();
                            }
                        }
                        lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                        if (lc > 0)
                        {
                            var lis = lists.FirstOrDefault(j => j.LC == lc);
                            if (lis != null)
                            {
                                sv.Cells[i, 8].Text = lis.QMS.ToString();
                            }
                        }
                    } 
                }
                else
                    if (OD_BB_BSY2 != null)
                    {
                        // This is the non-January case. Only NCS from the previous filing is used,
                        // and it overwrites the opening columns 3 and 8 that the first pass set
                        // from the current filing.
                        IList<OD_ZZ_ZCFZB> lists = BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + OD_BB_BSY2.BXH);
                        for (int i = 6; i <= 41; i++)
                        {
                            int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                            if (lc > 0)
                            {
                                var lis = lists.FirstOrDefault(j => j.LC == lc);
                                if (lis != null)
                                {
                                    sv.Cells[i, 3].Text = lis.NCS.ToString();
                                }
                            }
                            lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                            if (lc > 0)
                            {
                                var lis = lists.FirstOrDefault(j => j.LC == lc);
                                if (lis != null)
                                {
                                    sv.Cells[i, 8].Text = lis.NCS.ToString();
                                }
                            }
                        } 
                    }
            }
            else
            {
                // This branch runs only when the current period has no saved balance sheet, so the
                // sheet keeps its template values apart from the date and company cells.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            } 
        }


        #endregion

        /// <summary>
        /// Loads the income statement stored under filing code 106. It uses the same date and
        /// company header layout as the balance sheet, but places rows by LC offset instead of
        /// matching line-number cells.
        /// </summary>
        private void Load_SB_8SYB(SheetView sv)
        { 

            string sb_bz = GetSq();
            // As on the balance sheet, the record is fetched first because the date cell in row 1
            // depends on it.
            OD_BB_BSY OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 106, sb_bz);
            if (OD_BB_BSY != null) sv.Cells[1, 0].Text = Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy-MM-dd");
            else sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_SYB> lists = BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + OD_BB_BSY.BXH);
                // At most 18 saved rows are written, at sheet row LC + 4, with the month amount in
                // column 2 and the year-to-date total in column 3.
                for (int i = 0; i < lists.Count && i <= 17; i++)
                {
                    // For example, a saved row with LC = 1 fills sheet row 5, with BYS in column 2
                    // and BNLJ in column 3.
                    if (!sv.Cells[lists[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 4, 2].Text = lists[i].BYS.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 4, 3].Text = lists[i].BNLJ.ToString();
                    }

                }
            }
            else
            {
                // No previous-period data is read for this sheet, so a missing filing leaves the
                // template values in place.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            } 
        }
    }
}
