/*
 * Fills the active FarPoint sheet of the declaration workbook with figures saved earlier, and the
 * sheet's integer Tag decides which filling rules apply. For each supported sheet it looks up a
 * header record through BLLInstance by the taxpayer number in PublicInfo.Sys_Comp.NSRSBH, the
 * sheet code and a period key. It then loads the detail rows linked by that header's BXH and
 * writes them into fixed cells, or into rows worked out from each item's line number or list
 * position. The current period is tried first and a fallback period second. When only the fallback
 * exists, the main table and schedules 102, 103 and 114 may call SaveSQSJ after writing what they
 * carry over. On the main table, the reporting-cycle setting and the current month or quarter
 * decide which columns are copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Data;
using System.Collections;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人纳税申报表
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 申请数据
        /// <summary>
        /// 申请数据
        /// </summary>
        private void LoadzzsYBSQSJ_DB()
        {
            #region 主表
            // The sheet's Tag picks which return sheet is being filled: 100 is the main table, and
            // 102, 103, 104, 115 and 114 are the schedules handled below. Any other Tag leaves the
            // sheet untouched.
            SheetView sheetView = fpSpread1.ActiveSheet;
            // GetSqLast() is computed once here, and only the main table uses it unchanged; each
            // schedule region below overwrites sqlast with its own January rule before using it.
            // The Tag is unboxed to int, so a null Tag or a Tag boxing another type throws before
            // any cell is touched.
            string sqlast = GetSqLast();
            if ((int)(sheetView.Tag) == 100)
            {
                // The two headers stand for the current and the fallback period. Which one is
                // non-null after the lookups picks the branch below and decides whether SaveSQSJ
                // runs at the end of this region.
                OD_BB_BSY tModel = null;
                OD_BB_BSY tModel2 = null;
                // The list starts empty and is replaced by GetModelList in whichever branch runs.
                List<OD_ZZ_ZB> OD_ZZ_ZBList = new List<OD_ZZ_ZB>();

                // The data saved for the current period is tried first. The previous period
                // (sqlast) is read only when nothing is saved for the current one, so at most one
                // of tModel and tModel2 is used.
                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, GetSqL());
                if (tModel == null)
                {
                    // Reached only when GetSqL() finds nothing. Report code 100 is passed both
                    // times, so the fallback reads the same table under the key sqlast.
                    tModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, sqlast);
                }
                // With nothing saved for either period, the sheet keeps its template values and
                // nothing is saved.
                if (tModel == null && tModel2 == null)
                {
                    // Returning here ends the whole method. No later region could have run anyway,
                    // because the Tag has already been found to be 100.
                    return;
                }
                // Current-period branch: the figures are written as they were saved, and no
                // SaveSQSJ follows, because the data already exists for this period.
                if (tModel != null)
                {
                    #region tModel
                    // 公式校验
                    if (tModel.SFGSJY == 1)
                    {
                        // Only an SFGSJY of exactly 1 checks the formula-check toolbar button. A
                        // value of 0 or any other value clears it in the else branch, so the
                        // button follows the loaded header either way.
                        tsbFormula.Checked = true;
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                    }

                    // Each main-table row is stored with its line number LC. The sheet row is LC +
                    // 8, so LC 1 lands on row 9.
                    OD_ZZ_ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + tModel.BXH);

                    // Config value "20" takes the monthly path and "30" the quarterly path. Both
                    // ifs are tested, so a value that is neither fills nothing.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                    {
                        // In the first month of the year, the year-to-date columns 4 and 6 are not
                        // copied line by line. Only rows 21, 33 and 44 get cumulative values,
                        // taken from LC 13, 32 and 38. The saved list must contain those three
                        // LCs, or Find returns null and the call throws.
                        if (OD_SB_Date.MonthMonthInt == 1)
                        {
                            // If the saved list is empty the loop body never runs, so even the
                            // three fixed cumulative cells keep their template text.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                // A cell whose text contains "--" is marked as not applicable on
                                // the template, so it keeps its dash instead of getting a number.
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    // Column 3 takes YBBYS for every saved line. For LC 13 this
                                    // writes row 21, the same row whose column 4 gets LC 13's
                                    // cumulative value just below.
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                }

                                // These three fixed cells are rewritten on every pass of the loop
                                // with the same values. The result is the same as writing them
                                // once, as long as the list is not empty.
                                sheetView.Cells[21, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).YBBNLJ.ToString();
                                // Row 33 is the row of LC 25 (25 + 8) and row 44 the row of LC 36
                                // (36 + 8). These two cells therefore receive the cumulative
                                // YBBNLJ of LC 32 and LC 38, not the value of their own line.
                                sheetView.Cells[33, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).YBBNLJ.ToString();
                                sheetView.Cells[44, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).YBBNLJ.ToString();

                                // Column 5 uses the same LC + 8 row and dash check as column 3.
                                // For example, LC 1 writes its JZJTBYS into row 9, column 5.
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                }

                                // Column 6 repeats the column 4 pattern with JZJTBNLJ: LC 13's
                                // value lands in its own row 21, while rows 33 and 44 again take
                                // the values of LC 32 and LC 38.
                                sheetView.Cells[21, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).JZJTBNLJ.ToString();
                                sheetView.Cells[33, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).JZJTBNLJ.ToString();
                                sheetView.Cells[44, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).JZJTBNLJ.ToString();

                            }
                        }
                        else
                        {
                            // In later months every column is carried over: 3 from YBBYS, 4 from
                            // YBBNLJ, 5 from JZJTBYS and 6 from JZJTBNLJ, again skipping "--"
                            // cells.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                // Each of the four columns is checked on its own, so a row may
                                // keep a dash in one column while its other columns are
                                // overwritten.
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                }
                                // This if has no braces, so it guards only the single assignment
                                // on the next line.
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--"))
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                                }
                            }
                        }
                    }
                    // The cycle setting is read again through a new OD_SB_Config instance. This is
                    // a separate if rather than an else, so the monthly and quarterly blocks are
                    // each decided on their own.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                    {
                        // For a quarterly filer, the first quarter of the year gets the same
                        // treatment as January for a monthly filer: only the three fixed
                        // cumulative cells are carried over.
                        if (OD_SB_Date.SeasonSeasonInt == 1)
                        {
                            // The first-quarter loop has the same cell layout as the January loop
                            // above. SeasonSeasonInt selects it in place of MonthMonthInt.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                }

                                // As in January, the fixed cumulative cells are written on each
                                // pass and need LC 13, 32 and 38 in the saved list.
                                sheetView.Cells[21, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).YBBNLJ.ToString();
                                sheetView.Cells[33, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).YBBNLJ.ToString();
                                sheetView.Cells[44, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).YBBNLJ.ToString();

                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                }

                                sheetView.Cells[21, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).JZJTBNLJ.ToString();
                                sheetView.Cells[33, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).JZJTBNLJ.ToString();
                                sheetView.Cells[44, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).JZJTBNLJ.ToString();

                            }
                        }
                        else
                        {
                            // Quarters other than the first copy all four columns line by line,
                            // exactly like the monthly loop for later months.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--"))
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--"))
                                {
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                                }
                            }
                        }
                    }

                    #endregion
                }
                else if (tModel2 != null)
                {
                    // 公式校验
                    if (tModel2.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                    }

                    // Previous-period fallback. The same row mapping is used, and the sheet is
                    // then saved as the current period's data further down.
                    OD_ZZ_ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + tModel2.BXH);

                    // The fallback uses the same monthly and quarterly split. Inside it, only the
                    // lookups by LC for LC 25 and LC 36 differ from the current-period branch.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                    {

                        if (OD_SB_Date.MonthMonthInt == 1)
                        {
                            // For January, the previous period's records fill columns 3 and 5 line
                            // by line. In columns 4 and 6 only the three fixed cumulative cells
                            // are filled.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    // LC 25 and LC 36 are looked up by LC instead of by list
                                    // position. The value written is the same record's field
                                    // either way.
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBYS.ToString();
                                    }
                                    else
                                    {
                                        // Every line other than LC 25 and LC 36 is written from
                                        // its own list entry. For example, LC 1 fills row 9 and LC
                                        // 24 fills row 32.
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                    }
                                }

                                // Here too the fixed cells depend on Find returning an entry for
                                // LC 13, 32 and 38. If a previous period lacks one of them, the
                                // member access throws.
                                sheetView.Cells[21, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).YBBNLJ.ToString();
                                sheetView.Cells[33, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).YBBNLJ.ToString();
                                sheetView.Cells[44, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).YBBNLJ.ToString();

                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                    }
                                }

                                sheetView.Cells[21, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).JZJTBNLJ.ToString();
                                sheetView.Cells[33, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).JZJTBNLJ.ToString();
                                sheetView.Cells[44, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).JZJTBNLJ.ToString();
                            }
                        }
                        else
                        {
                            // Later months take all four columns from the previous period's
                            // records, and each column has its own dash check.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                    }
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBNLJ.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBNLJ.ToString();
                                    }
                                    else
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                    // This statement sits outside the if/else chain above and runs
                                    // whenever column 4 is not dashed. The cell therefore ends up
                                    // holding item i's own YBBNLJ, whichever branch of the chain
                                    // ran.
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                    }
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBNLJ.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBNLJ.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                                    }
                                }
                            }
                        }
                    }

                    // The quarterly fallback mirrors the monthly one, and SeasonSeasonInt selects
                    // the first-quarter layout.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                    {

                        if (OD_SB_Date.SeasonSeasonInt == 1)
                        {
                            // First-quarter fallback: columns 3 and 5 are filled line by line,
                            // plus the fixed cumulative cells at rows 21, 33 and 44 in columns 4
                            // and 6.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                    }
                                }

                                sheetView.Cells[21, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).YBBNLJ.ToString();
                                sheetView.Cells[33, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).YBBNLJ.ToString();
                                sheetView.Cells[44, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).YBBNLJ.ToString();

                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                    }
                                }

                                sheetView.Cells[21, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 13).JZJTBNLJ.ToString();
                                sheetView.Cells[33, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 32).JZJTBNLJ.ToString();
                                sheetView.Cells[44, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 38).JZJTBNLJ.ToString();

                            }
                        }
                        else
                        {
                            // Quarters two to four copy all four columns, with the same lookups
                            // for LC 25 and LC 36.
                            for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                            {
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                                    }
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).YBBNLJ.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).YBBNLJ.ToString();
                                    }
                                    else
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                    // As in the monthly loop, this unguarded line runs after the
                                    // chain and leaves item i's YBBNLJ in column 4.
                                    sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBYS.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBYS.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                                    }
                                }
                                if (!sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--"))
                                {
                                    if (OD_ZZ_ZBList[i].LC == 25)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 25).JZJTBNLJ.ToString();
                                    }
                                    else if (OD_ZZ_ZBList[i].LC == 36)
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList.Find(o => o.LC == 36).JZJTBNLJ.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                // When only the previous period's figures were found, they are saved as this
                // period's requested data. The next load then finds tModel directly and skips this
                // fallback.
                if (tModel2 != null)
                {
                    // SaveSQSJ runs only after every carry-over write above has finished, so the
                    // order matters. Calling it earlier would run it before the previous period's
                    // figures are on the sheet.
                    SaveSQSJ();
                }
            }
            #endregion
            #region 附表一
            // The schedules read the current period with OD_SB_Date.MonthStringL rather than
            // GetSqL(), and they fall back to sqlast as recomputed below.
            if ((int)(sheetView.Tag) == 102)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                {              
                   
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                {
                }

                //核定当前月份是否是财务做账月，如果不是则核定上一个月份是否是财务做账月
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    // In January the fallback key becomes OD_SB_Date.MonthString, and in every
                    // other month it is MonthStringLast. The value from GetSqLast() is discarded
                    // here.
                    sqlast = OD_SB_Date.MonthString;
                }
                else
                {
                    sqlast = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY tModel = null;
                OD_BB_BSY tModel2 = null;

                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, OD_SB_Date.MonthStringL);
                if (tModel == null)
                {
                    // Reached only when the current period has no header. If this lookup also
                    // misses, the method returns and the schedule stays as the template shows it.
                    tModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, sqlast);
                    if (tModel2 == null)
                    {
                        return;
                    }
                }

                // The saved rows are read by list position, not by line number. The list must come
                // back in sheet order and hold at least 35 items, since indexes up to 34 are used.
                if (tModel != null) 
                {
                    IList<OD_ZZ_FLZL2> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + tModel.BXH);
                    // Only these cells are carried over. Every other cell on the schedule keeps
                    // its template content.
                    sheetView.Cells[7, 6].Text = lstFlzl[1].JE.ToString();
                    // Items 1 and 2 fill rows 7 and 8, and item 7 fills row 14. Item 0 and the
                    // items in between are not read. Item 1 supplies only JE and SE, while item 2
                    // also supplies FS for column 5.
                    sheetView.Cells[7, 7].Text = lstFlzl[1].SE.ToString();
                    sheetView.Cells[8, 5].Text = lstFlzl[2].FS.ToString();
                    sheetView.Cells[8, 6].Text = lstFlzl[2].JE.ToString();
                    sheetView.Cells[8, 7].Text = lstFlzl[2].SE.ToString();
                    sheetView.Cells[14, 6].Text = lstFlzl[7].JE.ToString();
                    sheetView.Cells[14, 7].Text = lstFlzl[7].SE.ToString();
                    // Item 19 supplies only its SE, and it goes into column 5, the column that
                    // holds FS for items 2 and 24.
                    sheetView.Cells[28, 5].Text = lstFlzl[19].SE.ToString();
                    // Item 24 supplies FS, JE and SE for row 35, and item 34 supplies JE and SE
                    // for row 47. Index 34 is the highest index read, so the list needs at least
                    // 35 entries here.
                    sheetView.Cells[35, 5].Text = lstFlzl[24].FS.ToString();
                    sheetView.Cells[35, 6].Text = lstFlzl[24].JE.ToString();
                    sheetView.Cells[35, 7].Text = lstFlzl[24].SE.ToString();
                    sheetView.Cells[47, 6].Text = lstFlzl[34].JE.ToString();
                    sheetView.Cells[47, 7].Text = lstFlzl[34].SE.ToString();
                }
                else if (tModel2 != null)
                {
                    // The previous period's list is loaded in the same way, through the fallback
                    // header's BXH.
                    IList<OD_ZZ_FLZL2> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + tModel2.BXH);
                    // From the previous period only item 27 is taken, and it is written into row
                    // 35, whose current-period source is item 24. The remaining cells stay empty
                    // before the data is saved.
                    if (lstFlzl.Count > 27)
                    {
                        // The Count > 27 guard means at least 28 entries are needed. With fewer
                        // entries no cell is written at all.
                        sheetView.Cells[35, 5].Text = lstFlzl[27].FS.ToString();
                        sheetView.Cells[35, 6].Text = lstFlzl[27].JE.ToString();
                        sheetView.Cells[35, 7].Text = lstFlzl[27].SE.ToString();
                    }
                    // SaveSQSJ is called whether or not the guard above let the three cells be
                    // written.
                    SaveSQSJ();
                }
            }
            #endregion
            #region 附表二
            if ((int)(sheetView.Tag) == 103)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                {
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                {
                }

                //核定当前月份是否是财务做账月，如果不是则核定上一个月份是否是财务做账月
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    sqlast = OD_SB_Date.MonthString;
                }
                else
                {
                    sqlast = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY tModel = null;
                OD_BB_BSY tModel2 = null;

                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, OD_SB_Date.MonthStringL);
                if (tModel == null)
                {
                    // Fallback lookup for report code 103 under the key chosen just above.
                    tModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, sqlast);
                    if (tModel2 == null)
                    {
                        return;
                    }
                }

                if (tModel != null)
                {
                    // The first eight saved rows map one to one onto sheet rows 7 to 14. Column 3
                    // gets the opening balance (QCYE) and column 4 gets the amount for the period
                    // (BQFSE).
                    IList<OD_ZZ_FLZL3> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + tModel.BXH);
                    // A list shorter than eight entries makes the indexer throw partway through
                    // column 3, before any of column 4 is written.
                    sheetView.Cells[7, 3].Text = lstFlzl[0].QCYE.ToString();
                    sheetView.Cells[8, 3].Text = lstFlzl[1].QCYE.ToString();
                    sheetView.Cells[9, 3].Text = lstFlzl[2].QCYE.ToString();
                    sheetView.Cells[10, 3].Text = lstFlzl[3].QCYE.ToString();
                    sheetView.Cells[11, 3].Text = lstFlzl[4].QCYE.ToString();
                    sheetView.Cells[12, 3].Text = lstFlzl[5].QCYE.ToString();
                    sheetView.Cells[13, 3].Text = lstFlzl[6].QCYE.ToString();
                    sheetView.Cells[14, 3].Text = lstFlzl[7].QCYE.ToString();
                    sheetView.Cells[7, 4].Text = lstFlzl[0].BQFSE.ToString();
                    sheetView.Cells[8, 4].Text = lstFlzl[1].BQFSE.ToString();
                    sheetView.Cells[9, 4].Text = lstFlzl[2].BQFSE.ToString();
                    sheetView.Cells[10, 4].Text = lstFlzl[3].BQFSE.ToString();
                    sheetView.Cells[11, 4].Text = lstFlzl[4].BQFSE.ToString();
                    sheetView.Cells[12, 4].Text = lstFlzl[5].BQFSE.ToString();
                    sheetView.Cells[13, 4].Text = lstFlzl[6].BQFSE.ToString();
                    sheetView.Cells[14, 4].Text = lstFlzl[7].BQFSE.ToString();
                }
                else if (tModel2 != null)
                {
                    // For the previous period, its closing balance QMYE becomes this period's
                    // opening balance in column 3. This covers only the first six rows (7 to 12);
                    // their period amounts are left blank.
                    IList<OD_ZZ_FLZL3> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + tModel2.BXH);
                    // Only items 0 to 5 are read here, so six entries are enough for the fallback.
                    // Rows 13 and 14 and all of column 4 keep their template text.
                    sheetView.Cells[7, 3].Text = lstFlzl[0].QMYE.ToString();
                    sheetView.Cells[8, 3].Text = lstFlzl[1].QMYE.ToString();
                    sheetView.Cells[9, 3].Text = lstFlzl[2].QMYE.ToString();
                    sheetView.Cells[10, 3].Text = lstFlzl[3].QMYE.ToString();
                    sheetView.Cells[11, 3].Text = lstFlzl[4].QMYE.ToString();
                    sheetView.Cells[12, 3].Text = lstFlzl[5].QMYE.ToString();
                    // As on schedule 102, the save follows the carry-over writes.
                    SaveSQSJ();
                }
            }
            #endregion
            #region 附表四
            if ((int)(sheetView.Tag) == 104)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                {
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                {
                }

                //核定当前月份是否是财务做账月，如果不是则核定上一个月份是否是财务做账月
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    sqlast = OD_SB_Date.MonthString;
                }
                else
                {
                    sqlast = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY tModel = null;
                OD_BB_BSY tModel2 = null;

                // Schedule four has no previous-period carry-over. If only tModel2 exists, nothing
                // is filled and nothing is saved.
                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, OD_SB_Date.MonthStringL);
                if (tModel == null)
                {
                    tModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, sqlast);
                    if (tModel2 == null)
                    {
                        return;
                    }
                }

                if (tModel != null)
                {
                    // Both lists belong to the same header BXH. The first is placed by line number
                    // and the second by position.
                    List<OD_ZZ_FLZL4> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + tModel.BXH);
                    List<OD_ZZ_FLZL4_2SEDJQKB> lstFlzl1 = BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH = " + tModel.BXH);
                    for (int i = 0; i < lstFlzl.Count; i++)
                    {
                        // Schedule four rows sit at LC + 6, so LC 1 lands on row 7. Only the
                        // opening balance column 2 is filled.
                        if (!sheetView.Cells[lstFlzl[i].LC + 6, 2].Text.Contains("--"))
                        {
                            // Example: an entry with LC 3 writes its QCYE into row 9, column 2,
                            // unless that cell shows a dash.
                            sheetView.Cells[lstFlzl[i].LC + 6, 2].Text = lstFlzl[i].QCYE.ToString();
                        }
                    }
                    // The second list fills a block that starts at row 15, one row per item in
                    // list order. No line number is used here.
                    for (int i = 0; i < lstFlzl1.Count; i++)
                    {
                        // Item 0 of the second list goes to row 15 and item 1 to row 16, and so
                        // on. The dash check works as it does for the first list.
                        if (!sheetView.Cells[i + 15, 2].Text.Contains("--"))
                        {
                            sheetView.Cells[i + 15, 2].Text = lstFlzl1[i].QCYE.ToString();
                        }
                    }
                }
            }
            #endregion

            #region 附表与后续不一样
            // Sheet 115 reads only the current period. There is no fallback and no save, so when
            // nothing is saved for this period the cell keeps its template value.
            if ((int)(sheetView.Tag) == 115)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                {
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                {
                }

                //核定当前月份是否是财务做账月，如果不是则核定上一个月份是否是财务做账月
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    sqlast = OD_SB_Date.MonthString;
                }
                else
                {
                    sqlast = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY tModel = null;

                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, OD_SB_Date.MonthStringL);

                #region 上期已抵减不可修改(数据库链接方式)
                // Only the opening amount of the first saved row is shown, in row 6, column 0. The
                // region title marks it as already deducted in the previous period and not
                // editable.
                if (tModel != null)
                {
                    IList<OD_ZZ_FLZL5Ygz> lstFlzl = BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH = " + tModel.BXH);
                    // Index 0 requires at least one detail entry under this header, and only that
                    // entry's QCDDK is read.
                    sheetView.Cells[6, 0].Text = lstFlzl[0].QCDDK.ToString();
                }
                #endregion
            }
            #endregion
            #region 附表五
            if ((int)(sheetView.Tag) == 114)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "20")
                {
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.当前申报周期) == "30")
                {
                }

                //核定当前月份是否是财务做账月，如果不是则核定上一个月份是否是财务做账月
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    sqlast = OD_SB_Date.MonthString;
                }
                else
                {
                    sqlast = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY tModel = null;
                OD_BB_BSY tModel2 = null;

                tModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthStringL);
                if (tModel == null)
                {
                    tModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, sqlast);
                    if (tModel2 == null)
                    {
                        // When neither period has data for schedule 114 the method returns here,
                        // so the row insertion below never runs in that case.
                        return;
                    }
                }

                // The detail list is expected to hold all type-0 rows first, then all type-1 rows.
                // The type-1 loops below index it as xzcomCount + row, which relies on that order.
                if (tModel != null)
                {
                    IList<OD_ZZ_Com_Jmmxb> lstFlzl = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + tModel.BXH);
                    // Counting, row insertion and every cell write below happen only when this
                    // list has at least one entry.
                    if (lstFlzl.Count > 0)
                    {
                        // These two counts come from separate passes over the same list. They
                        // drive the row insertion, the SUM range and the type-1 offsets below.
                        int xzcomCount = 0;
                        int xzlstCount=0;
                        // ybblast checks whether data exists for MonthString, which is a different
                        // key from the MonthStringL used for tModel.
                        OD_BB_BSY ybblast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthString);

                        //获取Type为0的行数
                        for (int row = 0; row < lstFlzl.Count; row++)
                        {
                            // JmType is compared as text, so its string form must be exactly "0"
                            // to count here. Any other value, such as 2, is counted by neither
                            // loop.
                            string rowType = lstFlzl[row].JmType.ToString();
                            if (rowType.Equals("0"))
                            {
                                xzcomCount++;
                            }
                        }

                        //获取Type为1的行数
                        for (int row = 0; row < lstFlzl.Count; row++)
                        {
                            string rowType = lstFlzl[row].JmType.ToString();
                            if (rowType.Equals("1"))
                            {
                                xzlstCount++;
                            }
                        }

                        // Rows are inserted only when no data exists for MonthString and the sheet
                        // still has its 15-row template layout. Without this check, a second load
                        // would insert the extra rows again.
                        if (ybblast == null && fpSpread1.ActiveSheet.RowCount==15)
                        {


                           
                            // The template already has two type-0 rows, so only the surplus is
                            // inserted. For example, 5 type-0 rows give 3 inserted rows. With 2 or
                            // fewer, the loop does not run.
                            for (int i = 0; i < xzcomCount - 2; i++)
                            {
                                //添加行
                                sheetView.AddRows(GetJmmxbRg2RowStart(sheetView) - 1, 1);
                                //填充新添加行样式
                                sheetView.CopyRange(GetJmmxbRg2RowStart(sheetView) -1, 0, GetJmmxbRg2RowStart(sheetView) - 2, 0, 1, sheetView.ColumnCount, false);
                            }

                            // The template already has four type-1 rows. Extra rows go in just
                            // before the last sheet row and copy that row's predecessor, so the
                            // final row stays last.
                            for (int i = 0; i < xzlstCount - 4; i++)
                            {
                                //添加行
                                sheetView.AddRows(sheetView.RowCount-1, 1);
                                //填充新添加行样式
                                sheetView.CopyRange(sheetView.RowCount-1, 0, sheetView.RowCount-2, 0, 1, sheetView.ColumnCount, false);
                            }
                        }

                        // This pass walks the whole list but acts only on type-0 entries. Their
                        // list position also serves as the sheet offset, which is why type-0
                        // entries must come first.
                        for (int row = 0; row < lstFlzl.Count; row++)
                        {
                            string rowType = lstFlzl[row].JmType.ToString();
                            //行类型 0：小微型企业免征增值税优惠政策
                            if (rowType.Equals("0"))
                            {
                                //减免性质名称
                                string jmxzName = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(lstFlzl[row].JmxzDM ?? "");
                                // List item 0 is the fixed template row and is never overwritten.
                                // Sheet rows are 6 + row, so item 1 goes to row 7.
                                if (row == 0)//此行不能随意修改，为省统一模板行
                                {
                                }
                                else
                                {
                                    // An empty code or "0" leaves the name cell as it is on the
                                    // template. Otherwise the cell shows the code followed by its
                                    // looked-up name.
                                    if (!string.IsNullOrEmpty(lstFlzl[row].JmxzDM) && lstFlzl[row].JmxzDM != "0")
                                    {
                                        // The cell text is the code, one space, then the name
                                        // returned by GetComLstNameByCode. That lookup ran for
                                        // every type-0 entry before the row-0 check, with a null
                                        // code passed as an empty string.
                                        sheetView.Cells[6 + row, 0].Text = lstFlzl[row].JmxzDM.ToString() + " " + jmxzName;
                                    }
                                    // Column 2 holds the displayed line number, which is
                                    // one-based. Item 1 therefore shows 2.
                                    sheetView.Cells[6 + row, 2].Text = (row + 1).ToString();
                                    // Columns 3 to 7 take QCYE, BQFSE, BQYDJSE, BQSJDJSE and QMYE
                                    // in that order. Unlike the main table, these writes have no
                                    // dash check.
                                    sheetView.Cells[6 + row, 3].Text = lstFlzl[row].QCYE.ToString();
                                    sheetView.Cells[6 + row, 4].Text = lstFlzl[row].BQFSE.ToString();
                                    sheetView.Cells[6 + row, 5].Text = lstFlzl[row].BQYDJSE.ToString();
                                    sheetView.Cells[6 + row, 6].Text = lstFlzl[row].BQSJDJSE.ToString();
                                    sheetView.Cells[6 + row, 7].Text = lstFlzl[row].QMYE.ToString();
                                }
                            }
                        }
                        //小微型企业免征增值税优惠政策合计
                        sheetView.Cells[6, 3].Formula = string.Format("SUM(D8:D{0})", xzcomCount + 6);
                        // Column E gets the same range for BQFSE. No other column of the total row
                        // is given a formula here.
                        sheetView.Cells[6, 4].Formula = string.Format("SUM(E8:E{0})", xzcomCount + 6);
                        //如果有多少行小微型企业免征增值税优惠政策
                        if (xzcomCount == 1)
                        {
                            // Type-1 entries are read at list index xzcomCount + row, so with 3
                            // type-0 entries type-1 item 0 is list entry 3. In this branch there
                            // is exactly one type-0 entry, and the sheet row is 10 + xzcomCount +
                            // row.
                            for (int row = 0; row < xzlstCount; row++)
                            {
                                // Type-1 item 0 is the fixed template row and is skipped, as with
                                // type 0.
                                if (row == 0)//此行不能修改，为省统一模板行
                                {
                                }
                                else if (row == 1)
                                {
                                    // Type-1 items 1 and 2 carry only their opening balance.
                                    // Columns 4 to 7 are set to "--" so that the "--" checks above
                                    // treat them as not applicable.
                                    sheetView.Cells[10 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount+ row].QCYE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 4].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 5].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 6].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 7].Text = "--";
                                }
                                else if (row == 2)
                                {
                                    // Item 2 is handled like item 1: it gets its opening balance
                                    // only, with dashes in columns 4 to 7.
                                    sheetView.Cells[10 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount + row].QCYE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 4].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 5].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 6].Text = "--";
                                    sheetView.Cells[10 + xzcomCount + row, 7].Text = "--";
                                }
                                else
                                {
                                    //减免性质名称
                                    string jmxzName = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(lstFlzl[row + xzcomCount].JmxzDM ?? "");
                                    // Example: with one type-0 entry, type-1 item 3 is list entry
                                    // 4 and goes to sheet row 14 (10 + 1 + 3), and its column 2
                                    // shows 4.
                                    if (!string.IsNullOrEmpty(lstFlzl[xzcomCount + row].JmxzDM) && lstFlzl[xzcomCount + row].JmxzDM != "0")
                                    {
                                        sheetView.Cells[10 + xzcomCount + row, 0].Text = lstFlzl[xzcomCount + row].JmxzDM.ToString() + " " + jmxzName;
                                    }
                                    sheetView.Cells[10 + xzcomCount + row, 2].Text = (row + 1).ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount + row].QCYE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 4].Text = lstFlzl[xzcomCount + row].BQFSE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 5].Text = lstFlzl[xzcomCount + row].BQYDJSE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 6].Text = lstFlzl[xzcomCount + row].BQSJDJSE.ToString();
                                    sheetView.Cells[10 + xzcomCount + row, 7].Text = lstFlzl[xzcomCount + row].QMYE.ToString();
                                }
                            }
                        }
                        else
                        {
                            // With zero or two or more type-0 entries the row base drops to 9. Two
                            // type-0 entries put type-1 item 3 at row 14 (9 + 2 + 3), the same row
                            // the one-entry branch uses, and three entries put it at row 15.
                            for (int row = 0; row < xzlstCount; row++)
                            {
                                if (row == 0)//此行不能修改，为省统一模板行
                                {
                                }
                                else if (row == 1)
                                {
                                    sheetView.Cells[9 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount + row].QCYE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 4].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 5].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 6].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 7].Text = "--";
                                }
                                else if (row == 2)
                                {
                                    sheetView.Cells[9 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount + row].QCYE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 4].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 5].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 6].Text = "--";
                                    sheetView.Cells[9 + xzcomCount + row, 7].Text = "--";
                                }
                                else
                                {
                                    //减免性质名称
                                    string jmxzName = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(lstFlzl[row + xzcomCount].JmxzDM ?? "");
                                    if (!string.IsNullOrEmpty(lstFlzl[xzcomCount + row].JmxzDM) && lstFlzl[xzcomCount + row].JmxzDM != "0")
                                    {
                                        sheetView.Cells[9 + xzcomCount + row, 0].Text = lstFlzl[xzcomCount + row].JmxzDM.ToString() + " " + jmxzName;
                                    }
                                    // The displayed number is again row + 1 within the type-1
                                    // group. It does not depend on how many type-0 entries come
                                    // before it.
                                    sheetView.Cells[9 + xzcomCount + row, 2].Text = (row + 1).ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 3].Text = lstFlzl[xzcomCount + row].QCYE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 4].Text = lstFlzl[xzcomCount + row].BQFSE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 5].Text = lstFlzl[xzcomCount + row].BQYDJSE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 6].Text = lstFlzl[xzcomCount + row].BQSJDJSE.ToString();
                                    sheetView.Cells[9 + xzcomCount + row, 7].Text = lstFlzl[xzcomCount + row].QMYE.ToString();
                                }
                            }
                        }
                    }
                }
                else if (tModel2 != null)
                {
                    // With only previous-period detail rows, nothing is written to the sheet. The
                    // data is saved only when at least one detail row exists, so an empty previous
                    // period saves nothing.
                    IList<OD_ZZ_Com_Jmmxb> lstFlzl = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + tModel2.BXH);
                    if (lstFlzl.Count > 0)
                    {
                        SaveSQSJ();
                    }
                    
                }
            }
            #endregion
        }
        #endregion
    }
}
