/*
 * Loads previously saved data for the 105xxx schedules of the annual declaration into FarPoint
 * Spread sheet views, one loader method per schedule. Each loader looks up a header record of type
 * OD_BB_BSY with GetModel, using the taxpayer's NSRSBH, a per-schedule numeric code and the year
 * from OD_SB_Date.YearString. Most loaders then write header text into the top rows. If a header
 * record exists, its SFGSJY value sets the tsbFormula toggle, and its detail rows, fetched by BXH,
 * are written cell by cell into fixed columns. If no header record exists, the formula toggle is
 * switched on and the template values are left in place. All loaders share tsbFormula,
 * PublicInfo.Sys_Comp and OD_SB_Date, and each expects a sheet laid out for its own schedule.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;

using FarPoint.Win;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Fills the sheet for schedule 105020 from the header record stored under code 40105020.
        /// Header row 1 gets the identifier and a fill-in date. Each detail row is written into
        /// columns 2 to 7 of sheet row LC + 5. Template cells containing "*" keep their text.
        /// </summary>
        private void Load_SDS_A_N_105020(SheetView sv)
        {
            // The year string is the third key of the header lookup. It is the same for every
            // loader in this class, so all of them read the same declaration year.
            string year = OD_SB_Date.YearString;
            // A null result means nothing has been saved yet for this taxpayer, code and year.
            // Both the date choice and the load-or-default branch below depend on that null test.
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105020, year);
            // Assigning the text first and then appending to it keeps the identifier and the date
            // together in the single merged header cell at row 1, column 0.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // A saved record shows its own LRSJ value formatted as year, month and day with
            // Chinese unit characters. An unsaved sheet shows today's date instead.
            // Convert.ToDateTime throws if LRSJ cannot be parsed as a date.
            if (bsyXH != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on. Any other value, including 0,
                // turns it off.
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly after setting Checked. Assigning Checked a
                    // value it already holds raises no change event, so this call makes sure the
                    // handler runs either way.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Fetches every detail row whose BXH matches the header record. The filter is
                // passed as a text condition, and an empty list simply leaves the template
                // untouched.
                IList<OD_SD_A_N_105020> modelList = BLLInstance.CreateOD_SD_A_N_105020().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // LC is the line number stored with each detail row, so the order of the
                    // returned list does not matter. For example, LC 1 lands on sheet row 6 and LC
                    // 3 on row 8.
                    int hang = modelList[i].LC;
                    // Cells whose template text contains "*" keep it, and saved values are written
                    // only into the remaining cells. This check runs separately for each column,
                    // so one row can mix marked and filled cells.
                    if (!sv.Cells[hang + 5, 2].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 2].Text = modelList[i].HTJE.ToString();
                    }
                    if (!sv.Cells[hang + 5, 3].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 3].Text = modelList[i].ZZJEBN.ToString();
                    }
                    if (!sv.Cells[hang + 5, 4].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 4].Text = modelList[i].ZZJELJ.ToString();
                    }
                    if (!sv.Cells[hang + 5, 5].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 5].Text = modelList[i].SSJEBN.ToString();
                    }
                    if (!sv.Cells[hang + 5, 6].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 6].Text = modelList[i].SSJELJ.ToString();
                    }
                    if (!sv.Cells[hang + 5, 7].Text.Contains("*"))
                    {
                        sv.Cells[hang + 5, 7].Text = modelList[i].NSTJJE.ToString();
                    }
                }
            }
            else
            {
                // With no saved record the formula toggle defaults to on, and the cells keep
                // whatever the template holds.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the sheet for schedule 105030 from the header record stored under code 40105030.
        /// Unlike 105020, this header uses two rows. Detail rows start at offset 7 and fill eleven
        /// columns, 2 through 12.
        /// </summary>
        private void Load_SDS_A_N_105030(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105030, year);
            // Row 1 holds the taxpayer name NSRMC. The identifier and the date move down to row 2,
            // built in the local string sbh and then assigned in one step.
            sv.Cells[1, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            string sbh = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsyXH != null)
                sv.Cells[2, 0].Text = sbh + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = sbh + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_105030> modelList = BLLInstance.CreateOD_SD_A_N_105030().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Sheet row equals LC + 7, so LC 1 maps to row 8. Each of the eleven columns
                    // is guarded by its own "*" check.
                    int hang = modelList[i].LC;
                    if (!sv.Cells[hang + 7, 2].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 2].Text = modelList[i].CYZZJE.ToString();
                    }
                    if (!sv.Cells[hang + 7, 3].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 3].Text = modelList[i].CYSSJE.ToString();
                    }
                    if (!sv.Cells[hang + 7, 4].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 4].Text = modelList[i].CYNSJE.ToString();
                    }
                    if (!sv.Cells[hang + 7, 5].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 5].Text = modelList[i].CZKJCZ.ToString();
                    }
                    if (!sv.Cells[hang + 7, 6].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 6].Text = modelList[i].CZSSCZ.ToString();
                    }
                    if (!sv.Cells[hang + 7, 7].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 7].Text = modelList[i].CZCZTZZM.ToString();
                    }
                    if (!sv.Cells[hang + 7, 8].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 8].Text = modelList[i].CZCZTZJS.ToString();
                    }
                    if (!sv.Cells[hang + 7, 9].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 9].Text = modelList[i].CZKJQR.ToString();
                    }
                    if (!sv.Cells[hang + 7, 10].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 10].Text = modelList[i].CZSSJS.ToString();
                    }
                    if (!sv.Cells[hang + 7, 11].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 11].Text = modelList[i].CZNSTZ.ToString();
                    }
                    if (!sv.Cells[hang + 7, 12].Text.Contains("*"))
                    {
                        sv.Cells[hang + 7, 12].Text = modelList[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                // Without a saved record only the toggle is set, and the table body stays as the
                // template left it.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the sheet for schedule 105040 from the header record stored under code 40105040.
        /// Detail rows go to LC + 6, across columns 2 to 15. When nothing is saved, this is the
        /// only loader here that also seeds values: it fills the year column for six consecutive
        /// years.
        /// </summary>
        private void Load_SDS_A_N_105040(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105040, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsyXH != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_105040> modelList = BLLInstance.CreateOD_SD_A_N_105040().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    int hang = modelList[i].LC;
                    // LC 1 maps to row 7. Together with the seeding below, this means rows 7 to 12
                    // carry the six year rows once saved data is present.
                    if (!sv.Cells[hang + 6, 2].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 2].Text = modelList[i].QDND.ToString();
                    }
                    if (!sv.Cells[hang + 6, 3].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 3].Text = modelList[i].CZXZJ.ToString();
                    }
                    if (!sv.Cells[hang + 6, 4].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 4].Text = modelList[i].FHJE.ToString();
                    }
                    if (!sv.Cells[hang + 6, 5].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 5].Text = modelList[i].FHSYJE.ToString();
                    }
                    if (!sv.Cells[hang + 6, 6].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 6].Text = modelList[i].YQQWU.ToString();
                    }
                    if (!sv.Cells[hang + 6, 7].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 7].Text = modelList[i].YQQSI.ToString();
                    }
                    if (!sv.Cells[hang + 6, 8].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 8].Text = modelList[i].YQQSAN.ToString();
                    }
                    if (!sv.Cells[hang + 6, 9].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 9].Text = modelList[i].YQQER.ToString();
                    }
                    if (!sv.Cells[hang + 6, 10].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 10].Text = modelList[i].YQQYI.ToString();
                    }
                    if (!sv.Cells[hang + 6, 11].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 11].Text = modelList[i].BNZC.ToString();
                    }
                    if (!sv.Cells[hang + 6, 12].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 12].Text = modelList[i].BNFY.ToString();
                    }
                    if (!sv.Cells[hang + 6, 13].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 13].Text = modelList[i].BNJY.ToString();
                    }
                    if (!sv.Cells[hang + 6, 14].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 14].Text = modelList[i].BNSJ.ToString();
                    }
                    if (!sv.Cells[hang + 6, 15].Text.Contains("*"))
                    {
                        sv.Cells[hang + 6, 15].Text = modelList[i].BNYJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // When the schedule itself has no saved record, a second header lookup under code
                // 400000 is tried for the same taxpayer and year. That record supplies the
                // reference year for the year column.
                OD_BB_BSY mBBBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, year);
                if (mBBBSY != null)
                {
                    // Reads the OD_SD_A_N_FM0000 entry for that BXH, passing 1 as the second key.
                    // Its CValue provides the year text.
                    OD_SD_A_N_FM0000 taxpayerinfoM0000 = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(mBBBSY.BXH, 1);
                    if (taxpayerinfoM0000 != null)
                    {
                        // Only the first four characters of CValue are used. Substring throws if
                        // the text is shorter than four characters, and int.Parse throws if those
                        // characters are not digits.
                        string nd = taxpayerinfoM0000.CValue.ToString().Substring(0, 4);
                        // Rows 7 to 12 of column 2 receive years in ascending order ending at nd.
                        // For example, if nd is N, row 7 gets N-5 and row 12 gets N itself.
                        sv.Cells[7, 2].Text = (int.Parse(nd) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(nd) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(nd) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(nd) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(nd) - 1).ToString();
                        sv.Cells[12, 2].Text = nd;
                    }
                    else
                    {
                        // The record under code 400000 exists but has no entry for key 1. In that
                        // case the declaration year from OD_SB_Date takes its place with the same
                        // six-row layout.
                        string nd = year;
                        sv.Cells[7, 2].Text = (int.Parse(nd) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(nd) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(nd) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(nd) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(nd) - 1).ToString();
                        sv.Cells[12, 2].Text = nd;
                    }
                }
                else
                {
                    // Neither record exists, so the same fallback to the declaration year applies.
                    // The year string must therefore parse as an integer.
                    string nd = year;
                    sv.Cells[7, 2].Text = (int.Parse(nd) - 5).ToString();
                    sv.Cells[8, 2].Text = (int.Parse(nd) - 4).ToString();
                    sv.Cells[9, 2].Text = (int.Parse(nd) - 3).ToString();
                    sv.Cells[10, 2].Text = (int.Parse(nd) - 2).ToString();
                    sv.Cells[11, 2].Text = (int.Parse(nd) - 1).ToString();
                    sv.Cells[12, 2].Text = nd;
                }
            }
        }
        /// <summary>
        /// Fills the sheet for schedule 105050. The header record is looked up under code 40000004,
        /// and the marker that protects template cells here is "--" instead of "*".
        /// </summary>
        private void Load_SDS_A_N_105050(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000004, year);
            // Rows 1 and 2 follow the same two-row header layout as 105030. Here the date string
            // is built inline rather than through a local variable.
            sv.Cells[1, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            if (bsyXH != null)
                sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A105050> modelList = BLLInstance.CreateOD_SDSAN2017_A105050().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // The detail rows come from the OD_SDSAN2017_A105050 list. LC + 4 gives the
                    // sheet row, so LC 1 lands on row 5, across columns 2 to 8.
                    int hang = modelList[i].LC;
                    // Any cell whose text contains "--" is left alone. A cell holding only a
                    // single "-" does not match and would be overwritten.
                    if (!sv.Cells[hang + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 2].Text = modelList[i].ZZJE.ToString();
                    }
                    if (!sv.Cells[hang + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 3].Text = modelList[i].SJFSE.ToString();
                    }
                    if (!sv.Cells[hang + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 4].Text = modelList[i].SSGDKCL.ToString();
                    }
                    if (!sv.Cells[hang + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 5].Text = modelList[i].YQNDLJJZKCE.ToString();
                    }
                    if (!sv.Cells[hang + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 6].Text = modelList[i].SSJE.ToString();
                    }
                    if (!sv.Cells[hang + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 7].Text = modelList[i].NSTZJE.ToString();
                    }
                    if (!sv.Cells[hang + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[hang + 4, 8].Text = modelList[i].LJJZYHNDKCE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the single-value column of schedule 105060 from the header record stored under
        /// code 40105060. The value comes from each detail row's JE field and is written at row LC
        /// + 2, column 2.
        /// </summary>
        private void Load_SDS_A_N_105060(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105060, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsyXH != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_105060> modelList = BLLInstance.CreateOD_SD_A_N_105060().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    int hang = modelList[i].LC;
                    // The "*" check guards the one value column. LC 1 maps to row 3.
                    if (!sv.Cells[hang + 2, 2].Text.Contains("*"))
                    {
                        if (hang == 5)
                        {
                            // The comparison is exact on the decimal value. JE of 0.15 shows
                            // "15%", while every other value, including 0 or 0.3, shows "30%".
                            if (modelList[i].JE == 0.15M)
                            {
                                sv.Cells[hang + 2, 2].Text = "15%";
                            }
                            else
                            {
                                sv.Cells[hang + 2, 2].Text = "30%";
                            }
                        }
                        else
                        {
                            sv.Cells[hang + 2, 2].Text = modelList[i].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record, column 2 keeps its template text, percentage cell
                // included.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills schedule 105070 from the header record stored under code 40000005. Its header
        /// shows the identifier and the name but no fill-in date. It also relabels four year rows
        /// and writes detail rows into columns 3 to 9 at row LC + 4.
        /// </summary>
        private void Load_SDS_A_N_105070(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000005, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            // Rows 8 to 11 of column 1 are relabelled with the three prior years and the current
            // year. For a declaration year Y, row 8 shows Y-3 and row 11 shows Y. Convert.ToInt32
            // throws if the year string is not numeric.
            sv.Cells[8, 1].Text = string.Format("前三年度({0}年", Convert.ToInt32(year) - 3);
            sv.Cells[9, 1].Text = string.Format("前二年度({0}年", Convert.ToInt32(year) - 2);
            sv.Cells[10, 1].Text = string.Format("前一年度({0}年", Convert.ToInt32(year) - 1);
            sv.Cells[11, 1].Text = string.Format("本年度({0}年", Convert.ToInt32(year));
            // The year labels are written before this test, so they appear whether or not anything
            // has been saved.
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A105070> modelList = BLLInstance.CreateOD_SDSAN2017_A105070().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // LC + 4 gives the sheet row, and data starts in column 3 instead of 2 because
                    // column 1 holds the year labels. Cells containing "--" are skipped.
                    int LC = modelList[i].LC;
                    if (!sv.Cells[LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 3].Text = modelList[i].ZZJE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 4].Text = modelList[i].YQNDJZKKCDJZE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 5].Text = modelList[i].ASSGDJSDKCXE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 6].Text = modelList[i].SSJE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 7].Text = modelList[i].NSTZJE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 8].Text = modelList[i].NSTJJE.ToString();
                    }
                    if (!sv.Cells[LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[LC + 4, 9].Text = modelList[i].KJZYHNDKCDJZE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills schedule 105080 from the header record stored under code 40000006. Only the
        /// identifier is written to header row 1. Detail rows go to row LC + 5 in columns 3 through
        /// 10.
        /// </summary>
        private void Load_SDS_A_N_105080(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000006, year);
            // This header carries no fill-in date, so LRSJ is not read for this schedule.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A105080> modelList = BLLInstance.CreateOD_SDSAN2017_A105080().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // LC 1 maps to row 6. Each of the eight columns has its own "--" check.
                    int hang = modelList[i].LC;
                    if (!sv.Cells[hang + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 3].Text = modelList[i].ZCYZ.ToString();
                    }
                    if (!sv.Cells[hang + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 4].Text = modelList[i].BNZJTXE.ToString();
                    }
                    if (!sv.Cells[hang + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 5].Text = modelList[i].ZZJELJZJTXE.ToString();
                    }
                    if (!sv.Cells[hang + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 6].Text = modelList[i].ZCJSJC.ToString();
                    }
                    if (!sv.Cells[hang + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 7].Text = modelList[i].SSZJE.ToString();
                    }
                    if (!sv.Cells[hang + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 8].Text = modelList[i].XSJSZJZCZJSDJETXE.ToString();
                    }

                    if (!sv.Cells[hang + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 9].Text = modelList[i].JSZJTJE.ToString();
                    }

                    if (!sv.Cells[hang + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[hang + 5, 10].Text = modelList[i].SSJELJZJTXE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills schedule 105090 from the header record stored under code 40000007. No header text
        /// is written, so the template's header rows stay as they are.
        /// </summary>
        private void Load_SDS_A_N_105090(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000007, year);
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A105090> modelList = BLLInstance.CreateOD_SDSAN2017_A105090().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                // Rows are placed by position in the returned list, not by an LC value, and the
                // first element lands on row 5. The order produced by GetModelList therefore
                // decides which record goes on which row.
                for (int i = 0; i < modelList.Count; i++)
                {
                    // The i-th record fills columns 2 to 7 of row i + 5, skipping any cell whose
                    // template text contains "*".
                    if (!sv.Cells[i + 5, 2].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 2].Text = modelList[i].ZCSSDZZJE.ToString();
                    }
                    if (!sv.Cells[i + 5, 3].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 3].Text = modelList[i].ZCCZSR.ToString();
                    }
                    if (!sv.Cells[i + 5, 4].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 4].Text = modelList[i].PCSR.ToString();
                    }
                    if (!sv.Cells[i + 5, 5].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 5].Text = modelList[i].ZCJSJC.ToString();
                    }
                    if (!sv.Cells[i + 5, 6].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 6].Text = modelList[i].ZCSSDSSJE.ToString();
                    }
                    if (!sv.Cells[i + 5, 7].Text.Contains("*"))
                    {
                        sv.Cells[i + 5, 7].Text = modelList[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills schedule 105100 from the header record stored under code 40105100. It writes the
        /// identifier and the date to row 1 and the detail values to columns 2 to 8.
        /// </summary>
        private void Load_SD_A_N_105100(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyXH = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105100, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsyXH != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsyXH.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyXH != null)
            {
                if (bsyXH.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_105100> modelList = BLLInstance.CreateOD_SD_A_N_105100().GetModelList
                    
                    ("BXH = " + bsyXH.BXH);
                // The loop counts from 1, so element i-1 goes to row i + 4: element 0 lands on row
                // 5 and element 1 on row 6. Placement follows list order rather than LC. Unlike
                // the other loaders, these cells are written without any marker check.
                for (int i = 1; i <= modelList.Count; i++)
                {
                    sv.Cells[i + 4, 2].Text = modelList[i - 1].YBZZJE.ToString();
                    sv.Cells[i + 4, 3].Text = modelList[i - 1].YBSSJE.ToString();
                    sv.Cells[i + 4, 4].Text = modelList[i - 1].YBNSTZJE.ToString();
                    sv.Cells[i + 4, 5].Text = modelList[i - 1].TSZZJE.ToString();
                    sv.Cells[i + 4, 6].Text = modelList[i - 1].TSSSJE.ToString();
                    sv.Cells[i + 4, 7].Text = modelList[i - 1].TSNSJE.ToString();
                    sv.Cells[i + 4, 8].Text = modelList[i - 1].NSTZJE.ToString();
                }
            }
            else
            {
                // No saved record means the toggle goes on and the rows keep the template
                // contents.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
