/*
 * Builds and fills the spreadsheet sheets for form group 422 on this declaration form.
 * LoadOD_XMLFileInfo fills the shared pubXMLFileLst with sheet entries, keeps only the sheet
 * variants (BDH 580, 581 or 582) that fit the filing period's end date, and marks which sheets are
 * visible. Load_SB_Data then finds a sheet by its Tag, applies formulas, loads data once per sheet
 * and hands the sheet to a BDH-specific loader. The loaders fill header cells, set which cells can
 * be edited for month, season or year filing, and restore the saved values for the period; with
 * nothing saved, they switch formulas on and load defaults instead. The methods share
 * pubXMLFileLst, fpSpread1, tsbFormula, MonthSeasonYear and OD_SB_Date, and LoadOD_XMLFileInfo
 * must run before Load_SB_Data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 加载XML文件信息到 pubXMLFileLst
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // The list is cleared first, so a repeat call rebuilds it from scratch instead of
            // adding duplicate entries.
            pubXMLFileLst.Clear();

            // Only group 422 is read, and its rows are sorted by OrderNo so sheet entries keep
            // their configured order.
            var lst = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                // Visibility starts equal to IsMust, so optional sheets stay hidden unless the
                // taxpayer's selections below turn them on; both load flags start false.
                var model = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lst[i].XmlPath),
                    IsMust = lst[i].IsMust == 1 ? true : false,
                    IsVisible = lst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(model);
            }
            // sbq is the period key used to look up the taxpayer's selected sheets; it stays empty
            // if MonthSeasonYear is none of the three values.
            string sbq = String.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sbq = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sbq = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sbq = OD_SB_Date.YearString;
            }
            //2018年6月过渡地区小微企业
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // The first filter keeps one of 580, 581 and 582 based on the end date of the
                // period being filed. The second filter below applies the same period-based rule.
                // Both filters always run, and a sheet removed by either one stays removed.
                var strMonth = OD_SB_Date.MonthEndString;
                // Example: a month ending 2018-05-31 passes the <= test and keeps 580, while a
                // month ending 2018-06-30 fails it and keeps 581. If MonthEndString is null, the
                // else branch runs and also keeps 581.
                if (strMonth != null && OD_DataConvert.GetDatetimeFromCellText2(strMonth) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    // After Remove the later items shift down one place, so i-- makes the loop
                    // check the item that moved into the current index instead of skipping it.
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                var strSeason = OD_SB_Date.SeasonEndString;
                // Season uses a strict < against 2018-05-31, so a season ending on or after that
                // date keeps 581 and a null end string also keeps 581.
                if (strSeason != null && OD_DataConvert.GetDatetimeFromCellText2(strSeason) < OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                var strYear = OD_SB_Date.YearEndString;
                // Year filing has three outcomes: an end year before 2018 keeps 580, an end year
                // of 2018 keeps 582, and any later year or a null string keeps 581. Example:
                // YearEndString for 2017 removes 581 and 582.
                if (strYear != null && OD_DataConvert.GetDatetimeFromCellText2(strYear).Value.Year < 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else if (strYear != null && OD_DataConvert.GetDatetimeFromCellText2(strYear).Value.Year == 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 581)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            // This filter follows the same period-based rule as the one above, so the same
            // period always shows the same sheets.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                if (OD_SB_Date.MonthEndString != null && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.MonthEndString) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                if (OD_SB_Date.SeasonEndString != null && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.SeasonEndString) < OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                if (OD_SB_Date.YearEndString != null && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.YearEndString).Value.Year < 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else if (OD_SB_Date.YearEndString != null && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.YearEndString).Value.Year == 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581 || pubXMLFileLst[i].OD_BB_BXX.BDH == 580)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580 || pubXMLFileLst[i].OD_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }


            // The taxpayer's saved sheet choices for this period make matching sheets visible. A
            // chosen BDH that was filtered out above has no entry and is ignored.
            var sbrySbqLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 422, sbq);
            for (int i = 0; i < sbrySbqLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // BDH is matched against the first entry only; break stops the search once one
                    // is found.
                    if (sbrySbqLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one sheet, identified by BDH. Formulas are applied on every call, but data is
        /// loaded only on the first call for a sheet because IsLoadData is set before the loader
        /// runs.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            // Every sheet's Tag must hold a boxed int, because the cast fails on anything else.
            // The last matching sheet wins. If none matches, sv stays a new SheetView that is not
            // part of fpSpread1.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // 没有加载XML信息,抛出异常
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // The sheet's XML must already be loaded, with IsLoadXML set to true elsewhere, or
                // an exception is thrown before anything is written.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                        throw new Exception("没有有加载XML");
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Load_FormulaEn runs before the IsLoadData check, so revisiting a sheet
                    // reapplies formulas even though its data is not reloaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                        return;
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
            // Each BDH has its own loader; a BDH other than 580, 581 or 582 only gets formulas and
            // the load flag.
            if (inBDH == 580)
            {
                Load_SDS_YJHD(sv);
            }
            if (inBDH == 582)
            {
                //用于2018年政策调整,请勿删除
                Load_OD_SD_YJNB_HDZS2018jiu(sv);
            }
            if (inBDH == 581)
            {
                Load_OD_SD_YJNB_HDZS(sv);
            }
        }

        /// <summary>
        /// Fills sheet 580: the period span and taxpayer identity in the header rows,
        /// period-specific cell locks, and then either the saved row values or defaults.
        /// </summary>
        private void Load_SDS_YJHD(SheetView sv)
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // Row 1 holds the period span, row 2 the taxpayer ID and row 3 the name, in column
                // 0 for all three period types.
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                // Season filing locks three cells, (29,4), (29,9) and (30,9), and shades them
                // SlateGray so they cannot be typed into.
                sv.Cells[29, 4].Locked = true;
                sv.Cells[29, 4].BackColor = Color.SlateGray;

                sv.Cells[29, 9].Locked = true;
                sv.Cells[29, 9].BackColor = Color.SlateGray;

                sv.Cells[30, 9].Locked = true;
                sv.Cells[30, 9].BackColor = Color.SlateGray;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

                // Year filing unlocks (30,4) instead; month filing leaves all these cells as the
                // sheet defines them.
                sv.Cells[30, 4].Locked = false;
            }
            // The same period key as in LoadOD_XMLFileInfo selects the saved record for this
            // period.
            string sbq = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sbq = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sbq = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sbq = OD_SB_Date.YearString;
            }
            // LoadXWZB runs before the saved values below are written into the sheet.
            LoadXWZB();
            //加载数据
            var bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, sbq);
            //加载保存的数据
            if (bsy != null)
            {
                // SFGSJY restores the formula toggle saved with the record: 1 turns formulas on,
                // any other value turns them off.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly with null arguments, so its effect runs even
                    // when Checked already had that value.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Saved rows are fetched with a filter string on the record's BXH key.
                var lst = BLLInstance.CreateOD_SD_HDZS().GetModelList(string.Format("BXH = {0}", bsy.BXH));

                for (int i = 0; i < lst.Count; i++)
                {
                    // A saved row with line number LC goes to row LC + 5, column 9; for example,
                    // LC 3 goes to cell (8,9). Cells whose text contains "--" are left as they
                    // are.
                    if (lst[i].LC != 21 && lst[i].LC != 22)
                    {
                        if (!sv.Cells[lst[i].LC + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[lst[i].LC + 5, 9].Text = lst[i].LJJE.ToString();
                        }
                    }
                    else if (lst[i].LC == 21) //特殊控件取二款规则
                    {
                        // LC 21 does not follow the LC + 5 rule: it goes to (27,9) rather than
                        // (26,9).
                        sv.Cells[27, 9].Text = lst[i].LJJE.ToString();
                    }
                    else if (lst[i].LC == 22)//特殊控件取二款规则
                    {
                        // LC 22 goes to column 5 at row 28 and is set through Value rather than
                        // Text.
                        sv.Cells[28, 5].Value = lst[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                // With no saved record, formulas are switched on and defaults come from
                // LoadzzsYBSQSJDb.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadzzsYBSQSJDb();
            }

        }

        //用于2018年政策调整,请勿删除
        private void Load_OD_SD_YJNB_HDZS2018jiu(SheetView sv)
        {
            // This loader fills sheet 582. It differs from sheet 580: the taxpayer ID is in row 1,
            // the name in row 2, and the period span in column 3 of row 1.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = OD_SB_Date.MonthSpanString;
                // Month filing locks (23,2), (23,4), (24,2) and (24,4) and shades them light gray
                // (238,238,238).
                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // Season filing locks the same four cells as month filing.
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
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = OD_SB_Date.YearSpanString;
                // Year filing locks only (22,2) and (22,4); rows 23 and 24 stay as the sheet
                // defines them.
                sv.Cells[22, 2].Locked = true;
                sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[22, 4].Locked = true;
                sv.Cells[22, 4].BackColor = Color.FromArgb(238, 238, 238);
            }

            string sbq = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sbq = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sbq = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sbq = OD_SB_Date.YearString;
            }
            LoadXWZB();
            //加载数据
            var bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 582, sbq);
            //加载保存的数据
            if (bsy != null)
            {
                // The formula toggle is restored from SFGSJY in the same way as on sheet 580.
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

                // Saved rows for 582 come from a different table, again filtered by the record's
                // BXH.
                var lst = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList(string.Format("BXH = {0}", bsy.BXH));
                for (int i = 0; i < lst.Count; i++)
                {
                    // The LC 1 row also holds the sheet-level fields: HDZSFS goes to (3,1), XXWLQY
                    // to (22,2), GJXZHJZHY to (23,4), QMCYRS to (22,4), CYRS to (24,2) and ZCZE to
                    // (24,4).
                    if (lst[i].LC == 1)
                    {
                        sv.Cells[3, 1].Value = lst[i].HDZSFS.ToString();
                        sv.Cells[22, 2].Value = lst[i].XXWLQY.ToString();
                        sv.Cells[23, 4].Value = lst[i].GJXZHJZHY.ToString();
                        sv.Cells[22, 4].Text = lst[i].QMCYRS.ToString();
                        var hydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                        string hymx = "";
                        if (hydm != null)
                        {
                            hymx = hydm.MC;
                        }
                        // The saved SSHYMXDM text is split on spaces and its first token fills
                        // (23,2). For example, "A B" writes "A". If it is empty, the name looked
                        // up from the company's HYDM is used instead, or an empty string if the
                        // lookup finds nothing.
                        if (!string.IsNullOrEmpty(lst[i].SSHYMXDM.ToString()))
                        {
                            string[] str = lst[i].SSHYMXDM.ToString().Split(' ');//2018年小微企业用的行业门类
                            sv.Cells[23, 2].Text = str[0];
                        }
                        else
                        {
                            sv.Cells[23, 2].Text = hymx;
                        }
                        sv.Cells[24, 2].Text = lst[i].CYRS.ToString();
                        sv.Cells[24, 4].Text = lst[i].ZCZE.ToString();
                        // A saved row goes to row LC + 4, column 4; for example, LC 1 goes to
                        // (5,4). As on sheet 580, cells containing "--" are kept.
                        if (!sv.Cells[lst[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[lst[i].LC + 4, 4].Text = lst[i].BNLJJE.ToString();
                        }
                    }
                    if (lst[i].LC != 1)
                    {
                        if (!sv.Cells[lst[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[lst[i].LC + 4, 4].Text = lst[i].BNLJJE.ToString();
                        }
                    }

                }
            }
            else
            {
                // With no saved record, formulas are switched on, defaults are loaded, and the
                // industry name from HYDM fills the industry cell.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadzzsYBSQSJDb();
                var hydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string hymx = "";
                if (hydm != null)
                {
                    hymx = hydm.MC;
                }
                // The industry name is written to the active sheet's cell (23,2) rather than
                // through sv.
                fpSpread1.ActiveSheet.Cells[23, 2].Text = hymx;
            }
            // The value in (3,1) sets the mode. Null or -1 leaves all locks unchanged. Any other
            // value must convert to an integer, or Convert.ToInt32 throws.
            var obj = sv.Cells[3, 1].Value;
            if (obj != null && Convert.ToInt32(obj.ToString()) != -1)
            {
                // Mode 0 unlocks three blocks of rows in column 4 through UnLockBlock.
                if (Convert.ToInt32(obj.ToString()) == 0)
                {
                    FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                    FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                    FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                }
                // Mode 1 locks two blocks in column 4 through LockBlock; the block from 14 to 14
                // between them is not passed to LockBlock here.
                if (Convert.ToInt32(obj.ToString()) == 1)
                {
                    FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                    FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                }
                // Mode 2 locks one block in column 4 through LockBlock.
                if (Convert.ToInt32(obj.ToString()) == 2)
                {
                    FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                }
                // For any mode other than -1, including values other than 0, 1 and 2, (17,4) is
                // set to "0.25" and the block at row 15, column 4 is locked.
                sv.Cells[17, 4].Text = "0.25";
                FpSOperater.LockBlock(sv, 15, 15, 4, 4);
            }
        }
    }
}
