/*
 * Fills the spreadsheet views of several annual income-tax adjustment forms from records saved
 * earlier, with one Load method per form. Each method takes the period string from GetShuiQi and
 * looks up the saved header row in OD_BB_BSY by taxpayer id, numeric form id and that period. It
 * then writes the taxpayer id and the fill-in date into cell (1,0). When a header exists, the
 * formula toolbar toggle follows its SFGSJY flag, and the detail rows linked by its BXH key are
 * copied into cells at a fixed row offset, leaving marked cells untouched. When no header exists,
 * the toggle is switched on, and the 105040 form also gets its year column prefilled; every method
 * calls tsbFormula_CheckedChanged directly after setting tsbFormula.Checked, so both share the
 * toggle state.
 */
#region Using Directives

using System;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

#endregion Using Directives

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the 105040 form. Saved detail rows go to sheet row LC+6, columns 2 to 15. With no
        /// saved header, column 2 of rows 7 to 12 is prefilled with the six years ending at the
        /// filing year.
        /// </summary>
        private void Load_SDS_A_N_105040(SheetView sv)
        {
            //读取本地数据
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105040, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // The date comes from the header's LRSJ when a saved record exists and from the
            // current clock otherwise. It is written as a four-digit year, two-digit month and
            // two-digit day, each followed by its unit character.
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //OD_SD_A_N_FM0000 FM表中数据，每次调用此方法都查询数据库 会影响操作效率
            //表体
            if (modelbb != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on; any other value, including 0,
                // turns it off.
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly, with null sender and arguments, right after
                    // Checked is set, so its effect is applied before the body cells are filled.
                    // The handler therefore must not rely on either argument.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105040表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105040集合
                IList<OD_SD_A_N_105040> list105040 = BLLInstance.CreateOD_SD_A_N_105040().GetModelList("BXH = " + modelbb.BXH);
                // Records are placed by their own LC value, not by list order, so they may arrive
                // in any order: LC 1 lands in sheet row 7 and LC 6 in row 12. An empty list leaves
                // the body as the template had it.
                for (int i = 0; i < list105040.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105040[i].LC;
                    //设置此行内容 lc+6
                    if (!sv.Cells[_row + 6, 2].Text.Contains("*"))
                    {
                        // Each column is written only when the cell text lacks a '*', so cells
                        // carrying that mark keep their template text. Values are written through
                        // ToString, so the cell receives the record's value as text.
                        sv.Cells[_row + 6, 2].Text = list105040[i].QDND.ToString();
                    }
                    if (!sv.Cells[_row + 6, 3].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 3].Text = list105040[i].CZXZJ.ToString();
                    }
                    if (!sv.Cells[_row + 6, 4].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 4].Text = list105040[i].FHJE.ToString();
                    }
                    if (!sv.Cells[_row + 6, 5].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 5].Text = list105040[i].FHSYJE.ToString();
                    }
                    if (!sv.Cells[_row + 6, 6].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 6].Text = list105040[i].YQQWU.ToString();
                    }
                    if (!sv.Cells[_row + 6, 7].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 7].Text = list105040[i].YQQSI.ToString();
                    }
                    if (!sv.Cells[_row + 6, 8].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 8].Text = list105040[i].YQQSAN.ToString();
                    }
                    if (!sv.Cells[_row + 6, 9].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 9].Text = list105040[i].YQQER.ToString();
                    }
                    if (!sv.Cells[_row + 6, 10].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 10].Text = list105040[i].YQQYI.ToString();
                    }
                    if (!sv.Cells[_row + 6, 11].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 11].Text = list105040[i].BNZC.ToString();
                    }
                    if (!sv.Cells[_row + 6, 12].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 12].Text = list105040[i].BNFY.ToString();
                    }
                    if (!sv.Cells[_row + 6, 13].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 13].Text = list105040[i].BNJY.ToString();
                    }
                    if (!sv.Cells[_row + 6, 14].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 14].Text = list105040[i].BNSJ.ToString();
                    }
                    if (!sv.Cells[_row + 6, 15].Text.Contains("*"))
                    {
                        sv.Cells[_row + 6, 15].Text = list105040[i].BNYJ.ToString();
                    }
                }
            }
            else
            {
                // With no saved header for this form, the toggle is switched on. The year column
                // is then seeded from the saved header of form 400000 for the same taxpayer and
                // period, if one exists.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                OD_BB_BSY modelbbFM = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, ss);
                // Three paths all end in the same six-year fill. The first takes the year from the
                // form 400000 data. The other two use the period string when that form has no
                // header or no item 1.
                if (modelbbFM != null)
                {
                    // Item 1 of the FM0000 data under that header supplies the year as the first
                    // four characters of its CValue text. Substring throws if that text is shorter
                    // than four characters, and int.Parse below throws if those characters are not
                    // an integer.
                    OD_SD_A_N_FM0000 modelfm = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(modelbbFM.BXH, 1);
                    if (modelfm != null)
                    {
                        //所属年份
                        string year = modelfm.CValue.ToString().Substring(0, 4);
                        // With a year Y, rows 7 to 12 receive Y-5, Y-4, Y-3, Y-2, Y-1 and Y in
                        // that order, so the latest year sits at the bottom in row 12.
                        sv.Cells[7, 2].Text = (int.Parse(year) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(year) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(year) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(year) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(year) - 1).ToString();
                        sv.Cells[12, 2].Text = year;
                    }
                    else
                    {
                        //所属年份
                        string year = ss;
                        // Without FM0000 item 1, the period string itself serves as the year. This
                        // path needs GetShuiQi to return text that int.Parse accepts; otherwise a
                        // FormatException leaves the year column unfilled.
                        sv.Cells[7, 2].Text = (int.Parse(year) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(year) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(year) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(year) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(year) - 1).ToString();
                        sv.Cells[12, 2].Text = year;
                    }
                }
                else
                {
                    //所属年份
                    string year = ss;
                    // Same fallback when form 400000 has no saved header at all for this taxpayer
                    // and period.
                    sv.Cells[7, 2].Text = (int.Parse(year) - 5).ToString();
                    sv.Cells[8, 2].Text = (int.Parse(year) - 4).ToString();
                    sv.Cells[9, 2].Text = (int.Parse(year) - 3).ToString();
                    sv.Cells[10, 2].Text = (int.Parse(year) - 2).ToString();
                    sv.Cells[11, 2].Text = (int.Parse(year) - 1).ToString();
                    sv.Cells[12, 2].Text = year;
                }
            }
        }

        /// <summary>
        /// Loads the 105050 form. Saved rows go to sheet row LC+4, columns 2 to 7, and the rate in
        /// column 3 is shown as a percentage for LC 5. With no saved header, only the toggle is
        /// switched on.
        /// </summary>
        private void Load_SDS_A_N_105050(SheetView sv)
        {
            //读取本地数据
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105050, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // The header cell follows the same rule as the other forms: the saved LRSJ date if a
            // header exists, otherwise the current date.
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //OD_SD_A_N_FM0000 FM表中数据，每次调用此方法都查询数据库 会影响操作效率
            //表体
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105050表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105050集合
                IList<OD_SD_A_N_105050> list105050 = BLLInstance.CreateOD_SD_A_N_105050().GetModelList("BXH = " + modelbb.BXH);
                // Rows are placed by LC, not by list position: LC 1 lands in sheet row 5 and LC 5
                // in row 9.
                for (int i = 0; i < list105050.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105050[i].LC;
                    //设置此行内容 lc+4
                    if (!sv.Cells[_row + 4, 2].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 2].Text = list105050[i].ZZJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 3].Text.Contains("*"))
                    {
                        // For LC 5 the stored rate is turned back into its displayed percentage by
                        // comparing its text. "0.02" shows 2%, "0.025" shows 2.5%, and any other
                        // text shows 8%.
                        if (list105050[i].LC == 5)
                        {
                            if (list105050[i].SSGDZKL.ToString() == "0.02")
                            {
                                sv.Cells[_row + 4, 3].Text = "2%";
                            }
                            else
                            {
                                if (list105050[i].SSGDZKL.ToString() == "0.025")
                                {
                                    sv.Cells[_row + 4, 3].Text = "2.5%";
                                }
                                else
                                {
                                    sv.Cells[_row + 4, 3].Text = "8%";
                                }
                            }
                        }
                        else
                        {
                            // Rows other than LC 5 show the rate as its plain ToString text
                            // without any percentage conversion.
                            sv.Cells[_row + 4, 3].Text = list105050[i].SSGDZKL.ToString();
                        }
                    }
                    // Columns 4 to 7 are copied as plain text under the same '*' rule as column 2.
                    if (!sv.Cells[_row + 4, 4].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 4].Text = list105050[i].YQNDKCE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 5].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 5].Text = list105050[i].SSJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 6].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 6].Text = list105050[i].NSTZJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 7].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 7].Text = list105050[i].LJJZKCE.ToString();
                    }
                }
            }
            else
            {
                // No saved header: the body keeps its template contents, and formulas are switched
                // on so computed cells work from an empty form.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the 105060 form, which has a single value column. Saved rows go to sheet row LC+2,
        /// column 2.
        /// </summary>
        private void Load_SDS_A_N_105060(SheetView sv)
        {
            //读取本地数据
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105060, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105060表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105060集合
                IList<OD_SD_A_N_105060> list105060 = BLLInstance.CreateOD_SD_A_N_105060().GetModelList("BXH = " + modelbb.BXH);
                // Placement again follows LC: LC 1 lands in sheet row 3 and LC 5 in row 7.
                for (int i = 0; i < list105060.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105060[i].LC;
                    //设置此行内容 lc+2
                    if (!sv.Cells[_row + 2, 2].Text.Contains("*"))
                    {
                        // LC 5 holds a rate that is compared numerically. Exactly 0.15 shows 15%,
                        // and every other value, including 0, shows 30%.
                        if (list105060[i].LC == 5)
                        {
                            if (list105060[i].JE == 0.15m)
                            {
                                sv.Cells[_row + 2, 2].Text = "15%";
                            }
                            else
                            {
                                sv.Cells[_row + 2, 2].Text = "30%";
                            }
                        }
                        else
                        {
                            // Other rows show the stored JE amount through ToString.
                            sv.Cells[_row + 2, 2].Text = list105060[i].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No saved header: only the formula toggle is switched on; the body stays as the
                // template had it.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the 105070 form, whose body grows with the data. One extra line is added for each
        /// record beyond two before any cell is written. Rows then go to sheet row LC+4, columns 1
        /// to 7.
        /// </summary>
        private void Load_SDS_A_N_105070(SheetView sv)
        {
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105070, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //OD_SD_A_N_FM0000 FM表中数据，每次调用此方法都查询数据库 会影响操作效率
            //表体
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105070表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105070集合
                IList<OD_SD_A_N_105070> list105070 = BLLInstance.CreateOD_SD_A_N_105070().GetModelList("BXH = " + modelbb.BXH);
                if (list105070 != null)
                {
                    // For 5 records the loop calls AddLine_105070 three times; with two or fewer
                    // records it adds nothing. Lines are added before the fill because the fill
                    // addresses sheet row LC+4 for every record.
                    for (int i = 0; i < list105070.Count - 2; i++)
                    {
                        AddLine_105070();
                    }
                }
                // Records are placed by LC after the lines exist, so the order of the list does
                // not matter.
                for (int i = 0; i < list105070.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105070[i].LC;
                    //设置此行内容 lc+4
                    if (!sv.Cells[_row + 4, 1].Text.Contains("*"))
                    {
                        // Column 1 holds the text field SZDWMC; columns 2 to 7 hold amounts, each
                        // skipped when its cell contains '*'.
                        sv.Cells[_row + 4, 1].Text = list105070[i].SZDWMC.ToString();
                    }
                    if (!sv.Cells[_row + 4, 2].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 2].Text = list105070[i].GYZZJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 3].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 3].Text = list105070[i].GYASSGD.ToString();
                    }
                    if (!sv.Cells[_row + 4, 4].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 4].Text = list105070[i].GYSSJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 5].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 5].Text = list105070[i].GYNSTZJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 6].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 6].Text = list105070[i].FGYZZJE.ToString();
                    }
                    if (!sv.Cells[_row + 4, 7].Text.Contains("*"))
                    {
                        sv.Cells[_row + 4, 7].Text = list105070[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                // No saved header: the template lines stay as they are and formulas are switched
                // on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the 105080 form. Amounts go to sheet row LC+10, columns 2 to 10, and the NSTZ code
        /// drives three check boxes in columns 11 to 13.
        /// </summary>
        private void Load_SDS_A_N_105080(SheetView sv)
        {
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105080, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //OD_SD_A_N_FM0000 FM表中数据，每次调用此方法都查询数据库 会影响操作效率
            //表体
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105080表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105080集合
                IList<OD_SD_A_N_105080> list105080 = BLLInstance.CreateOD_SD_A_N_105080().GetModelList("BXH = " + modelbb.BXH);
                // LC 1 lands in sheet row 11; placement follows LC, not list order.
                for (int i = 0; i < list105080.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105080[i].LC;
                    //设置此行内容 lc+10
                    if (!sv.Cells[_row + 10, 2].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 2].Text = list105080[i].ZZZC.ToString();
                    }
                    if (!sv.Cells[_row + 10, 3].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 3].Text = list105080[i].ZZBN.ToString();
                    }
                    if (!sv.Cells[_row + 10, 4].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 4].Text = list105080[i].ZZLJ.ToString();
                    }
                    if (!sv.Cells[_row + 10, 5].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 5].Text = list105080[i].SSZC.ToString();
                    }
                    if (!sv.Cells[_row + 10, 6].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 6].Text = list105080[i].SSAS.ToString();
                    }
                    if (!sv.Cells[_row + 10, 7].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 7].Text = list105080[i].SSBN.ToString();
                    }
                    if (!sv.Cells[_row + 10, 8].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 8].Text = list105080[i].SSQZ.ToString();
                    }
                    if (!sv.Cells[_row + 10, 9].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 9].Text = list105080[i].SSLJ.ToString();
                    }
                    if (!sv.Cells[_row + 10, 10].Text.Contains("*"))
                    {
                        sv.Cells[_row + 10, 10].Text = list105080[i].NSJE.ToString();
                    }
                    // Only column 11 is tested for '*' here, yet the branches below also write
                    // columns 12 and 13. A mark in those two columns alone does not stop them
                    // being set.
                    if (!sv.Cells[_row + 10, 11].Text.Contains("*"))
                    {
                        // The code is matched as exact text: A, B and C map to columns 11, 12 and
                        // 13. Comma-joined combinations written in that order set several boxes. A
                        // combination in another order, such as "B,A", or any other text falls to
                        // the default branch. Matched branches only set boxes to true and do not
                        // clear the others.
                        switch (list105080[i].NSTZ.ToString())
                        {
                            case "A":
                                sv.Cells[_row + 10, 11].Value = true;
                                break;

                            case "B":
                                sv.Cells[_row + 10, 12].Value = true;
                                break;

                            case "C":
                                sv.Cells[_row + 10, 13].Value = true;
                                break;

                            case "A,B":
                                sv.Cells[_row + 10, 11].Value = true;
                                sv.Cells[_row + 10, 12].Value = true;
                                break;

                            case "A,C":
                                sv.Cells[_row + 10, 11].Value = true;
                                sv.Cells[_row + 10, 13].Value = true;
                                break;

                            case "B,C":
                                sv.Cells[_row + 10, 12].Value = true;
                                sv.Cells[_row + 10, 13].Value = true;
                                break;

                            case "A,B,C":
                                sv.Cells[_row + 10, 11].Value = true;
                                sv.Cells[_row + 10, 12].Value = true;
                                sv.Cells[_row + 10, 13].Value = true;
                                break;

                            // Unmatched codes, including an empty string, clear all three boxes.
                            default:
                                sv.Cells[_row + 10, 11].Value = false;
                                sv.Cells[_row + 10, 12].Value = false;
                                sv.Cells[_row + 10, 13].Value = false;
                                break;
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

        /// <summary>
        /// Loads the 105081 form. Two header cells come from the taxpayer's configuration entries.
        /// The saved rows are placed by list position, not by LC, at sheet row index+5, columns 3
        /// to 20.
        /// </summary>
        private void Load_SDS_A_N_105081(SheetView sv)
        {
            // Same header lookup and header cell rules as the other forms, using form id 40105081.
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105081, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each single quote in the taxpayer id is doubled because the id is embedded in a
                // quoted filter string; a null id becomes an empty string.
                string nsrsbh = (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''");
                IList<OD_SB_Confg> listconfg = BLLInstance.CreateOD_SB_Config().GetModelList("NSRSBH='" + nsrsbh + "'");
                string hzrq = "";
                string kxhydm = "";
                string xwqylx = "";
                string tpsj = "";
                // Every configuration entry is scanned by name, and if a name appears more than
                // once, the last match wins. hzrq takes the first ten characters of its value, and
                // Substring throws when that value is shorter.
                for (int i = 0; i < listconfg.Count; i++)
                {
                    if (listconfg[i].Name.ToString() == "OD_Comp_HZDJRQ")
                    {
                        hzrq = listconfg[i].Value.ToString().Substring(0, 10);
                    }
                    if (listconfg[i].Name.ToString() == "SD_ND_Gdzc_Kxhydm")
                    {
                        kxhydm = listconfg[i].Value.ToString();
                    }
                    if (listconfg[i].Name.ToString() == "SD_ND_Gdzc_Xwqylx")
                    {
                        xwqylx = listconfg[i].Value.ToString();
                    }
                }
                //SE[DBO].OD_SD_A_N_105081表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105081集合
                IList<OD_SD_A_N_105081> list105081 = BLLInstance.CreateOD_SD_A_N_105081().GetModelList("BXH = " + modelbb.BXH);
                OD_SB_Confg model = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SD_ND_Gdzc_Ssrz.ToString());
                // When no SD_ND_Gdzc_Xwqylx entry was found, cell (13,1) receives the number 0;
                // otherwise it receives the stored text.
                if (xwqylx != "")
                {
                    sv.Cells[13, 1].Value = xwqylx;
                }
                else
                {
                    sv.Cells[13, 1].Value = 0;
                }
                // Likewise, the SD_ND_Gdzc_Kxhydm entry fills cell (6,1), or an empty string when
                // absent.
                if (kxhydm != "")
                {
                    sv.Cells[6, 1].Value = kxhydm;
                }
                else
                {
                    sv.Cells[6, 1].Value = "";
                }
                // Index 0 lands in sheet row 5. Index 18 is skipped, so sheet row 23 keeps its
                // template contents and the record at that position is not shown. Later indexes
                // continue at index+5.
                for (int _row = 0; _row < list105081.Count; _row++)
                {
                    if (_row == 18)
                    {
                        continue;
                    }
                    else
                    {
                        // This form marks cells that must not be overwritten with "--" instead of
                        // '*'.
                        if (!sv.Cells[_row + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 3].Text = list105081[_row].FWYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 4].Text = list105081[_row].FWBQ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 5].Text = list105081[_row].FJYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 6].Text = list105081[_row].FJBQ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 7].Text = list105081[_row].YYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 8].Text = list105081[_row].YBQ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 9].Text = list105081[_row].FFJYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 10].Text = list105081[_row].FFJBQ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 11].Text = list105081[_row].DZYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 12].Text = list105081[_row].DZBQ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 13].Text = list105081[_row].FWLJ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 14].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 14].Text = list105081[_row].FJLJ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 15].Text = list105081[_row].HJYZ.ToString();
                        }
                        if (!sv.Cells[_row + 5, 16].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 16].Text = list105081[_row].HJBQJS.ToString();
                        }
                        if (!sv.Cells[_row + 5, 17].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 17].Text = list105081[_row].HJBQZC.ToString();
                        }
                        if (!sv.Cells[_row + 5, 18].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 18].Text = list105081[_row].HJLJZC.ToString();
                        }
                        if (!sv.Cells[_row + 5, 19].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 19].Text = list105081[_row].HJLJJS.ToString();
                        }
                        if (!sv.Cells[_row + 5, 20].Text.Contains("--"))
                        {
                            sv.Cells[_row + 5, 20].Text = list105081[_row].YLJ.ToString();
                        }
                    }
                }
            }
            else
            {
                // No saved header: the configuration cells and body are left untouched, and
                // formulas are switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the 105090 form. Saved rows go to sheet row LC+3, columns 2 to 4. With no saved
        /// header, only the formula toggle is switched on.
        /// </summary>
        private void Load_SDS_A_N_105090(SheetView sv)
        {
            string ss = GetShuiQi();
            //operate种类由BB生成的时候设定
            //读取表界面，进行数据判断
            //SE[DBO].OD_BB_BSY表读取数据  根据操作类型/纳税人识别号/表单样式ID寻找是否保存过该表单数据
            OD_BB_BSY modelbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105090, ss);
            //表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (modelbb != null) sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(modelbb.LRSJ).ToString("yyyy年MM月dd日"));
            else sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //OD_SD_A_N_FM0000 FM表中数据，每次调用此方法都查询数据库 会影响操作效率
            //表体
            if (modelbb != null)
            {
                if (modelbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //SE[DBO].OD_SD_A_N_105090表读取数据  根据表(月季表)+BXH获取OD_SD_A_N_105090集合
                IList<OD_SD_A_N_105090> list105090 = BLLInstance.CreateOD_SD_A_N_105090().GetModelList("BXH = " + modelbb.BXH);
                // LC 1 lands in sheet row 4; each record is placed by its LC, so list order does
                // not matter.
                for (int i = 0; i < list105090.Count; i++)
                {
                    //保证填写行对应数据库行
                    int _row = list105090[i].LC;
                    //设置此行内容 lc+3
                    if (!sv.Cells[_row + 3, 2].Text.Contains("*"))
                    {
                        // Columns 2 to 4 are filled as plain text, each skipped when its cell
                        // contains '*'.
                        sv.Cells[_row + 3, 2].Text = list105090[i].ZZJE.ToString();
                    }
                    if (!sv.Cells[_row + 3, 3].Text.Contains("*"))
                    {
                        sv.Cells[_row + 3, 3].Text = list105090[i].SSJE.ToString();
                    }
                    if (!sv.Cells[_row + 3, 4].Text.Contains("*"))
                    {
                        sv.Cells[_row + 3, 4].Text = list105090[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
