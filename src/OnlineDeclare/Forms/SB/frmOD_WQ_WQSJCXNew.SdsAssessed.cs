/*
 * Fills FarPoint Spread sheets for several tax report forms with the company's stored figures for
 * the chosen period. Each Load method writes header text from PublicInfo.Sys_Comp and a period
 * span, then looks up one header record through CreateOD_BB_BSY().GetModel using the taxpayer
 * number, a form code and a period string. When that record exists, it sets tsbFormula from its
 * SFGSJY flag and pulls detail records by its BXH. Detail values land in cells found from each
 * record's LC or list position plus a per-form offset, and most writes skip cells whose text
 * contains "--". Some forms also lock, unlock or recolour cells according to the picker month span
 * or to values just loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Drawing;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 11  分类资料35号表数据采集表2

        /// <summary>
        /// 加载"GPZGSRSDSB21.srf"
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB11(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Form code 541 and the GetShuiQi period select the header record; a null result means
            // nothing was saved for this period, and control goes to the final else.
            OD_BB_BSY msBbBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 541, shuiqi);
            if (msBbBsy != null)
            {
                // The handler is called directly after setting Checked because WinForms raises
                // CheckedChanged only when the value changes; the direct call makes its effects
                // apply even when the button already held that state.
                if (msBbBsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // List position matters below: all but the last six records fill the 16-column
                // grid, and the last six fill the tail block, so the query's order decides which
                // record goes where.
                IList<OD_SD_FLZL_11> lists = BLLFactory.BLLInstance.CreateOD_SD_FLZL_11().GetModelList("BXH = " + msBbBsy.BXH);
                // One grid row is added for each record beyond eight. With 10 records AddLine11
                // runs twice, and with eight or fewer records it does not run.
                for (int i = 0; i < lists.Count - 8; i++)
                {
                    AddLine11();
                }
                // With 10 records, indexes 0 to 3 are written here, each to row LC + 5 in columns
                // 1 to 16. For example, a record with LC 2 fills row 7.
                for (int i = 0; i < lists.Count - 6; i++)
                {
                    // A cell whose text contains "--" is left untouched, so those marked cells
                    // keep the sheet's own text while every other cell receives the stored item.
                    if (sv.Cells[lists[i].LC + 5, 1].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 1].Text = lists[i].ITEM1.ToString();
                    if (sv.Cells[lists[i].LC + 5, 2].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 2].Text = lists[i].ITEM2.ToString();
                    if (sv.Cells[lists[i].LC + 5, 3].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 3].Text = lists[i].ITEM3.ToString();
                    if (sv.Cells[lists[i].LC + 5, 4].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 4].Text = lists[i].ITEM4.ToString();
                    if (sv.Cells[lists[i].LC + 5, 5].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 5].Text = lists[i].ITEM5.ToString();
                    if (sv.Cells[lists[i].LC + 5, 6].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 6].Text = lists[i].ITEM6.ToString();
                    if (sv.Cells[lists[i].LC + 5, 7].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 7].Text = lists[i].ITEM7.ToString();
                    if (sv.Cells[lists[i].LC + 5, 8].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 8].Text = lists[i].ITEM8.ToString();
                    if (sv.Cells[lists[i].LC + 5, 9].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 9].Text = lists[i].ITEM9.ToString();
                    if (sv.Cells[lists[i].LC + 5, 10].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 10].Text = lists[i].ITEM10.ToString();
                    if (sv.Cells[lists[i].LC + 5, 11].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 11].Text = lists[i].ITEM11.ToString();
                    if (sv.Cells[lists[i].LC + 5, 12].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 12].Text = lists[i].ITEM12.ToString();
                    if (sv.Cells[lists[i].LC + 5, 13].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 13].Text = lists[i].ITEM13.ToString();
                    if (sv.Cells[lists[i].LC + 5, 14].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 14].Text = lists[i].ITEM14.ToString();
                    if (sv.Cells[lists[i].LC + 5, 15].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 15].Text = lists[i].ITEM15.ToString();
                    if (sv.Cells[lists[i].LC + 5, 16].Text.Contains("--") == false)
                        sv.Cells[lists[i].LC + 5, 16].Text = lists[i].ITEM16.ToString();
                    fpSpread1.StopCellEditing();
                }
                // Any exception in the tail block is caught and reported with the info message.
                // With fewer than six records the start index is negative, so the first list
                // access throws and the message appears in place of an unhandled error.
                try
                {
                    // The tail uses row LC + 7, two more than the grid's offset. With 10 records,
                    // indexes 4 to 8 write ND, NDJZJE, YMBJE, BNDMBJE and JZMBJE to columns 2 to
                    // 6, and index 9 writes only BNDMBJE to column 5.
                    for (int i = lists.Count - 6; i < lists.Count; i++)
                    {
                        if (i == lists.Count - 1)
                        {
                            if (sv.Cells[lists[i].LC + 7, 5].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 5].Text = lists[i].BNDMBJE.ToString();
                        }
                        else
                        {
                            if (sv.Cells[lists[i].LC + 7, 2].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 2].Text = lists[i].ND.ToString();
                            if (sv.Cells[lists[i].LC + 7, 3].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 3].Text = lists[i].NDJZJE.ToString();
                            if (sv.Cells[lists[i].LC + 7, 4].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 4].Text = lists[i].YMBJE.ToString();
                            if (sv.Cells[lists[i].LC + 7, 5].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 5].Text = lists[i].BNDMBJE.ToString();
                            if (sv.Cells[lists[i].LC + 7, 6].Text.Contains("--") == false)
                                sv.Cells[lists[i].LC + 7, 6].Text = lists[i].JZMBJE.ToString();
                            // Only the first tail record, index Count - 6, also carries BZ into
                            // column 7.
                            if (i == lists.Count - 6)
                            {
                                if (sv.Cells[lists[i].LC + 7, 7].Text.Contains("--") == false)
                                    sv.Cells[lists[i].LC + 7, 7].Text = lists[i].BZ.ToString();
                            }
                        }

                    }
                }
                catch
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("没有上期数据");
                }
            }
            else
            {
                // With no saved header, tsbFormula is turned on and its handler is run, which
                // gives the same state as an SFGSJY value of 1.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 03  SDS_ZJG.srf

        /// <summary>
        /// 加载SDS_ZJG.srf
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            // This form uses the year span text in every case, whatever the pickers hold.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string shuiqi = GetShuiQi();
            // Form code 530 and the GetShuiQi period select the header record.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 530, shuiqi);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_ND_ZB_CZZS> czzsList = BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_CZZS().GetModelList("BXH = " + bsy.BXH);
                // Every record follows the same rule with no positional skipping: column 6 of row
                // LC + 4, so a record with LC 1 lands in row 5.
                for (int i = 0; i < czzsList.Count; i++)
                {
                    if (sv.Cells[czzsList[i].LC + 4, 6].Text.Contains("--") == false)
                        sv.Cells[czzsList[i].LC + 4, 6].Text = czzsList[i].JE.ToString();
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 04  加载SDS_ZJG_FPB.srf

        /// <summary>
        /// 汇总纳税分支机构分配表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJGFPB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string shuiqi = GetShuiQi();
            // Form code 542 selects the header record for this allocation table.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 542, shuiqi);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The list is read by position: all but the last record are branch rows, and the
                // last record supplies both a totals row and the header figures below.
                IList<OD_SD_ZJG_ND_FPB> modelList = BLLFactory.BLLInstance.CreateOD_SD_ZJG_ND_FPB().GetModelList("BXH = " + bsy.BXH);
                // Two fewer rows than records are added, so 5 records add 3 rows, and one or two
                // records add none.
                for (int i = 0; i < modelList.Count - 2; i++)
                {
                    AddLineFPB();
                }
                // Record i goes to row i + 9. With 5 records, rows 9 to 13 are filled, and row 13,
                // from the last record, gets only columns 4, 6, 8, 10 and 11 because the number
                // and name columns are skipped for it.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i != modelList.Count - 1)
                    {
                        // Unlike most loads in this file, these writes do not check for "--", so
                        // they replace whatever the cells held.
                        sv.Cells[i + 9, 1].Text = modelList[i].NSRSBH.ToString();
                        sv.Cells[i + 9, 2].Text = modelList[i].FZJGMC.ToString();
                    }
                    sv.Cells[i + 9, 4].Text = modelList[i].SRZE.ToString();
                    sv.Cells[i + 9, 6].Text = modelList[i].GZZE.ToString();
                    sv.Cells[i + 9, 8].Text = modelList[i].ZCZE.ToString();
                    sv.Cells[i + 9, 10].Text = modelList[i].FPBL.ToString();
                    sv.Cells[i + 9, 11].Text = modelList[i].FPSE.ToString();
                }
                // The figures in rows 3 and 4 come from the last record, so this step expects at
                // least one detail record whenever a header record exists.
                sv.Cells[3, 3].Text = modelList[modelList.Count - 1].YNSSDE.ToString();
                sv.Cells[3, 9].Text = modelList[modelList.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[4, 3].Text = modelList[modelList.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[4, 9].Text = modelList[modelList.Count - 1].FZJGFTSDSE.ToString();

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 05  年企业所得税弹性征收-预缴-核定征收表

        /// <summary>
        /// 年企业所得税弹性征收-预缴-核定征收表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_YJHD(FarPoint.Win.Spread.SheetView sv)
        {
            // The month span of the two pickers, years included, is compared. For example,
            // January to March gives 2, which means a season span, while a span of 4 or more
            // means a year span.
            if (GetMonthSpan() <= 1)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            }
            else if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }
            else if (GetMonthSpan() > 3)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                // Only the year span unlocks cell (30, 4); month and season spans leave its lock
                // state as the sheet defines it.
                sv.Cells[30, 4].Locked = false;
            }
            string shuiqi = GetShuiQi();
            LoadXWZB();
            // Form code 580 selects the header record. The period string still comes from
            // GetShuiQi, not from the span branch above.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, shuiqi);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_HDZS> hdzsList = BLLFactory.BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < hdzsList.Count; i++)
                {
                    // Records with LC 21 or 22 do not follow the LC + 5 rule. LC 21 writes to row
                    // 27 column 9 rather than row 26, and LC 22 sets the Value of row 28 column 5.
                    // Any other record, for example LC 4, fills column 9 of row 9.
                    if (hdzsList[i].LC != 21 && hdzsList[i].LC != 22)
                    {
                        if (sv.Cells[hdzsList[i].LC + 5, 9].Text.Contains("--") == false)
                            sv.Cells[hdzsList[i].LC + 5, 9].Text = hdzsList[i].LJJE.ToString();
                    }
                    else
                    {
                        // These two fixed-cell writes skip the "--" check that the general rule
                        // applies.
                        if (hdzsList[i].LC == 21)
                        {
                            sv.Cells[27, 9].Text = hdzsList[i].LJJE.ToString();
                        }
                        else if (hdzsList[i].LC == 22)
                        {
                            sv.Cells[28, 5].Value = hdzsList[i].LJJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        private void LoadXWZB()
        {
        }
        #region 81企业所得税核定征收申报表
        /// <summary>
        /// 企业所得税核定征收申报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_OD_SD_YJNB_HDZS(FarPoint.Win.Spread.SheetView sv)
        {
            // Month and season spans share one header layout and lock the four cells at rows 23
            // and 24, columns 2 and 4, greying them with RGB 238. Only the period text in cell (1,
            // 3) differs between them.
            if (GetMonthSpan() <= 1)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = OD_SB_Date.MonthSpanString;

                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = OD_SB_Date.SeasonSpanString;
                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (GetMonthSpan() > 3)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = OD_SB_Date.YearSpanString;

                // A year span locks row 22 columns 2 and 4 in their place and leaves rows 23 and
                // 24 as they were.
                sv.Cells[22, 2].Locked = true;
                sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[22, 4].Locked = true;
                sv.Cells[22, 4].BackColor = Color.FromArgb(238, 238, 238);
            }

            // The period key is derived from the span here, not from GetShuiQi: a span of 1 or
            // less uses MonthString, 2 or 3 uses SeasonString, and above 3 uses YearString.
            string szqj = string.Empty;
            if (GetMonthSpan() <= 1)
            {
                szqj = OD_SB_Date.MonthString;
            }
            else if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
            {
                szqj = OD_SB_Date.SeasonString;
            }
            else if (GetMonthSpan() > 3)
            {
                szqj = OD_SB_Date.YearString;
            }
            LoadXWZB();
            // Form code 581 with the span-derived period selects the header record.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, szqj);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJNB_HDZS> hdzsList = BLLFactory.BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < hdzsList.Count; i++)
                {
                    // The LC 1 record also carries form-wide fields. HDZSFS goes into cell (3, 1)
                    // as a Value, GJXZHJZHY, XXWLQY and Xxwlqy2 set Values in rows 25 and 27, and
                    // the four remaining numbers fill rows 23 and 24 in columns 1 and 3.
                    if (hdzsList[i].LC == 1)
                    {
                        sv.Cells[3, 1].Value = hdzsList[i].HDZSFS.ToString();
                        sv.Cells[25, 1].Value = hdzsList[i].GJXZHJZHY.ToString();
                        sv.Cells[25, 3].Value = hdzsList[i].XXWLQY.ToString();
                        sv.Cells[27, 1].Value = hdzsList[i].Xxwlqy2.ToString();
                        sv.Cells[23, 1].Text = hdzsList[i].Jccyrs.ToString();
                        sv.Cells[23, 3].Text = hdzsList[i].Jmcyrs.ToString();
                        sv.Cells[24, 1].Text = hdzsList[i].Jczcze.ToString();
                        sv.Cells[24, 3].Text = hdzsList[i].Jmzcze.ToString();
                        if (sv.Cells[hdzsList[i].LC + 4, 4].Text.Contains("--") == false)
                            sv.Cells[hdzsList[i].LC + 4, 4].Text = hdzsList[i].BNLJJE.ToString();
                    }
                    // Both branches write BNLJJE to column 4 of row LC + 4, so every record lands
                    // there; LC 1 fills row 5 and LC 12 fills row 16.
                    if (hdzsList[i].LC != 1)
                    {
                        if (sv.Cells[hdzsList[i].LC + 4, 4].Text.Contains("--") == false)
                            sv.Cells[hdzsList[i].LC + 4, 4].Text = hdzsList[i].BNLJJE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // The value is read back from cell (3, 1), so it reflects the HDZSFS just loaded or,
            // with no saved header, whatever the sheet already held. A null value or -1 skips all
            // of the locking below.
            object assessMethod = sv.Cells[3, 1].Value;
            if (assessMethod != null && Convert.ToInt32(assessMethod.ToString()) != -1)
            {
                // The cell value must parse as an integer; Convert.ToInt32 throws FormatException
                // otherwise, and nothing in this method catches it. Value 0 unlocks the ranges
                // 5–6, 8–16 and 19–20, value 1 locks 5–13 and 15–21, value 2 locks 5–20, and any
                // other value changes no block.
                if (Convert.ToInt32(assessMethod.ToString()) == 0)
                {
                    FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                    FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                    FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                }

                if (Convert.ToInt32(assessMethod.ToString()) == 1)
                {
                    FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                    FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                }
                if (Convert.ToInt32(assessMethod.ToString()) == 2)
                {
                    FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                }
                // Any value other than -1 sets cell (17, 4) to the text 0.25 after the block
                // handling, whichever method was chosen.
                sv.Cells[17, 4].Text = "0.25";
            }

            // Year spans also lock the range given by 27, 27, 1, 1 after the method-based
            // handling, regardless of the method value.
            if (GetMonthSpan() > 3)
            {
                FpSOperater.LockBlock(sv, 27, 27, 1, 1);
            }
        }
        #endregion

        #region 10  总机构主表
        /// <summary>
        /// 总机构主表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJG_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            // The period text comes from GetSpanStringByPick1 rather than a fixed span, and the
            // title rows sit one row lower than in the year-only form above.
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string shuiqi = GetShuiQi();
            // Form code 543 selects the header record.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 543, shuiqi);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_ND_ZB_FZJG> zbList = BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_FZJG().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < zbList.Count; i++)
                {
                    // The skip tests the record's position in the list, not its LC, so records 0,
                    // 17, 24 and 26 in query order are never written. The rest fill columns 3 and
                    // 4 of row LC + 5; for example, LC 10 fills row 15.
                    if (i==0||i==17||i==24||i==26)
                    {
                        continue;
                    }
                    if (sv.Cells[zbList[i].LC + 5, 3].Text.Contains("--") == false)
                        sv.Cells[zbList[i].LC + 5, 3].Text = zbList[i].BQJE.ToString();
                    if (sv.Cells[zbList[i].LC + 5, 4].Text.Contains("--") == false)
                        sv.Cells[zbList[i].LC + 5, 4].Text = zbList[i].LJJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Cell (38, 4) is unlocked after loading whether or not a header record was found.
            sv.Cells[38, 4].Locked = false;
        }
        #endregion

        #region 11  总机构分配表

        /// <summary>
        /// 总机构分配表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJG_FPB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string shuiqi = GetShuiQi();
            // Form code 544 selects the header record.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 544, shuiqi);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // This follows the same layout rule as the allocation table above but sits one row
                // lower. Record i goes to row i + 10, Count - 2 rows are added through
                // AddLineFPBFZJGNB, and the last record skips the number and name columns.
                IList<OD_SD_FZJG_ND_FPB> modelList = BLLFactory.BLLInstance.CreateOD_SD_FZJG_ND_FPB().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < modelList.Count - 2; i++)
                {
                    AddLineFPBFZJGNB();
                }
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i != modelList.Count - 1)
                    {
                        sv.Cells[i + 10, 1].Text = modelList[i].NSRSBH.ToString();
                        sv.Cells[i + 10, 2].Text = modelList[i].FZJGMC.ToString();

                    }
                    sv.Cells[i + 10, 4].Text = modelList[i].SRZE.ToString();
                    sv.Cells[i + 10, 6].Text = modelList[i].GZZE.ToString();
                    sv.Cells[i + 10, 8].Text = modelList[i].ZCZE.ToString();
                    sv.Cells[i + 10, 10].Text = modelList[i].FPBL.ToString();
                    sv.Cells[i + 10, 11].Text = modelList[i].FPSE.ToString();
                }
                // The last record also feeds six header cells in rows 3 to 5, including ZJGNSRSBH
                // and ZJGNSRMC at (3, 3) and (3, 9), so at least one detail record is needed here.
                sv.Cells[3, 3].Text = modelList[modelList.Count - 1].ZJGNSRSBH.ToString();
                sv.Cells[3, 9].Text = modelList[modelList.Count - 1].ZJGNSRMC.ToString();
                sv.Cells[4, 3].Text = modelList[modelList.Count - 1].YNSSDE.ToString();
                sv.Cells[4, 9].Text = modelList[modelList.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[5, 3].Text = modelList[modelList.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[5, 9].Text = modelList[modelList.Count - 1].FZJGFTSDSE.ToString();

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 12  成品油纳税情况

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="sv"></param>
        private void Load_CPY_NSZB(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // The code 210 lookup runs before the title rows are written because its LRSJ sets the
            // fill date; with no record, the current date is used.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, shuiqi);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }

                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_NSBB> xfcpynsbbList = BLLFactory.BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < xfcpynsbbList.Count; i++)
                {
                    // Placement depends on both position and LC. The first seven records use row
                    // LC * 3 + 4, so LC 0 lands in row 4 and LC 2 in row 10, with XSSL in column 2
                    // and YNSE in column 3. Record 7 uses row LC + 18 with both values, and every
                    // later record writes only YNSE into column 2 of row LC + 18.
                    if (i < 7)
                    {
                        if (sv.Cells[xfcpynsbbList[i].LC * 3 + 4, 2].Text.Contains("--") == false)
                            sv.Cells[xfcpynsbbList[i].LC * 3 + 4, 2].Text = xfcpynsbbList[i].XSSL.ToString();
                        if (sv.Cells[xfcpynsbbList[i].LC * 3 + 4, 3].Text.Contains("--") == false)
                            sv.Cells[xfcpynsbbList[i].LC * 3 + 4, 3].Text = xfcpynsbbList[i].YNSE.ToString();

                    }
                    else if (i == 7)
                    {
                        if (sv.Cells[xfcpynsbbList[i].LC + 18, 2].Text.Contains("--") == false)
                            sv.Cells[xfcpynsbbList[i].LC + 18, 2].Text = xfcpynsbbList[i].XSSL.ToString();
                        if (sv.Cells[xfcpynsbbList[i].LC + 18, 3].Text.Contains("--") == false)
                            sv.Cells[xfcpynsbbList[i].LC + 18, 3].Text = xfcpynsbbList[i].YNSE.ToString();

                    }
                    else
                    {

                        if (sv.Cells[xfcpynsbbList[i].LC + 18, 2].Text.Contains("--") == false)
                            sv.Cells[xfcpynsbbList[i].LC + 18, 2].Text = xfcpynsbbList[i].YNSE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // After the data load, rows are opened by matching column 4 against the item list from
            // GetZspmByZsxm. Each row among the first RowCount - 10 whose column 4 text equals a
            // list entry gets column 2 unlocked and set white.
            FxOpr fxobj = new FxOpr();
            List<string> list = fxobj.GetZspmByZsxm("10102");
            list = (from o in list orderby o select o).ToList();
            for (int j = 0; j < list.Count; j++)
            {
                // The last ten rows are never scanned, and a sheet with ten or fewer rows is left
                // unchanged.
                for (int i = 0; i < sv.RowCount - 10; i++)
                {
                    if (list[j].Equals(sv.Cells[i, 4].Text))
                    {
                        sv.Cells[i, 2].Locked = false;
                        sv.Cells[i, 2].BackColor = Color.White;
                    }
                }
            }
        }

        private void LoadXfsCpySQSJ()
        {
        }
        #endregion
    }
}
