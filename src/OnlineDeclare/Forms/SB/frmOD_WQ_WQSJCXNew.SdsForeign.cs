/*
 * Fills the spreadsheet sheets of several annual income tax schedules for the current taxpayer and
 * tax period from saved data. Each loader follows the same path. It reads the period from
 * GetShuiQi and looks up the header record for its report code with
 * BLLInstance.CreateOD_BB_BSY().GetModel. It then writes the header text and sets tsbFormula from
 * the record's SFGSJY flag. Last, it loads the detail rows by the header's BXH and writes their
 * fields into fixed cells or into grown rows. When no header record exists, formula checking is
 * switched on and only the header text, plus the year column for one schedule, is filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model.SBZB.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.Model.SQL.SqlHelper;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads schedule 40107050 into a fixed layout: six year rows (8 to 13) plus single cells
        /// in rows 14 to 18, with year seeding when nothing has been saved.
        /// </summary>
        private void Load_SD_A_N_107050(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // A null result means nothing is saved for this taxpayer, report code and period; both
            // later branches depend on this test.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107050, shuiqi);
            // The header cell is rebuilt from the taxpayer ID each time, so reloading the sheet
            // does not append the date twice.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // The fill date comes from the saved record's LRSJ; without a saved record, today's
            // date is shown instead.
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsy != null)
            {
                // Only SFGSJY equal to 1 turns formula checking on; 0 or any other value turns it
                // off.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly after the flag is set, so it runs against the
                    // Checked value just assigned.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records are matched to rows purely by their position in the returned list, so
                // row placement follows the list order.
                IList<OD_SD_A_N_107050> djsbb = BLLInstance.CreateOD_SD_A_N_107050().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // Records 0 to 5 map to rows 8 to 13; for example, record 0 goes to row 8 and
                    // record 5 goes to row 13.
                    if (i < 6)
                    {
                        // A cell already showing "*" is left as it is, so the star in the template
                        // survives loading; other year cells take ND.
                        if (sv.Cells[i + 8, 2].Text != "*")
                        {
                            sv.Cells[i + 8, 2].Text = djsbb[i].ND.ToString();
                        }
                        sv.Cells[i + 8, 3].Text = djsbb[i].BNDMQSE.ToString();
                        sv.Cells[i + 8, 4].Text = djsbb[i].BNYX.ToString();
                        sv.Cells[i + 8, 5].Text = djsbb[i].BNDMSE.ToString();
                        sv.Cells[i + 8, 6].Text = djsbb[i].YQWU.ToString();
                        sv.Cells[i + 8, 7].Text = djsbb[i].YQSI.ToString();
                        sv.Cells[i + 8, 8].Text = djsbb[i].YQSAN.ToString();
                        sv.Cells[i + 8, 9].Text = djsbb[i].YQER.ToString();
                        sv.Cells[i + 8, 10].Text = djsbb[i].YQYI.ToString();
                        sv.Cells[i + 8, 11].Text = djsbb[i].YQXJ.ToString();
                        sv.Cells[i + 8, 12].Text = djsbb[i].BNSJDM.ToString();
                        // Column 13 follows the same rule as column 2: a "*" cell keeps its star,
                        // and any other cell receives KJZ.
                        if (sv.Cells[i + 8, 13].Text != "*")
                        {
                            sv.Cells[i + 8, 13].Text = djsbb[i].KJZ.ToString();
                        }
                    }
                    // Records 6 to 10 each feed one cell below the grid. Record 6 fills column 12
                    // of row 14, and record 7 fills column 13 of row 15.
                    if (i == 6)
                    {
                        sv.Cells[14, 12].Text = djsbb[6].BNSJDM.ToString();
                    }
                    if (i == 7)
                    {
                        sv.Cells[15, 13].Text = djsbb[7].KJZ.ToString();
                    }
                    // Records 8, 9 and 10 write KJZ into column 10 of rows 16, 17 and 18. Any
                    // record past index 10 is ignored, and cells for missing records keep their
                    // text.
                    if (i == 8)
                    {
                        sv.Cells[16, 10].Text = djsbb[8].KJZ.ToString();
                    }
                    if (i == 9)
                    {
                        sv.Cells[17, 10].Text = djsbb[9].KJZ.ToString();
                    }
                    if (i == 10)
                    {
                        sv.Cells[18, 10].Text = djsbb[10].KJZ.ToString();
                    }
                }
            }
            else
            {
                // With nothing saved, formula checking is switched on and the year column (column
                // 2, rows 8 to 13) is seeded with six consecutive years ending at a base year.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // The base year is taken first from the record saved under code 400000 for the
                // same taxpayer and period.
                OD_BB_BSY bsy1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, shuiqi);
                if (bsy1 != null)
                {
                    // Item 1 of that record's FM0000 data holds the value the base year is read
                    // from.
                    OD_SD_A_N_FM0000 dj25xm = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(bsy1.BXH, 1);
                    if (dj25xm != null)
                    {
                        // The first four characters of CValue are taken as the year, so CValue
                        // must have at least four characters and they must parse as an integer.
                        // For a base B, rows 8 to 13 read B-5, B-4, B-3, B-2, B-1 and B.
                        string dj = dj25xm.CValue.ToString().Substring(0, 4);
                        sv.Cells[8, 2].Text = (int.Parse(dj) - 5).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(dj) - 4).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(dj) - 3).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(dj) - 2).ToString();
                        sv.Cells[12, 2].Text = (int.Parse(dj) - 1).ToString();
                        sv.Cells[13, 2].Text = dj;
                    }
                    else
                    {
                        // Without an item 1 row, the period string from GetShuiQi is used as the
                        // base year. It must parse as an integer for int.Parse to succeed.
                        string dj = shuiqi;
                        sv.Cells[8, 2].Text = (int.Parse(dj) - 5).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(dj) - 4).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(dj) - 3).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(dj) - 2).ToString();
                        sv.Cells[12, 2].Text = (int.Parse(dj) - 1).ToString();
                        sv.Cells[13, 2].Text = dj;
                    }
                }
                else
                {
                    // Without a 400000 record at all, the same period fallback is used as in the
                    // branch above.
                    string dj = shuiqi;
                    sv.Cells[8, 2].Text = (int.Parse(dj) - 5).ToString();
                    sv.Cells[9, 2].Text = (int.Parse(dj) - 4).ToString();
                    sv.Cells[10, 2].Text = (int.Parse(dj) - 3).ToString();
                    sv.Cells[11, 2].Text = (int.Parse(dj) - 2).ToString();
                    sv.Cells[12, 2].Text = (int.Parse(dj) - 1).ToString();
                    sv.Cells[13, 2].Text = dj;
                }
            }
        }

        /// <summary>
        /// Loads schedule 40108000, whose record count varies. The sheet is grown with
        /// AddLine_108000, and each record is then written from row 12 downward.
        /// </summary>
        private void Load_SD_A_N_108000(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108000, shuiqi);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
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
                // Record i lands in row i + 12, so the list order decides which row each record
                // takes.
                IList<OD_SD_A_N_108000> djsbb = BLLInstance.CreateOD_SD_A_N_108000().GetModelList("BXH = " + bsy.BXH);
                if (djsbb != null)
                {
                    // AddLine_108000 is called Count - 2 times; for example, 5 records add 3
                    // lines. With two or fewer records the loop does not run and the template rows
                    // are used as they are.
                    for (int i = 0; i < djsbb.Count - 2; i++)
                    {
                        AddLine_108000();
                    }
                }
                // Every row, including the last, receives columns 2 to 19.
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // The last record does not write column 1, so whatever the template holds in
                    // that cell stays.
                    if (i != djsbb.Count - 1)
                    {
                        // An empty GJDQ clears column 1, so text from an earlier load does not
                        // remain in that row.
                        if (djsbb[i].GJDQ.ToString() != "")
                        {
                            // Only the part before the first '|' is shown; "A|B" gives "A". A
                            // value without '|' is shown whole.
                            string[] GJDQh = djsbb[i].GJDQ.ToString().Split('|');
                            sv.Cells[i + 12, 1].Text = GJDQh[0];
                        }
                        else
                        {
                            sv.Cells[i + 12, 1].Text = "";
                        }
                    }
                    sv.Cells[i + 12, 2].Text = djsbb[i].JWSQSD.ToString();
                    sv.Cells[i + 12, 3].Text = djsbb[i].JWSDNS.ToString();
                    sv.Cells[i + 12, 4].Text = djsbb[i].MBJWYQ.ToString();
                    sv.Cells[i + 12, 5].Text = djsbb[i].JWYNSSD.ToString();
                    sv.Cells[i + 12, 6].Text = djsbb[i].DJJNKS.ToString();
                    sv.Cells[i + 12, 7].Text = djsbb[i].DJJNKSHD.ToString();
                    sv.Cells[i + 12, 8].Text = djsbb[i].SL.ToString();
                    sv.Cells[i + 12, 9].Text = djsbb[i].JWSDYNSE.ToString();
                    sv.Cells[i + 12, 10].Text = djsbb[i].JWSDKD.ToString();
                    sv.Cells[i + 12, 11].Text = djsbb[i].JWSDDMXE.ToString();
                    sv.Cells[i + 12, 12].Text = djsbb[i].BNKDMJW.ToString();
                    sv.Cells[i + 12, 13].Text = djsbb[i].WCGJWSD.ToString();
                    sv.Cells[i + 12, 14].Text = djsbb[i].BNGJW.ToString();
                    sv.Cells[i + 12, 15].Text = djsbb[i].AJAD.ToString();
                    sv.Cells[i + 12, 16].Text = djsbb[i].AJA1.ToString();
                    sv.Cells[i + 12, 17].Text = djsbb[i].AJA2.ToString();
                    sv.Cells[i + 12, 18].Text = djsbb[i].AJX.ToString();
                    sv.Cells[i + 12, 19].Text = djsbb[i].JWSDDMHJ.ToString();
                }
            }
            else
            {
                // With nothing saved, only the header text and the formula setting change; the
                // detail rows are left as they are.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 40108010 the same way as 40108000, but the records start at row 13 and
        /// fill columns 2 to 18.
        /// </summary>
        private void Load_SD_A_N_108010(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108010, shuiqi);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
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
                IList<OD_SD_A_N_108010> djsbb = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + bsy.BXH);
                if (djsbb != null)
                {
                    // The sheet gains Count - 2 lines through AddLine_108010 before any record is
                    // written; for example, 4 records add 2 lines.
                    for (int i = 0; i < djsbb.Count - 2; i++)
                    {
                        AddLine_108010();
                    }
                }

                for (int i = 0; i < djsbb.Count; i++)
                {
                    // The last record skips column 1. An empty GJDQ1 clears that cell, and
                    // otherwise the text before the first '|' is shown.
                    if (i != djsbb.Count - 1)
                    {
                        if (djsbb[i].GJDQ1.ToString() != "")
                        {
                            string[] GJDQh1 = djsbb[i].GJDQ1.ToString().Split('|');
                            sv.Cells[i + 13, 1].Text = GJDQh1[0];
                        }
                        else
                        {
                            sv.Cells[i + 13, 1].Text = "";
                        }
                    }
                    // Columns 2 to 18 are written for every record, in the order of the returned
                    // list.
                    sv.Cells[i + 13, 2].Text = djsbb[i].FZJG2.ToString();
                    sv.Cells[i + 13, 3].Text = djsbb[i].GX3.ToString();
                    sv.Cells[i + 13, 4].Text = djsbb[i].LXSD4.ToString();
                    sv.Cells[i + 13, 5].Text = djsbb[i].ZJSD5.ToString();
                    sv.Cells[i + 13, 6].Text = djsbb[i].TXQ6.ToString();
                    sv.Cells[i + 13, 7].Text = djsbb[i].CC7.ToString();
                    sv.Cells[i + 13, 8].Text = djsbb[i].QT8.ToString();
                    sv.Cells[i + 13, 9].Text = djsbb[i].XJ9.ToString();
                    sv.Cells[i + 13, 10].Text = djsbb[i].ZJ10.ToString();
                    sv.Cells[i + 13, 11].Text = djsbb[i].JJ11.ToString();
                    sv.Cells[i + 13, 12].Text = djsbb[i].XS12.ToString();
                    sv.Cells[i + 13, 13].Text = djsbb[i].XJ13.ToString();
                    sv.Cells[i + 13, 14].Text = djsbb[i].JW14.ToString();
                    sv.Cells[i + 13, 15].Text = djsbb[i].JW15.ToString();
                    sv.Cells[i + 13, 16].Text = djsbb[i].JW16.ToString();
                    sv.Cells[i + 13, 17].Text = djsbb[i].JW17.ToString();
                    sv.Cells[i + 13, 18].Text = djsbb[i].JW18.ToString();
                }
            }
            else
            {
                // With no saved header record, only formula checking is switched on; the rows keep
                // their current contents.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 40108020 with rows starting at 12. The sheet is grown through
        /// AddLine_108020 and columns 2 to 19 are written for each record.
        /// </summary>
        private void Load_SD_A_N_108020(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108020, shuiqi);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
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
                IList<OD_SD_A_N_108020> djsbb = BLLInstance.CreateOD_SD_A_N_108020().GetModelList("BXH = " + bsy.BXH);
                if (djsbb != null)
                {
                    // The Count - 2 rule matches the other growing schedules; for example, 6
                    // records add 4 lines.
                    for (int i = 0; i < djsbb.Count - 2; i++)
                    {
                        AddLine_108020();
                    }
                }
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // Unlike 108000 and 108010, an empty GJDQ1 leaves column 1 unchanged rather
                    // than clearing it. The last record never writes this column.
                    if (i != djsbb.Count - 1)
                    {
                        if (djsbb[i].GJDQ1.ToString() != "")
                        {
                            string[] GJDQh1 = djsbb[i].GJDQ1.ToString().Split('|');
                            sv.Cells[i + 12, 1].Text = GJDQh1[0];
                        }
                    }
                    // Columns 2 to 19 take the record's amounts for every row, including the last.
                    sv.Cells[i + 12, 2].Text = djsbb[i].FYQND2.ToString();
                    sv.Cells[i + 12, 3].Text = djsbb[i].FBN3.ToString();
                    sv.Cells[i + 12, 4].Text = djsbb[i].FBNMB4.ToString();
                    sv.Cells[i + 12, 5].Text = djsbb[i].FJZ5.ToString();
                    sv.Cells[i + 12, 6].Text = djsbb[i].YWU.ToString();
                    sv.Cells[i + 12, 7].Text = djsbb[i].YSI.ToString();
                    sv.Cells[i + 12, 8].Text = djsbb[i].YSAN.ToString();
                    sv.Cells[i + 12, 9].Text = djsbb[i].YER.ToString();
                    sv.Cells[i + 12, 10].Text = djsbb[i].YYI.ToString();
                    sv.Cells[i + 12, 11].Text = djsbb[i].YXJ.ToString();
                    sv.Cells[i + 12, 12].Text = djsbb[i].BNFSKS12.ToString();
                    sv.Cells[i + 12, 13].Text = djsbb[i].BNMB13.ToString();
                    sv.Cells[i + 12, 14].Text = djsbb[i].JSI.ToString();
                    sv.Cells[i + 12, 15].Text = djsbb[i].JSAN.ToString();
                    sv.Cells[i + 12, 16].Text = djsbb[i].JER.ToString();
                    sv.Cells[i + 12, 17].Text = djsbb[i].JYI.ToString();
                    sv.Cells[i + 12, 18].Text = djsbb[i].JBN.ToString();
                    sv.Cells[i + 12, 19].Text = djsbb[i].JXJ.ToString();
                }
            }
            else
            {
                // When nothing is saved for 40108020, the rows are left untouched and only formula
                // checking is turned on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 40108030 with rows starting at 7. The sheet is grown with AddLine_108030
        /// and columns 2 to 19 are written per record.
        /// </summary>
        private void Load_SD_A_N_108030(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108030, shuiqi);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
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
                IList<OD_SD_A_N_108030> djsbb = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + bsy.BXH);
                // Lines are added only for more than two records; for example, 3 records add 1
                // line, and 2 or fewer add none.
                if (djsbb.Count > 2)
                {
                    for (int i = 0; i < djsbb.Count - 2; i++)
                    {
                        AddLine_108030();
                    }
                }
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // All records except the last show the text before the first '|' of GJDQ in
                    // column 1. An empty GJDQ leaves the cell unchanged.
                    if (i != djsbb.Count - 1)
                    {
                        if (djsbb[i].GJDQ.ToString() != "")
                        {
                            string[] GJDQh2 = djsbb[i].GJDQ.ToString().Split('|');
                            sv.Cells[i + 7, 1].Text = GJDQh2[0];
                        }
                    }
                    // Record i fills row i + 7, so record 0 lands in row 7.
                    sv.Cells[i + 7, 2].Text = djsbb[i].QWU.ToString();
                    sv.Cells[i + 7, 3].Text = djsbb[i].QSI.ToString();
                    sv.Cells[i + 7, 4].Text = djsbb[i].QSAN.ToString();
                    sv.Cells[i + 7, 5].Text = djsbb[i].QER.ToString();
                    sv.Cells[i + 7, 6].Text = djsbb[i].QYI.ToString();
                    sv.Cells[i + 7, 7].Text = djsbb[i].QXJ.ToString();
                    sv.Cells[i + 7, 8].Text = djsbb[i].BWU.ToString();
                    sv.Cells[i + 7, 9].Text = djsbb[i].BSI.ToString();
                    sv.Cells[i + 7, 10].Text = djsbb[i].BSAN.ToString();
                    sv.Cells[i + 7, 11].Text = djsbb[i].BER.ToString();
                    sv.Cells[i + 7, 12].Text = djsbb[i].BYI.ToString();
                    sv.Cells[i + 7, 13].Text = djsbb[i].BXJ.ToString();
                    sv.Cells[i + 7, 14].Text = djsbb[i].JSI.ToString();
                    sv.Cells[i + 7, 15].Text = djsbb[i].JSAN.ToString();
                    sv.Cells[i + 7, 16].Text = djsbb[i].JER.ToString();
                    sv.Cells[i + 7, 17].Text = djsbb[i].JYI.ToString();
                    sv.Cells[i + 7, 18].Text = djsbb[i].JBN.ToString();
                    sv.Cells[i + 7, 19].Text = djsbb[i].JXJ.ToString();
                }
            }
            else
            {
                // Without a saved header record the rows stay as they are; only the formula
                // setting and header text change.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 40109000, a single column of amounts: record i writes JE into column 2 of
        /// row i + 3.
        /// </summary>
        private void Load_SD_A_N_109000(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109000, shuiqi);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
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
                IList<OD_SD_A_N_109000> djsbb = BLLInstance.CreateOD_SD_A_N_109000().GetModelList("BXH = " + bsy.BXH);
                // Record 0 lands in row 3 and record 5 in row 8. The number of rows filled equals
                // the number of records returned.
                for (int i = 0; i < djsbb.Count; i++)
                {
                    sv.Cells[i + 3, 2].Text = djsbb[i].JE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 40109010, which has two parts: one record with fixed cells, and a growing
        /// list of rows starting at row 8.
        /// </summary>
        private void Load_SD_A_N_109010(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109010, shuiqi);
            // For this schedule the taxpayer ID and the date go in row 2 instead of row 1.
            sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[2, 0].Text = sv.Cells[2, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = sv.Cells[2, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // These two cells in row 3 are emptied on every load, before it is known whether data
            // exists.
            sv.Cells[3, 0].Text = "";
            sv.Cells[3, 2].Text = "";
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
                // The single record is fetched as item 1 under the header's BXH. The rows are
                // fetched by BXH alone.
                OD_SD_A_N_109010_1 djsbb = BLLInstance.CreateOD_SD_A_N_109010_1().GetModel(bsy.BXH, 1);
                IList<OD_SD_A_N_109010_2> dj70qdjsbb = BLLInstance.CreateOD_SD_A_N_109010_2().GetModelList("BXH = " + bsy.BXH);
                // The fields of the single record go to fixed cells: the ID into row 5 column 0,
                // the name into row 1 column 1, and the amounts into row 5 columns 2, 3, 5 and 7.
                sv.Cells[5, 0].Text = djsbb.NSRSBH.ToString();
                sv.Cells[1, 1].Text = djsbb.ZJGMC.ToString();
                sv.Cells[5, 2].Text = djsbb.YNSDS.ToString();
                sv.Cells[5, 3].Text = djsbb.ZJGFT.ToString();
                sv.Cells[5, 5].Text = djsbb.ZJGCZ.ToString();
                sv.Cells[5, 7].Text = djsbb.FZJGFT.ToString();
                // With more than one row, Count - 2 lines are added; for example, 4 rows add 2
                // lines, and 2 rows add none.
                if (dj70qdjsbb.Count > 1)
                {
                    for (int i = 0; i < dj70qdjsbb.Count - 2; i++)
                    {
                        AddLine_109010();
                    }
                }
                for (int i = 0; i < dj70qdjsbb.Count; i++)
                {
                    // The last row omits the ID and name, so columns 1 and 2 of that row keep
                    // their template text.
                    if (i != dj70qdjsbb.Count - 1)
                    {
                        sv.Cells[i + 8, 1].Text = dj70qdjsbb[i].NSRSBH.ToString();
                        sv.Cells[i + 8, 2].Text = dj70qdjsbb[i].FZJGMC.ToString();
                    }
                    // Columns 3 to 7 take the amounts and the FPBL share for every row, starting
                    // at row 8.
                    sv.Cells[i + 8, 3].Text = dj70qdjsbb[i].YYSR.ToString();
                    sv.Cells[i + 8, 4].Text = dj70qdjsbb[i].ZGXC.ToString();
                    sv.Cells[i + 8, 5].Text = dj70qdjsbb[i].ZCZE.ToString();
                    sv.Cells[i + 8, 6].Text = dj70qdjsbb[i].FPBL.ToString();
                    sv.Cells[i + 8, 7].Text = dj70qdjsbb[i].FPSDS.ToString();
                }
            }
            else
            {
                // With nothing saved, the fixed cells and rows are not filled, but the two row 3
                // cells have already been cleared.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads report 40000001, which lists amounts by item. The header shows the taxpayer name
        /// in row 1 and the ID in row 2, with no fill date.
        /// </summary>
        private void Load_SD_A_N_YFXMQKGJB(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000001, shuiqi);
            // Both header cells are fully rewritten on every load, whether or not data exists.
            sv.Cells[1, 0].Text = "纳税人名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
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
                IList<OD_SD_A_N_YFXMQKGJB> shebei = BLLInstance.CreateOD_SD_A_N_YFXMQKGJB().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < shebei.Count; i++)
                {
                    // Records 26 to 28 carry the entered item names of rows 30 to 32; each
                    // name is written to column 1 of row i + 4, beside its amount.
                    if (i > 25 && i < 29)
                    {
                        sv.Cells[i + 4, 1].Text = shebei[i].XM;
                    }
                    // Record i writes FSE into column 3 of row i + 4, so record 0 lands in row 4
                    // and record 28 in row 32.
                    sv.Cells[i + 4, 3].Text = shebei[i].FSE.ToString();
                }
            }
            else
            {
                // When nothing is saved, the amounts keep their current contents and formula
                // checking is switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }

        /// <summary>
        /// Loads schedule 5311, where each record names its own row through LC instead of its list
        /// position.
        /// </summary>
        private void Load_SDS_YBFB1(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5311, shuiqi);
            // Here the fill date alone is written to row 2 column 0, with no taxpayer ID before
            // it.
            if (bsy != null)
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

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
                IList<OD_SD_FLZL_01YB> djsbb = BLLInstance.CreateOD_SD_FLZL_01YB().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // The row is LC + 3; for example, LC 1 goes to row 4. Cells whose text
                    // contains "--" are skipped, so those template cells keep their text.
                    if (!sv.Cells[djsbb[i].LC + 3, 2].Text.Contains("--"))
                    {
                        // Records can arrive in any order, and duplicate LC values overwrite one
                        // another, with the last one written winning.
                        sv.Cells[djsbb[i].LC + 3, 2].Text = djsbb[i].JE.ToString();
                    }
                }
            }
            else
            {
                // Without saved data, the amount cells are not touched beyond enabling formula
                // checking.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads schedule 5321 using the same LC-based placement as 5311, but writes no header text
        /// at all.
        /// </summary>
        private void Load_SDS_YBFB2(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5321, shuiqi);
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
                IList<OD_SD_FLZL_02YB> djsbb = BLLInstance.CreateOD_SD_FLZL_02YB().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < djsbb.Count; i++)
                {
                    // The row here is LC + 2; for example, LC 1 goes to row 3. As with 5311, cells
                    // containing "--" are never overwritten.
                    if (!sv.Cells[djsbb[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[djsbb[i].LC + 2, 2].Text = djsbb[i].JE.ToString();
                    }
                }
            }
            else
            {
                // When no header record exists for 5321, the sheet is left as it is and formula
                // checking is turned on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }


    }
}
