/*
 * Fills the schedule sheets of an income-tax return form from stored records, with one loader per
 * schedule, each writing into the SheetView it is given. Each loader gets the current period from
 * GetShuiQi. It then asks the BSY business object for the header matching the company's NSRSBH, a
 * per-schedule numeric code and that period, and sets the formula toggle from the header's SFGSJY
 * flag before writing any cell. When a header exists, its BXH selects the detail rows: each row's
 * LC plus a fixed per-schedule offset picks the sheet row, and fixed column indexes pick the
 * fields. Cells whose current text contains "--" are never overwritten, and without a header the
 * formula toggle is switched on and no amounts are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {

        #region 加载分表数据 SDS-JRFB1

        /// <summary>
        /// Loads the schedule stored under header code 5312. It is the only loader here that also
        /// writes the fill date, and its detail rows sit three sheet rows below their LC value.
        /// </summary>
        private void Load_SDS_JRFB1(SheetView sv)
        {
            // Row 2, column 0 gets a label plus the local date as a four-digit year and two-digit
            // month and day, separated by the 年/月/日 markers. The date is written before the header
            // lookup, so it appears even when no stored record exists.
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // The period string is the third key of the header lookup, so a different period finds
            // a different header or none.
            string strSkssqq = GetShuiQi();
            // GetModel yields null when nothing matches the company, code and period; that sends
            // control to the else branch, which loads no amounts.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5312, strSkssqq);
            if (bsyModel != null)
            {
                // Only the exact value 1 turns formulas on; 0 or any other value turns them off.
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    // The handler is called directly with a null sender and null arguments, so the
                    // formula state takes effect here, before any stored amount is written. These
                    // calls only work if the handler never dereferences its parameters.
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The detail query is a condition string with the header's BXH inserted by
                // string.Format, so only rows belonging to this header come back. An empty list
                // leaves the sheet as it already is.
                IList<OD_SD_FLZL_01JR> list = BLLInstance.CreateOD_SD_FLZL_01JR().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // The sheet row is LC + 3 and column 2 holds the amount, so LC 1 lands on row
                    // 4. Existing text containing "--" is kept; anything else, including empty
                    // text, is replaced by JE.ToString().
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list[i].LC + 3, 2].Text = list[i].JE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // With no stored header, formulas default to on, and every cell keeps whatever the
                // sheet already shows.
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 加载分表数据 SDS-JRFB2

        /// <summary>
        /// Same flow as the previous loader, for header code 5322 and without the fill date. Its
        /// rows start two sheet rows below LC.
        /// </summary>
        private void Load_SDS_JRFB2(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5322, strSkssqq);
            if (bsyModel != null)
            {
                // As in every loader, the formula toggle is set before the detail rows are
                // fetched, so the formula state is in place when the amounts arrive.
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_02JR> list = BLLInstance.CreateOD_SD_FLZL_02JR().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // The offset here is 2: LC 1 writes sheet row 3, column 2, and LC 10 writes
                    // row 12.
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--")) sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // A missing header leaves the sheet unfilled apart from switching formulas on.
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-SYFB1

        /// <summary>
        /// Loads header code 5313 into a single amount column, placing each row two sheet rows
        /// below its LC.
        /// </summary>
        private void Load_SDS_SYFB1(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5313, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {                    
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_01SY> list = BLLInstance.CreateOD_SD_FLZL_01SY().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // With LC 5 the amount lands on row 7. Every record is written, with no
                    // position skipped.
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--")) sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-SYFB2

        /// <summary>
        /// Loads header code 5323 into a single amount column, with an offset of three rows like
        /// the 5312 schedule.
        /// </summary>
        private void Load_SDS_SYFB2(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5323, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_02SY> list = BLLInstance.CreateOD_SD_FLZL_02SY().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // LC 5 writes row 8 here, one row lower than the 5313 schedule, because the
                    // offset is 3 rather than 2.
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list[i].LC + 3, 2].Text = list[i].JE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-FB03

        /// <summary>
        /// Loads header code 533, whose rows carry four amounts each, into columns 2 through 5 at
        /// LC + 3.
        /// </summary>
        private void Load_SDS_FB03(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 533, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_03> list = BLLInstance.CreateOD_SD_FLZL_03().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // Positions are skipped by list index, not by LC, so the result depends on the
                    // order GetModelList returns. Positions 0, 19 and 40 leave their rows
                    // untouched; every other position writes four amounts. A list shorter than 20
                    // entries never reaches the second or third skip.
                    if (i != 0 && i != 19 && i != 40)
                    {
                        // Columns 2 to 5 take ZZJE, SSJE, TZJE and TJJE in that order. Each cell
                        // is tested for "--" on its own, so one protected cell does not stop the
                        // rest of the row from being filled.
                        if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list[i].LC + 3, 2].Text = list[i].ZZJE.ToString();
                        if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--")) sv.Cells[list[i].LC + 3, 3].Text = list[i].SSJE.ToString();
                        if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--")) sv.Cells[list[i].LC + 3, 4].Text = list[i].TZJE.ToString();
                        if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--")) sv.Cells[list[i].LC + 3, 5].Text = list[i].TJJE.ToString();
                    }
                }

            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // A missing header leaves all four columns as they are.
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion 

        #region 加载分表数据 SDS-FB04

        /// <summary>
        /// Loads header code 534, the widest single-group schedule here: eleven fields per record,
        /// placed five rows below LC.
        /// </summary>
        private void Load_SDS_FB04(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 534, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_FLZL_04> list = BLLInstance.CreateOD_SD_FLZL_04().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // The sheet row is LC + 5, so LC 1 writes row 6. Columns 2 through 12 take ND
                    // first and KZJMBKSE last, one field per column in the order listed. No
                    // position is skipped.
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--")) sv.Cells[list[i].LC + 5, 2].Text = list[i].ND.ToString();
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--")) sv.Cells[list[i].LC + 5, 3].Text = list[i].YLEHKSE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("--")) sv.Cells[list[i].LC + 5, 4].Text = list[i].HBFLQYZRKMBKSE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--")) sv.Cells[list[i].LC + 5, 5].Text = list[i].DNKMBSDE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--")) sv.Cells[list[i].LC + 5, 6].Text = list[i].DERN.ToString();
                    if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("--")) sv.Cells[list[i].LC + 5, 7].Text = list[i].DSANN.ToString();
                    if (!sv.Cells[list[i].LC + 5, 8].Text.Contains("--")) sv.Cells[list[i].LC + 5, 8].Text = list[i].DSIN.ToString();
                    if (!sv.Cells[list[i].LC + 5, 9].Text.Contains("--")) sv.Cells[list[i].LC + 5, 9].Text = list[i].DWUN.ToString();
                    if (!sv.Cells[list[i].LC + 5, 10].Text.Contains("--")) sv.Cells[list[i].LC + 5, 10].Text = list[i].DHJ.ToString();
                    if (!sv.Cells[list[i].LC + 5, 11].Text.Contains("--")) sv.Cells[list[i].LC + 5, 11].Text = list[i].BNDKMBKSE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 12].Text.Contains("--")) sv.Cells[list[i].LC + 5, 12].Text = list[i].KZJMBKSE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-FB05

        /// <summary>
        /// Loads header code 535 into one amount column at LC + 2. The final record supplies a
        /// different field from the others.
        /// </summary>
        private void Load_SDS_FB05(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 535, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_FLZL_05> list = BLLInstance.CreateOD_SD_FLZL_05().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    //最后一行单独取值
                    if (i != list.Count - 1)
                    {
                        // Every entry except the final one writes JE into column 2.
                        if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--")) sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                    else
                    {
                        // The final entry writes its QY field instead of JE; with 5 records,
                        // position 4 is the one that takes QY. A single-record list uses only this
                        // branch, and an empty list uses neither.
                        if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--")) sv.Cells[list[i].LC + 2, 2].Text = list[i].QY.ToString();
                    }

                }

            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-FB06

        /// <summary>
        /// Loads header code 536 as two groups of the same record type, told apart by BZ. Both
        /// groups use a country-name column followed by sixteen item columns at LC + 3, and both
        /// can grow the sheet while loading.
        /// </summary>
        private void Load_SDS_FB06(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 536, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The first group is the BZ=0 set for this header.
                IList<OD_SD_FLZL_06> list = BLLInstance.CreateOD_SD_FLZL_06().GetModelList(string.Format("BXH = {0} and BZ=0", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // This condition holds for every position except the last, so n records
                    // produce n-1 AddLineZhijie calls; 3 records call it at positions 0 and 1, and
                    // a single record never calls it. Each call is made before that record's cells
                    // are written.
                    if (i >= 0 && i < list.Count - 1)
                    {
                        AddLineZhijie();//动态添加行
                    }
                    // GJMC goes to column 1, and ITEM1 through ITEM16 go to columns 2 through 17,
                    // all on row LC + 3. With LC 2 the whole record lands on row 5.
                    if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--")) sv.Cells[list[i].LC + 3, 1].Text = list[i].GJMC.ToString();
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list[i].LC + 3, 2].Text = list[i].ITEM1.ToString();
                    if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--")) sv.Cells[list[i].LC + 3, 3].Text = list[i].ITEM2.ToString();
                    if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--")) sv.Cells[list[i].LC + 3, 4].Text = list[i].ITEM3.ToString();
                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--")) sv.Cells[list[i].LC + 3, 5].Text = list[i].ITEM4.ToString();
                    if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("--")) sv.Cells[list[i].LC + 3, 6].Text = list[i].ITEM5.ToString();
                    if (!sv.Cells[list[i].LC + 3, 7].Text.Contains("--")) sv.Cells[list[i].LC + 3, 7].Text = list[i].ITEM6.ToString();
                    if (!sv.Cells[list[i].LC + 3, 8].Text.Contains("--")) sv.Cells[list[i].LC + 3, 8].Text = list[i].ITEM7.ToString();
                    if (!sv.Cells[list[i].LC + 3, 9].Text.Contains("--")) sv.Cells[list[i].LC + 3, 9].Text = list[i].ITEM8.ToString();
                    if (!sv.Cells[list[i].LC + 3, 10].Text.Contains("--")) sv.Cells[list[i].LC + 3, 10].Text = list[i].ITEM9.ToString();
                    if (!sv.Cells[list[i].LC + 3, 11].Text.Contains("--")) sv.Cells[list[i].LC + 3, 11].Text = list[i].ITEM10.ToString();
                    if (!sv.Cells[list[i].LC + 3, 12].Text.Contains("--")) sv.Cells[list[i].LC + 3, 12].Text = list[i].ITEM11.ToString();
                    if (!sv.Cells[list[i].LC + 3, 13].Text.Contains("--")) sv.Cells[list[i].LC + 3, 13].Text = list[i].ITEM12.ToString();
                    if (!sv.Cells[list[i].LC + 3, 14].Text.Contains("--")) sv.Cells[list[i].LC + 3, 14].Text = list[i].ITEM13.ToString();
                    if (!sv.Cells[list[i].LC + 3, 15].Text.Contains("--")) sv.Cells[list[i].LC + 3, 15].Text = list[i].ITEM14.ToString();
                    if (!sv.Cells[list[i].LC + 3, 16].Text.Contains("--")) sv.Cells[list[i].LC + 3, 16].Text = list[i].ITEM15.ToString();
                    if (!sv.Cells[list[i].LC + 3, 17].Text.Contains("--")) sv.Cells[list[i].LC + 3, 17].Text = list[i].ITEM16.ToString();
                    // Ends any cell edit in progress on fpSpread1 once per record, before the next
                    // row addition or the next record's writes.
                    fpSpread1.StopCellEditing();
                }

                // The second query fetches the BZ=1 set for the same header. It is placed by the
                // same LC + 3 rule, so its LC values alone decide where it lands relative to the
                // first group.
                IList<OD_SD_FLZL_06> list2 = BLLInstance.CreateOD_SD_FLZL_06().GetModelList(string.Format("BXH = {0} and BZ=1", bsyModel.BXH));
                for (int i = 0; i < list2.Count; i++)
                {
                    // This range differs from the first group: only positions 1 through n-2 call
                    // AddLineJianjie, so n records produce n-2 calls. For example, 4 records call
                    // it at positions 1 and 2, and fewer than 3 records never call it.
                    if (i >= 1 && i < list2.Count - 1)
                    {
                        AddLineJianjie();//动态添加行
                    }
                    // Same column map as the first group: the name in column 1 and the sixteen
                    // items in columns 2 to 17.
                    if (!sv.Cells[list2[i].LC + 3, 1].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 1].Text = list2[i].GJMC.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 2].Text = list2[i].ITEM1.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 3].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 3].Text = list2[i].ITEM2.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 4].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 4].Text = list2[i].ITEM3.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 5].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 5].Text = list2[i].ITEM4.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 6].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 6].Text = list2[i].ITEM5.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 7].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 7].Text = list2[i].ITEM6.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 8].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 8].Text = list2[i].ITEM7.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 9].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 9].Text = list2[i].ITEM8.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 10].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 10].Text = list2[i].ITEM9.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 11].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 11].Text = list2[i].ITEM10.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 12].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 12].Text = list2[i].ITEM11.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 13].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 13].Text = list2[i].ITEM12.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 14].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 14].Text = list2[i].ITEM13.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 15].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 15].Text = list2[i].ITEM14.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 16].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 16].Text = list2[i].ITEM15.ToString();
                    if (!sv.Cells[list2[i].LC + 3, 17].Text.Contains("--")) sv.Cells[list2[i].LC + 3, 17].Text = list2[i].ITEM16.ToString();
                    // As in the first group, the edit is ended after each record and before the
                    // next AddLineJianjie call.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // Without a header, neither group is queried and no rows are added.
                tsbFormula_CheckedChanged(null, null);
            }


        }
        #endregion

        #region 加载分表数据 SDS-FB07

        /// <summary>
        /// Loads header code 537. Each record fills five columns at LC + 4, except positions 0 and
        /// 4, which are skipped.
        /// </summary>
        private void Load_SDS_FB07(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 537, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_07> list = BLLInstance.CreateOD_SD_FLZL_07().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    //第0、4行不用赋值
                    if (i != 0 && i != 4)
                    {
                        // Columns 2 to 6 take QCZZJE, QCJSJC, QMZZJE, QMJSJC and NSTZE. LC 2
                        // writes row 6. The skip tests list position, so a reordered list would
                        // skip different rows.
                        if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--")) sv.Cells[list[i].LC + 4, 2].Text = list[i].QCZZJE.ToString();
                        if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--")) sv.Cells[list[i].LC + 4, 3].Text = list[i].QCJSJC.ToString();
                        if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--")) sv.Cells[list[i].LC + 4, 4].Text = list[i].QMZZJE.ToString();
                        if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("--")) sv.Cells[list[i].LC + 4, 5].Text = list[i].QMJSJC.ToString();
                        if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("--")) sv.Cells[list[i].LC + 4, 6].Text = list[i].NSTZE.ToString();
                    }

                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion 

        #region 加载分表数据 SDS-FB08

        /// <summary>
        /// Loads header code 538 into a single amount column two rows below LC, writing every
        /// record.
        /// </summary>
        private void Load_SDS_FB08(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 538, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_08> list = BLLInstance.CreateOD_SD_FLZL_08().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    // LC 3 writes row 5, column 2, unless that cell already shows "--".
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--")) sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion 

        #region 加载分表数据 SDS-FB09

        /// <summary>
        /// Loads header code 539. Each record fills seven columns at LC + 4, and positions 0, 6 and
        /// 9 are skipped.
        /// </summary>
        private void Load_SDS_FB09(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 539, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_09> list = BLLInstance.CreateOD_SD_FLZL_09().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {
                    //表头行和小计行或合计行不赋值
                    if (i != 0 && i != 6 && i != 9)
                    {
                        // Columns 2 to 8 take ZZJE, JSJC, KJ, SS, BQKJ, BQSS and NSTZE. A record
                        // at position 5 with LC 5 writes row 9, while positions 0, 6 and 9 are
                        // left untouched whatever their LC.
                        if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--")) sv.Cells[list[i].LC + 4, 2].Text = list[i].ZZJE.ToString();
                        if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--")) sv.Cells[list[i].LC + 4, 3].Text = list[i].JSJC.ToString();
                        if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--")) sv.Cells[list[i].LC + 4, 4].Text = list[i].KJ.ToString();
                        if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("--")) sv.Cells[list[i].LC + 4, 5].Text = list[i].SS.ToString();
                        if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("--")) sv.Cells[list[i].LC + 4, 6].Text = list[i].BQKJ.ToString();
                        if (!sv.Cells[list[i].LC + 4, 7].Text.Contains("--")) sv.Cells[list[i].LC + 4, 7].Text = list[i].BQSS.ToString();
                        if (!sv.Cells[list[i].LC + 4, 8].Text.Contains("--")) sv.Cells[list[i].LC + 4, 8].Text = list[i].NSTZE.ToString();
                    }

                }
            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // A missing header leaves all seven columns unchanged and forces formulas on.
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion

        #region 加载分表数据 SDS-FB10

        /// <summary>
        /// Loads header code 540. Each record fills five columns at LC + 3, and no position is
        /// skipped.
        /// </summary>
        private void Load_SDS_FB10(SheetView sv)
        {
            string strSkssqq = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 540, strSkssqq);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)//是否套用公式
                {
                    //默认套用
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_10> list = BLLInstance.CreateOD_SD_FLZL_10().GetModelList(string.Format("BXH = {0}", bsyModel.BXH));
                for (int i = 0; i < list.Count; i++)
                {

                    // Columns 2 to 6 take QCYE, BQZHE, BQJTE, QMYE and NSTZE, so LC 1 writes row
                    // 4. Each cell is still guarded by its own "--" check.
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--")) sv.Cells[list[i].LC + 3, 2].Text = list[i].QCYE.ToString();
                    if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--")) sv.Cells[list[i].LC + 3, 3].Text = list[i].BQZHE.ToString();
                    if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--")) sv.Cells[list[i].LC + 3, 4].Text = list[i].BQJTE.ToString();
                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--")) sv.Cells[list[i].LC + 3, 5].Text = list[i].QMYE.ToString();
                    if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("--")) sv.Cells[list[i].LC + 3, 6].Text = list[i].NSTZE.ToString();
                }

            }
            else
            {
                //默认套用
                tsbFormula.Checked = true;
                // As in the other loaders, no header means formulas on and no stored amounts
                // written.
                tsbFormula_CheckedChanged(null, null);
            }

        }
        #endregion
    }
}
