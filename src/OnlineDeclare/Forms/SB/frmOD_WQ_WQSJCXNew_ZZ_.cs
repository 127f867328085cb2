/*
 * Loads one taxpayer's saved figures for one tax period into report sheets of the form's FarPoint
 * spread. Each loader gets the period from GetShuiQi and writes header text into fixed cells. It
 * then fetches the report's header record by taxpayer number, a per-report code and the period.
 * When a header record exists, its SFGSJY flag sets the tsbFormula toggle and its BXH keys the
 * query for detail records, which are written into cells at row offsets from each record's LC or
 * list position. When no header exists, most loaders switch the toggle on, so each loader that
 * runs overwrites the shared toggle state left by an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 非流转税相关表格处理
        /// <summary>
        /// 填充1610资产负债表2
        /// </summary>
        /// <param name="sv">sheetview</param>
        private void Load_SB_3FLZL2_1610(SheetView sv)
        {
            // The company-specific locking runs before any data is read and does not depend on
            // whether a saved record exists for the period.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                //厦门非总机构企业，锁定15，16，17栏
                if(PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
                {
                    // intLoop 0 to 2 maps to columns 5, 6 and 7 of row 8.
                    for(int intLoop = 0;intLoop<3;intLoop++)
                    {
                        sv.Cells[8, 5 + intLoop].Locked = true;
                    }
                }
            }
            // The period string is the third key of the header lookup below; a period with no
            // saved header record takes the else branch and loads no figures.
            string strShuiQi = GetShuiQi();
            // Row 2 gets the period span text and row 3 the taxpayer name; both are written even
            // when no saved record exists.
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The code 102 selects this report's header record; the other loaders pass their own
            // codes with the same taxpayer number and period.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, strShuiQi);
            if (bbBSY != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on; any other value, 0 included,
                // turns it off. The handler is called directly with null sender and arguments, so
                // it must not rely on either.
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records are fetched by the header's BXH. The loops below pick the row
                // offset by list position, so the order GetModelList returns decides which block
                // each record falls into.
                IList<OD_ZZ_FLZL2> lFLZL = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + bbBSY.BXH);
                // First block: up to 13 records (indexes 0 to 12) go to row LC + 5, with FS, JE
                // and SE in columns 5 to 7. Example: a record with LC 3 lands on row 8. Any cell
                // whose text contains "--" is left as it is.
                for (int i = 0; i <= 12 && i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 5, 5].Text = lFLZL[i].FS.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 5, 6].Text = lFLZL[i].JE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 5, 7].Text = lFLZL[i].SE.ToString();
                    }
                }
                // Indexes 13 to 23 use offset 7 and write only SE, into column 5; columns 6 and 7
                // of those rows are not touched. Example: LC 15 goes to row 22.
                for (int i = 13; i <= 23 && i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 7, 5].Text = lFLZL[i].SE.ToString();
                    }
                }
                // Indexes 24 to 34 use offset 9 and fill FS, JE and SE into columns 5 to 7, like
                // the first block.
                for (int i = 24; i <= 34 && i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 9, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 9, 5].Text = lFLZL[i].FS.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 9, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 9, 6].Text = lFLZL[i].JE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 9, 7].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 9, 7].Text = lFLZL[i].SE.ToString();
                    }
                }
                // Indexes 35 and 36 use offset 11. Short lists stop early because of the Count
                // check.
                for (int i = 35; i <= 36 && i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 11, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 11, 5].Text = lFLZL[i].FS.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 11, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 11, 6].Text = lFLZL[i].JE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 11, 7].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 11, 7].Text = lFLZL[i].SE.ToString();
                    }
                }
            }
            else
            {
                // Without a saved record no cells are filled and the toggle is forced on.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // The block lock runs last, after any values were written, and runs whether or not a
            // record was found.
            if (PublicInfo.Sys_Comp.SD_SFFSDKDJYW == 0)
            {
                FpSOperater.LockBlock(sv, 12, 12, 5, 7);
            }
        }
        /// <summary>
        /// 堆放资料3 及附表1的01改版
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_4FLZL3(SheetView sv)
        {
            // Unlike the balance loader above, this one has no cap on record count, so every
            // detail record under the BXH is written.
            string strShuiQi = GetShuiQi();
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Code 103 is the same code Load_SB_4FLZL3_1610 uses, so both loaders read the same
            // saved data.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, strShuiQi);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Records are written in list order; two records with the same LC write into the
                // same row, and the later one wins.
                IList<OD_ZZ_FLZL3> lFLZL = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + bbBSY.BXH);
                // Each record goes to row LC + 6 with six values across columns 2 to 7; LC 1 lands
                // on row 7. Cells containing "--" are skipped.
                for (int i = 0; i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 2].Text = lFLZL[i].MSXSE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 3].Text = lFLZL[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 4].Text = lFLZL[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 5].Text = lFLZL[i].BQYKCJE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 6].Text = lFLZL[i].BQSJKCJE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 7].Text = lFLZL[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 堆放资料3 及附表1的02改版
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_4FLZL3_1610(SheetView sv)
        {
            // Same lookup code, row offset and columns as Load_SB_4FLZL3; a change to one method's
            // layout does not carry over to the other.
            string strShuiQi = GetShuiQi();
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, strShuiQi);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL3> lFLZL = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + bbBSY.BXH);
                // Row is LC + 6, so LC 2 fills row 8 across columns 2 to 7, with MSXSE first and
                // QMYE last.
                for (int i = 0; i < lFLZL.Count; i++)
                {
                    if (!sv.Cells[lFLZL[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 2].Text = lFLZL[i].MSXSE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 3].Text = lFLZL[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 4].Text = lFLZL[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 5].Text = lFLZL[i].BQYKCJE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 6].Text = lFLZL[i].BQSJKCJE.ToString();
                    }
                    if (!sv.Cells[lFLZL[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 6, 7].Text = lFLZL[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 堆栈资料4
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_5FLZL4(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Code 104 is shared with Load_SB_5FLZL4_1610.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, strShuiQi);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL4> lFLZL4 = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + bbBSY.BXH);
                // A second detail list under the same BXH fills the lower part of the sheet.
                IList<OD_ZZ_FLZL4_2SEDJQKB> lFLZL4_2SEDJQKB = BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH = " + bbBSY.BXH);
                // The first list is placed by list position, not LC: record i goes to row i + 7,
                // for at most 5 records (rows 7 to 11), in columns 2 to 6.
                for (int i = 0; i < lFLZL4.Count && i < 5; i++)
                {
                    if (!sv.Cells[i + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 2].Text = lFLZL4[i].QCYE.ToString();
                    }
                    if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 3].Text = lFLZL4[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = lFLZL4[i].BQYDJSE.ToString();
                    }
                    if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 5].Text = lFLZL4[i].BQSJDJSE.ToString();
                    }
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = lFLZL4[i].QMYE.ToString();
                    }
                }
                // The second list goes to row i + 15 with six values in columns 2 to 7, with no
                // cap on count; 3 records fill rows 15 to 17.
                for (int i = 0; i < lFLZL4_2SEDJQKB.Count; i++)
                {
                    if (!sv.Cells[i + 15, 2].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 2].Text = lFLZL4_2SEDJQKB[i].QCYE.ToString();
                    }
                    if (!sv.Cells[i + 15, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 3].Text = lFLZL4_2SEDJQKB[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[i + 15, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 4].Text = lFLZL4_2SEDJQKB[i].BQTJE.ToString();
                    }
                    if (!sv.Cells[i + 15, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 5].Text = lFLZL4_2SEDJQKB[i].BQKDJE.ToString();
                    }
                    if (!sv.Cells[i + 15, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 6].Text = lFLZL4_2SEDJQKB[i].BQSJDJE.ToString();
                    }
                    if (!sv.Cells[i + 15, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 15, 7].Text = lFLZL4_2SEDJQKB[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 堆栈资料4
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_5FLZL4_1610(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, strShuiQi);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Only the first detail list is read here; the second list that Load_SB_5FLZL4
                // loads is not fetched.
                IList<OD_ZZ_FLZL4> lFLZL4 = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + bbBSY.BXH);
                // Up to 6 records, placed by LC at row LC + 5 rather than by list position; LC 2
                // goes to row 7, columns 2 to 6.
                for (int i = 0; i < lFLZL4.Count && i < 6; i++)
                {
                    if (!sv.Cells[lFLZL4[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL4[i].LC + 5, 2].Text = lFLZL4[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lFLZL4[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL4[i].LC + 5, 3].Text = lFLZL4[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lFLZL4[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL4[i].LC + 5, 4].Text = lFLZL4[i].BQYDJSE.ToString();
                    }
                    if (!sv.Cells[lFLZL4[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL4[i].LC + 5, 5].Text = lFLZL4[i].BQSJDJSE.ToString();
                    }
                    if (!sv.Cells[lFLZL4[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL4[i].LC + 5, 6].Text = lFLZL4[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 代扣代缴税收资料5 以扣缴为免费
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_FLZL5(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            // The header record is fetched before the header cells are filled because its LRSJ
            // supplies the fill date.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 110, strShuiQi);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            // The fill date comes from the saved record's LRSJ when one exists, else from today's
            // date, formatted as year, month and day.
            if (bbBSY != null)
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bbBSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // The taxpayer name sits on row 2 here, one row higher than in the FLZL2 to FLZL4
            // loaders.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL5> lFLZL = BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH = " + bbBSY.BXH);
                // The last record in the list is treated as the total row. With n records,
                // tsbAddLine_5 runs for i = 1 to n - 2, so 4 records add 2 lines, and 1 or 2
                // records add none. The line is added before that record's cells are written, so
                // row LC + 3 can exist when it is filled.
                for (int i = 0; i < lFLZL.Count; i++)
                {
                    if (i >= 1 && i < lFLZL.Count - 1)
                    {
                        //如果该支机构下的代扣代缴明细超过一行，并且不是最后一条数据，则新建一行
                        this.tsbAddLine_5();//添加代扣代缴行
                    }
                    //如果不是合计行
                    if (i != lFLZL.Count - 1)
                    {
                        // Detail records fill columns 0 to 4 at row LC + 3; LC 1 lands on row 4.
                        if (!sv.Cells[lFLZL[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 0].Text = lFLZL[i].KJRNSRSBH.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 1].Text = lFLZL[i].KJRMC.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 2].Text = lFLZL[i].ZSJGMC.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 3].Text = lFLZL[i].DKDJXM.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 4].Text = lFLZL[i].DKDJPZBH.ToString();
                        }
                    }
                    // Column 5 (SE) is written for every record, the total row included, so with a
                    // single record only SE is filled.
                    if (!sv.Cells[lFLZL[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 3, 5].Text = lFLZL[i].SE.ToString();
                    }
                    // StopCellEditing after each record ends any active cell edit before the next
                    // line is added.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 代开发票情况(填充 国税以缴款的方式进行填)资料6
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_FLZL6(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            // Code 124; the steps match Load_SB_FLZL5, but lines are added with tsbAddLine_6YB,
            // the fill date goes to column 4 and amounts to column 6.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, strShuiQi);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (bbBSY != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bbBSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL6> lFLZL = BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + bbBSY.BXH);
                for (int i = 0; i < lFLZL.Count; i++)
                {
                    // Lines are added for i from 1 to n - 2, as in Load_SB_FLZL5; with 3 records
                    // one line is added, for the record at index 1.
                    if (i >= 1 && i < lFLZL.Count - 1)
                    {
                        this.tsbAddLine_6YB();
                    }
                    if (i != lFLZL.Count - 1)
                    {
                        // Detail records fill columns 0 to 5 at row LC + 3; the last record skips
                        // these columns.
                        if (!sv.Cells[lFLZL[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 0].Text = lFLZL[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 1].Text = lFLZL[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 2].Text = lFLZL[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 3].Text = lFLZL[i].FPDM.ToString();
                        }
                        if (!sv.Cells[lFLZL[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 4].Text = lFLZL[i].FPHM.ToString();
                        }
                        // Column 5 is filled from FWXMMC, the service name.
                        if (!sv.Cells[lFLZL[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[lFLZL[i].LC + 3, 5].Text = lFLZL[i].FWXMMC.ToString();
                        }
                    }
                    // JE goes to column 6 for every record, the last one included.
                    if (!sv.Cells[lFLZL[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[lFLZL[i].LC + 3, 6].Text = lFLZL[i].JE.ToString();
                    }
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 1610固定资产加速折旧明细表(不锁定)资料6
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_6GDZCB(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            // Code 105 selects this sheet's header record.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 105, strShuiQi);
            // The taxpayer number and name share row 1 in columns 0 and 1, and the fill date goes
            // to row 2.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[1, 1].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The date here uses the yyyy-MM-dd format, unlike the year-month-day text of the
            // FLZL5 and FLZL6 loaders.
            if (bbBSY != null)
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bbBSY.LRSJ).ToString("yyyy-MM-dd"));
            else
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy-MM-dd"));
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_GDZCB> lGDZCB = BLLInstance.CreateOD_ZZ_GDZCB().GetModelList("BXH = " + bbBSY.BXH);
                // !(i > 3) caps the loop at indexes 0 to 3, so at most 4 records; each goes to row
                // LC + 3 with JXSE in column 1 and JXSELJ in column 2.
                for (int i = 0; i < lGDZCB.Count && !(i > 3); i++)
                {
                    if (!sv.Cells[lGDZCB[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[lGDZCB[i].LC + 3, 1].Text = lGDZCB[i].JXSE.ToString();
                    }
                    if (!sv.Cells[lGDZCB[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[lGDZCB[i].LC + 3, 2].Text = lGDZCB[i].JXSELJ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Runs after loading whether or not a record was found, passing false for this sheet's
            // entry in pubXMLFileLst; sv.Tag must hold a boxed int, or the cast throws.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
        }
        /// <summary>
        /// 资产负债表 资料7
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_7ZCFZB(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            // Code 107 selects this sheet's header record.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 107, strShuiQi);
            // Only the date fills row 1, with no label text.
            if (bbBSY != null)
                sv.Cells[1, 0].Text = Convert.ToDateTime(bbBSY.LRSJ).ToString("yyyy-MM-dd");
            else
                sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);
            // There is no else branch here: without a saved record the formula toggle keeps
            // whatever state an earlier loader left.
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_ZCFZB> lZCFZB = BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + bbBSY.BXH);
                // Rows 6 to 41 are scanned and matched by the LC number shown in the sheet itself,
                // not by list order; the left half reads LC from column 2, the right half from
                // column 7.
                for (int i = 6; i <= 41; i++)
                {
                    int intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                    // Numbers not greater than 0 are skipped. If several records share an LC,
                    // FirstOrDefault takes the first one. These writes have no "--" check.
                    if (intLC > 0)
                    {
                        OD_ZZ_ZCFZB model = lZCFZB.FirstOrDefault((v) => v.LC == intLC);
                        if (model != null)
                        {
                            sv.Cells[i, 3].Text = model.NCS.ToString();
                            sv.Cells[i, 4].Text = model.QMS.ToString();
                        }
                    }
                    // Example: if column 7 of row 10 shows 35, the record with LC 35 writes NCS to
                    // column 8 and QMS to column 9.
                    intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                    if (intLC > 0)
                    {
                        OD_ZZ_ZCFZB model = lZCFZB.FirstOrDefault((v) => v.LC == intLC);
                        if (model != null)
                        {
                            sv.Cells[i, 8].Text = model.NCS.ToString();
                            sv.Cells[i, 9].Text = model.QMS.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 损益表 资料8
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_8SYB(SheetView sv)
        {
            string strShuiQi = GetShuiQi();
            // Code 106 selects this sheet's header record.
            OD_BB_BSY bbBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 106, strShuiQi);
            if (bbBSY != null)
                sv.Cells[1, 0].Text = Convert.ToDateTime(bbBSY.LRSJ).ToString("yyyy-MM-dd");
            else
                sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // The unit name goes to row 2 under the date row, as in Load_SB_7ZCFZB.
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bbBSY != null)
            {
                if (bbBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_SYB> lSYB = BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + bbBSY.BXH);
                // At most 18 records (indexes 0 to 17), each at row LC + 4, with BYS in column 2
                // and BNLJ in column 3; LC 1 lands on row 5. Cells containing "--" are skipped.
                for (int i = 0; i < lSYB.Count && !(i > 17); i++)
                {
                    if (!sv.Cells[lSYB[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[lSYB[i].LC + 4, 2].Text = lSYB[i].BYS.ToString();
                    }
                    if (!sv.Cells[lSYB[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[lSYB[i].LC + 4, 3].Text = lSYB[i].BNLJ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
