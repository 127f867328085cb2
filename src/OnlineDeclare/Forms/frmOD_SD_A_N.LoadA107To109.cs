/*
 * Fills the annual return's FarPoint spreadsheet sheets with data saved earlier for the current
 * taxpayer and the year in OD_SB_Date.YearString, one method per sheet. Each method first looks up
 * a header record through CreateOD_BB_BSY().GetModel, using the taxpayer ID from
 * Common.Model.PublicInfo.Sys_Comp, a fixed numeric key and the year, and writes taxpayer details
 * into the sheet's top rows. If that record exists, the method loads the detail rows whose BXH
 * matches it and writes each field into fixed cell coordinates. The shared tsbFormula toolbar
 * button is set from the record's SFGSJY flag, or switched on when nothing is saved, and in most
 * branches tsbFormula_CheckedChanged is called right after the change. Sheets with a variable
 * number of rows are first grown with the matching AddLine_ method, so that every record has a row
 * to land in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


using Pelbevio.eTax.OnlineDeclare.ClassLib;



namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, Common.Interface.IFormState, IOD_SB_DeclareState, Common.Interface.IFinalGetData
    {
        /// <summary>
        /// 加载优惠及附报资料情况表（107041）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107041(SheetView sv)
        {
            // The year is kept as a string. It is used as part of the lookup key, and in
            // Load_SD_A_N_107050 it is also parsed with int.Parse to derive the five preceding
            // years.
            string queryDateYear = OD_SB_Date.YearString;

            // Header record for this sheet. A null result means nothing has been saved for this
            // taxpayer, key and year, and it sends control to the final else branch, which only
            // switches formulas on and leaves the body cells as the template has them.
            Model.OD_BB_BSY m_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000015, queryDateYear);
            //加载表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称：" + Common.Model.PublicInfo.Sys_Comp.NSRMC;

            if (m_bsy != null)
            {
                 // An SFGSJY of 1 turns formulas on and any other value turns them off. In both
                 // cases tsbFormula_CheckedChanged is called directly with a null sender and null
                 // arguments, so that handler must not rely on either of them.
                 if (m_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                     tsbFormula.Checked = false;//公式关闭
                     tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are selected by a filter string built from the header record's BXH,
                // which ties the two lookups together. A null list switches formulas on instead of
                // loading rows.
                IList<Model.OD_SDSAN2017_A107041> m_sdsanA107041 = BLLFactory.BLLInstance.CreateOD_SDSAN2017_A107041().GetModelList("BXH = " + m_bsy.BXH);
                if (m_sdsanA107041 != null)
                {
                    for (int i = 0; i < m_sdsanA107041.Count; i++)
                    {
                        // Rows are routed by their LC value. LC 1 fills the three text cells in
                        // column 4, and LC 2 matches a branch that writes nothing. LC 3 and LC 14
                        // match no branch and are skipped.
                        if (m_sdsanA107041[i].LC == 1)
                        {
                            sv.Cells[4, 4].Text = m_sdsanA107041[i].YJLY;
                            // Rows 5 and 6 are each prepared by their helper, with type argument
                            // "2" or "3", before their text is assigned. Keep that order when
                            // editing these lines.
                            SetErJiLingYuCodeByType(sv, 5, 4, "2");
                            sv.Cells[5, 4].Text = m_sdsanA107041[i].ERJLY;
                            SetSanJiLingYuCodeByType(sv, 6, 4, "3");
                            sv.Cells[6, 4].Text = m_sdsanA107041[i].SJLY;
                        }
                        else if (m_sdsanA107041[i].LC == 2)
                        { }
                        else if (m_sdsanA107041[i].LC >= 4 && m_sdsanA107041[i].LC <= 13)
                        {
                            // The target row comes from the record's position i in the list, not
                            // from LC, so the list must arrive in the sheet's row order. A missing
                            // or extra record shifts every later value; for example, the record at
                            // index 3 lands in row 8, column 6.
                            sv.Cells[i + 5, 6].Text = m_sdsanA107041[i].HJ.ToString();
                        }
                        else if (m_sdsanA107041[i].LC >= 15 && m_sdsanA107041[i].LC <= 29)
                        {
                            // This band uses an offset of 6 instead of 5. The record at index 10,
                            // for example, fills row 16, columns 3 to 6, from BND, QYND, QEND and
                            // HJ.
                            sv.Cells[i + 6, 3].Text = m_sdsanA107041[i].BND.ToString();
                            sv.Cells[i + 6, 4].Text = m_sdsanA107041[i].QYND.ToString();
                            sv.Cells[i + 6, 5].Text = m_sdsanA107041[i].QEND.ToString();
                            sv.Cells[i + 6, 6].Text = m_sdsanA107041[i].HJ.ToString();
                        }
                        else if (m_sdsanA107041[i].LC >= 30)
                        {
                            // Every record with an LC of 30 or above writes only HJ into column 6,
                            // using the same index-plus-6 row rule.
                            sv.Cells[i + 6, 6].Text = m_sdsanA107041[i].HJ.ToString();
                        }
                    }
                }
                else
                {
                    // A null detail list is treated like a missing header: formulas are switched
                    // on and nothing else is written.
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
             }
             else
             {
                 tsbFormula.Checked = true;//公式打开
                 tsbFormula_CheckedChanged(null, null);
             }

        }

        /// <summary>
        /// 加载优惠及附报资料情况表（107042）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107042(SheetView sv)
        {
            // The header lookup and formula handling follow Load_SD_A_N_107041, but the detail
            // data arrives in two separate lists.
            string queryDateYear = OD_SB_Date.YearString;

            Model.OD_BB_BSY m_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000016, queryDateYear);
            //加载表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称：" + Common.Model.PublicInfo.Sys_Comp.NSRMC;
            if (m_bsy != null)
            {
                if (m_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                // Both parts of the sheet are read with the same BXH filter. Part 1 fills the rows
                // from row 4 downwards, and part 2 fills the rows below the base row returned by
                // GetA107042Index.
                List<Model.OD_SDSAN2019_A107042_1> m_sdsanA107042_1 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A107042_1().GetModelList("BXH = " + m_bsy.BXH);
                List<Model.OD_SDSAN2019_A107042_2> m_sdsanA107042_2 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A107042_2().GetModelList("BXH = " + m_bsy.BXH);
                // Part 2 starts two rows below this base row. With an index of 10, the first
                // part-2 record is written to row 12 and the next to row 13.
                int index = GetA107042Index();
                if (m_sdsanA107042_1 != null)
                {
                    for (int i = 0; i < m_sdsanA107042_1.Count; i++)
                    {
                        // Part-1 record i goes to row i + 4, with JMFS in column 1 and HLND in
                        // column 4.
                        sv.Cells[i + 4, 1].Text = m_sdsanA107042_1[i].JMFS;
                        // HLND is written as a cell Value rather than Text, and only when its
                        // string form does not contain 1900. Otherwise the cell keeps whatever the
                        // template holds.
                        if (!m_sdsanA107042_1[i].HLND.ToString().Contains("1900"))
                        {
                            sv.Cells[i + 4, 4].Value = m_sdsanA107042_1[i].HLND;
                        }
                    }
                }
                if (m_sdsanA107042_2.Count > 0)
                {
                    for (int i = 0; i < m_sdsanA107042_2.Count; i++)
                    {
                        // The record with LC 21 carries its content in the text field BY1 rather
                        // than the amount JE, so that row shows text. Every other record shows JE
                        // converted with ToString.
                        if (m_sdsanA107042_2[i].LC == 21)//第21行特殊处理
                        {
                            sv.Cells[i + index + 2, 4].Text = m_sdsanA107042_2[i].BY1;
                        }
                        else
                        {
                            sv.Cells[i + index + 2, 4].Text = m_sdsanA107042_2[i].JE.ToString();
                        }
                    }

                }
            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载民族自治地方企业所得税地方分享部分特殊优惠金额情况表（A107050）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107050(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;

            Model.OD_BB_BSY m_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40107050, queryDateYear);
            //加载表头
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            // Unlike the two methods above, this header line also carries a fill date. The date
            // comes from the saved record's LRSJ when the record exists and from the current clock
            // otherwise, formatted as year, month and day with Chinese unit characters.
            if (m_bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(m_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //加载内容
            if (m_bsy != null)
            {
                if (m_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Model.OD_SD_A_N_107050> m_a107050 = BLLFactory.BLLInstance.CreateOD_SD_A_N_107050().GetModelList("BXH = " + m_bsy.BXH);
                // Records are placed by list position. Indexes 0 to 5 fill rows 8 to 13 across
                // columns 2 to 13, indexes 6 to 10 each fill a single fixed cell in rows 14 to 18,
                // and any record past index 10 is ignored.
                for (int i = 0; i < m_a107050.Count; i++)
                {
                    if (i < 6)
                    {

                        // Cells in columns 2 and 13 that already show "*" in the template are left
                        // alone, so only cells without a star receive ND and KJZ.
                        if (sv.Cells[i + 8, 2].Text != "*")
                        {
                            sv.Cells[i + 8, 2].Text = m_a107050[i].ND.ToString();
                        }
                        sv.Cells[i + 8, 3].Text = m_a107050[i].BNDMQSE.ToString();
                        sv.Cells[i + 8, 4].Text = m_a107050[i].BNYX.ToString();
                        sv.Cells[i + 8, 5].Text = m_a107050[i].BNDMSE.ToString();
                        sv.Cells[i + 8, 6].Text = m_a107050[i].YQWU.ToString();
                        sv.Cells[i + 8, 7].Text = m_a107050[i].YQSI.ToString();
                        sv.Cells[i + 8, 8].Text = m_a107050[i].YQSAN.ToString();
                        sv.Cells[i + 8, 9].Text = m_a107050[i].YQER.ToString();
                        sv.Cells[i + 8, 10].Text = m_a107050[i].YQYI.ToString();
                        sv.Cells[i + 8, 11].Text = m_a107050[i].YQXJ.ToString();
                        sv.Cells[i + 8, 12].Text = m_a107050[i].BNSJDM.ToString();
                        if (sv.Cells[i + 8, 13].Text != "*")
                        {
                            sv.Cells[i + 8, 13].Text = m_a107050[i].KJZ.ToString();
                        }
                    }
                    if (i == 6)
                    {
                        // These branches read by fixed index, so the list must keep its order.
                        // Index 6 supplies BNSJDM to row 14, column 12, and index 7 supplies KJZ
                        // to row 15, column 13. Indexes 8, 9 and 10 supply KJZ to column 10 of
                        // rows 16, 17 and 18.
                        sv.Cells[14, 12].Text = m_a107050[6].BNSJDM.ToString();
                    }
                    if (i == 7)
                    {
                        sv.Cells[15, 13].Text = m_a107050[7].KJZ.ToString();
                    }
                    if (i == 8)
                    {
                        sv.Cells[16, 10].Text = m_a107050[8].KJZ.ToString();
                    }
                    if (i == 9)
                    {
                        sv.Cells[17, 10].Text = m_a107050[9].KJZ.ToString();
                    }
                    if (i == 10)
                    {
                        sv.Cells[18, 10].Text = m_a107050[10].KJZ.ToString();
                    }
                    

                }

            }
            else
            {
                // With no saved data, formulas are switched on, and only the year column is
                // prefilled with six consecutive years ending at a base year found below.
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
                // A second header lookup with a different fixed key supplies the base year. If
                // that record or its FM0000 row is missing, the query year is used instead.
                Model.OD_BB_BSY m_bsyBSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 400000, queryDateYear);
                if (m_bsyBSY != null)
                {
                    Model.OD_SD_A_N_FM0000 FM0000BSY = BLLFactory.BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(m_bsyBSY.BXH, 1);
                    if (FM0000BSY != null)
                    {
                        // The first four characters of CValue are taken as the base year. Its
                        // string form must therefore be at least four characters long and start
                        // with four digits, or Substring and int.Parse will throw.
                        string nd = FM0000BSY.CValue.ToString();
                        nd = nd.Substring(0, 4);
                        // For a base year Y, rows 8 to 13 of column 2 receive Y−5, Y−4, Y−3, Y−2,
                        // Y−1 and Y, in that order. Row 13 gets the four-character string itself
                        // rather than a recomputed number.
                        sv.Cells[8, 2].Text = (int.Parse(nd) - 5).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(nd) - 4).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(nd) - 3).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(nd) - 2).ToString();
                        sv.Cells[12, 2].Text = (int.Parse(nd) - 1).ToString();
                        sv.Cells[13, 2].Text = nd;
                    }
                    else
                    {
                        string queryYear = queryDateYear;
                        // Same six-year layout as above, based on the query year string, which
                        // must parse as an integer.
                        sv.Cells[8, 2].Text = (int.Parse(queryYear) - 5).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(queryYear) - 4).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(queryYear) - 3).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(queryYear) - 2).ToString();
                        sv.Cells[12, 2].Text = (int.Parse(queryYear) - 1).ToString();
                        sv.Cells[13, 2].Text = queryYear;
                    }
                }
                else
                {
                    // Reached when the second header lookup returns null. The layout matches the
                    // two branches above.
                    string queryYear = queryDateYear;
                    sv.Cells[8, 2].Text = (int.Parse(queryYear) - 5).ToString();
                    sv.Cells[9, 2].Text = (int.Parse(queryYear) - 4).ToString();
                    sv.Cells[10, 2].Text = (int.Parse(queryYear) - 3).ToString();
                    sv.Cells[11, 2].Text = (int.Parse(queryYear) - 2).ToString();
                    sv.Cells[12, 2].Text = (int.Parse(queryYear) - 1).ToString();
                    sv.Cells[13, 2].Text = queryYear;
                }

            }

        }
        /// <summary>
        /// 加载境外所得抵免企业所得税计算明细表（A108000）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_108000(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108000, queryDateYear);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (m_Bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(m_Bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // The same null check on the header record first chose the fill date above and now
            // decides whether any detail rows are loaded.
            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Model.OD_SD_A_N_108000> m_sdsan108000 = BLLFactory.BLLInstance.CreateOD_SD_A_N_108000().GetModelList("BXH = " + m_Bsy.BXH);
                if (m_sdsan108000 != null)
                {
                    // This loop assumes the sheet already has room for two records, and each
                    // AddLine_108000 call adds one more line. A list of n records therefore needs
                    // n − 2 calls: with 5 records the loop runs 3 times, and with 2 or fewer it
                    // does not run.
                    for (int i = 0; i < m_sdsan108000.Count - 2; i++)
                    {
                        AddLine_108000();//新增行
                    }
                }
                // Record i is written to row i + 12, so the first record lands in row 12 and the
                // added lines follow in order.
                for (int i = 0; i < m_sdsan108000.Count; i++)
                {
                    // Column 1 of the last record is not written, so that row keeps its template
                    // text there. Every other record gets its name cell filled.
                    if (i != m_sdsan108000.Count - 1)
                    {
                        if (m_sdsan108000[i].GJDQ.ToString() != "")
                        {
                            // Only the part of GJDQ before the first '|' is shown, so a value of
                            // "A|B" puts "A" in the cell. An empty GJDQ clears the cell instead.
                            string[] m_arrayGjDq = m_sdsan108000[i].GJDQ.ToString().Split('|');
                            sv.Cells[i + 12, 1].Text = m_arrayGjDq[0];//国家及地区
                        }
                        else
                        {
                            sv.Cells[i + 12, 1].Text = "";
                        }
                    }
                    // Columns 2 to 19 take the record's fields in a fixed order that must match
                    // the sheet's column layout. Changing either side requires changing the other.
                    sv.Cells[i + 12, 2].Text = m_sdsan108000[i].JWSQSD.ToString();
                    sv.Cells[i + 12, 3].Text = m_sdsan108000[i].JWSDNS.ToString();
                    sv.Cells[i + 12, 4].Text = m_sdsan108000[i].MBJWYQ.ToString();
                    sv.Cells[i + 12, 5].Text = m_sdsan108000[i].JWYNSSD.ToString();
                    sv.Cells[i + 12, 6].Text = m_sdsan108000[i].DJJNKS.ToString();
                    sv.Cells[i + 12, 7].Text = m_sdsan108000[i].DJJNKSHD.ToString();
                    sv.Cells[i + 12, 8].Text = m_sdsan108000[i].SL.ToString();
                    sv.Cells[i + 12, 9].Text = m_sdsan108000[i].JWSDYNSE.ToString();
                    sv.Cells[i + 12, 10].Text = m_sdsan108000[i].JWSDKD.ToString();
                    sv.Cells[i + 12, 11].Text = m_sdsan108000[i].JWSDDMXE.ToString();
                    sv.Cells[i + 12, 12].Text = m_sdsan108000[i].BNKDMJW.ToString();
                    sv.Cells[i + 12, 13].Text = m_sdsan108000[i].WCGJWSD.ToString();
                    sv.Cells[i + 12, 14].Text = m_sdsan108000[i].BNGJW.ToString();
                    sv.Cells[i + 12, 15].Text = m_sdsan108000[i].AJAD.ToString();
                    sv.Cells[i + 12, 16].Text = m_sdsan108000[i].AJA1.ToString();
                    sv.Cells[i + 12, 17].Text = m_sdsan108000[i].AJA2.ToString();
                    sv.Cells[i + 12, 18].Text = m_sdsan108000[i].AJX.ToString();
                    sv.Cells[i + 12, 19].Text = m_sdsan108000[i].JWSDDMHJ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 企业所得税弥补亏损明细表（A108010）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_108010(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108010, queryDateYear);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (m_Bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(m_Bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Model.OD_SD_A_N_108010> m_sdsan108010 = BLLFactory.BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + m_Bsy.BXH);
                if (m_sdsan108010 != null)
                {
                    // Same growth rule as in Load_SD_A_N_108000: n records need n − 2 calls to
                    // AddLine_108010, and lists of two or fewer records add nothing.
                    for (int i = 0; i < m_sdsan108010.Count - 2; i++)
                    {
                        AddLine_108010();//新增行
                    }
                }
                // Rows here begin at row 13, one lower than in Load_SD_A_N_108000. The last record
                // again leaves column 1 untouched, and an empty GJDQ1 clears the cell.
                for (int i = 0; i < m_sdsan108010.Count; i++)
                {
                    if (i != m_sdsan108010.Count - 1)
                    {
                        if (m_sdsan108010[i].GJDQ1.ToString() != "")
                        {
                            string[] m_arrayGjDq1 = m_sdsan108010[i].GJDQ1.ToString().Split('|');
                            sv.Cells[i + 13, 1].Text = m_arrayGjDq1[0];//被合并、分立企业名称
                        }
                        else
                        {
                            sv.Cells[i + 13, 1].Text =  "";
                        }
                    }
                    // Columns 2 to 18 are filled one field each, from FZJG2 through JW18, in the
                    // sheet's column order.
                    sv.Cells[i + 13, 2].Text = m_sdsan108010[i].FZJG2.ToString();
                    sv.Cells[i + 13, 3].Text = m_sdsan108010[i].GX3.ToString();
                    sv.Cells[i + 13, 4].Text = m_sdsan108010[i].LXSD4.ToString();
                    sv.Cells[i + 13, 5].Text = m_sdsan108010[i].ZJSD5.ToString();
                    sv.Cells[i + 13, 6].Text = m_sdsan108010[i].TXQ6.ToString();
                    sv.Cells[i + 13, 7].Text = m_sdsan108010[i].CC7.ToString();
                    sv.Cells[i + 13, 8].Text = m_sdsan108010[i].QT8.ToString();
                    sv.Cells[i + 13, 9].Text = m_sdsan108010[i].XJ9.ToString();
                    sv.Cells[i + 13, 10].Text = m_sdsan108010[i].ZJ10.ToString();
                    sv.Cells[i + 13, 11].Text = m_sdsan108010[i].JJ11.ToString();
                    sv.Cells[i + 13, 12].Text = m_sdsan108010[i].XS12.ToString();
                    sv.Cells[i + 13, 13].Text = m_sdsan108010[i].XJ13.ToString();
                    sv.Cells[i + 13, 14].Text = m_sdsan108010[i].JW14.ToString();
                    sv.Cells[i + 13, 15].Text = m_sdsan108010[i].JW15.ToString();
                    sv.Cells[i + 13, 16].Text = m_sdsan108010[i].JW16.ToString();
                    sv.Cells[i + 13, 17].Text = m_sdsan108010[i].JW17.ToString();
                    sv.Cells[i + 13, 18].Text = m_sdsan108010[i].JW18.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载A108020报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_108020(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108020, queryDateYear);
            // This sheet puts the taxpayer ID in row 2 rather than row 1 and adds no fill date.
            sv.Cells[2, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                List<Model.OD_SDSAN2019_A108020> m_sdsan108020 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A108020().GetModelList("BXH = " + m_Bsy.BXH);
                if (m_sdsan108020 != null)
                {
                    // The sheet is grown by n − 2 lines through AddLine_108020 before any row is
                    // written, so that row i + 6 exists for every record.
                    for (int i = 0; i < m_sdsan108020.Count - 2; i++)
                    {
                        AddLine_108020();//新增行
                    }
                }
                for (int i = 0; i < m_sdsan108020.Count; i++)
                {
                    if (i != m_sdsan108020.Count - 1)
                    {
                        // Unlike the two methods above, an empty GJDQ leaves column 1 unchanged
                        // instead of clearing it. A non-empty value shows the text before the
                        // first '|'.
                        if (m_sdsan108020[i].GJDQ.ToString() != "")
                        {
                            string[] m_arrayGjDq = m_sdsan108020[i].GJDQ.ToString().Split('|');
                            sv.Cells[i + 6, 1].Text = m_arrayGjDq[0];
                        }
                    }
                    // Record i goes to row i + 6, and columns 2 to 9 receive its eight amount
                    // fields.
                    sv.Cells[i + 6, 2].Text = m_sdsan108020[i].FSJKSEDMB2.ToString();
                    sv.Cells[i + 6, 3].Text = m_sdsan108020[i].FSJKSEDMB3.ToString();
                    sv.Cells[i + 6, 4].Text = m_sdsan108020[i].FSJKSEDMB4.ToString();
                    sv.Cells[i + 6, 5].Text = m_sdsan108020[i].FSJKSEDMB5.ToString();
                    sv.Cells[i + 6, 6].Text = m_sdsan108020[i].SJKSEDMB6.ToString();
                    sv.Cells[i + 6, 7].Text = m_sdsan108020[i].SJKSEDMB7.ToString();
                    sv.Cells[i + 6, 8].Text = m_sdsan108020[i].SJKSEDMB8.ToString();
                    sv.Cells[i + 6, 9].Text = m_sdsan108020[i].SJKSEDMB9.ToString();

                }
            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载境外所得纳税调整后所得明细表（A108030）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_108030(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108030, queryDateYear);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (m_Bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(m_Bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Model.OD_SD_A_N_108030> m_sdsan108030 = BLLFactory.BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + m_Bsy.BXH);
                // The Count > 2 guard gives the same result as the loop bound alone: 3 records add
                // one line, and 2 or fewer add none.
                if (m_sdsan108030.Count > 2)
                {

                    for (int i = 0; i < m_sdsan108030.Count - 2; i++)
                    {
                        AddLine_108030();//新增行
                    }
                }
                // Record i lands in row i + 7. Columns 2 to 19 take the eighteen fields from QWU
                // to JXJ in the order written below.
                for (int i = 0; i < m_sdsan108030.Count; i++)
                {
                    if (i != m_sdsan108030.Count - 1)
                    {
                        if (m_sdsan108030[i].GJDQ.ToString() != "")
                        {
                            string[] m_arrayGjDq = m_sdsan108030[i].GJDQ.ToString().Split('|');
                            sv.Cells[i + 7, 1].Text = m_arrayGjDq[0];
                        }
                    }
                    sv.Cells[i + 7, 2].Text = m_sdsan108030[i].QWU.ToString();
                    sv.Cells[i + 7, 3].Text = m_sdsan108030[i].QSI.ToString();
                    sv.Cells[i + 7, 4].Text = m_sdsan108030[i].QSAN.ToString();
                    sv.Cells[i + 7, 5].Text = m_sdsan108030[i].QER.ToString();
                    sv.Cells[i + 7, 6].Text = m_sdsan108030[i].QYI.ToString();
                    sv.Cells[i + 7, 7].Text = m_sdsan108030[i].QXJ.ToString();
                    sv.Cells[i + 7, 8].Text = m_sdsan108030[i].BWU.ToString();
                    sv.Cells[i + 7, 9].Text = m_sdsan108030[i].BSI.ToString();
                    sv.Cells[i + 7, 10].Text = m_sdsan108030[i].BSAN.ToString();
                    sv.Cells[i + 7, 11].Text = m_sdsan108030[i].BER.ToString();
                    sv.Cells[i + 7, 12].Text = m_sdsan108030[i].BYI.ToString();
                    sv.Cells[i + 7, 13].Text = m_sdsan108030[i].BXJ.ToString();
                    sv.Cells[i + 7, 14].Text = m_sdsan108030[i].JSI.ToString();
                    sv.Cells[i + 7, 15].Text = m_sdsan108030[i].JSAN.ToString();
                    sv.Cells[i + 7, 16].Text = m_sdsan108030[i].JER.ToString();
                    sv.Cells[i + 7, 17].Text = m_sdsan108030[i].JYI.ToString();
                    sv.Cells[i + 7, 18].Text = m_sdsan108030[i].JBN.ToString();
                    sv.Cells[i + 7, 19].Text = m_sdsan108030[i].JXJ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载跨地区经营汇总纳税企业分支机构所得税分配表（A109000）报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_109000(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109000, queryDateYear);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (m_Bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(m_Bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //加载内容
            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Model.OD_SD_A_N_109000> m_a109000 = BLLFactory.BLLInstance.CreateOD_SD_A_N_109000().GetModelList("BXH = " + m_Bsy.BXH);
                // Each record writes only its JE into column 2, starting at row 3, so the list
                // order must match the row order of the sheet.
                for (int i = 0; i < m_a109000.Count; i++)
                {
                    sv.Cells[i + 3, 2].Text = m_a109000[i].JE.ToString();
                }

            }
            else
            {
                tsbFormula.Checked = true;//公式打开
                tsbFormula_CheckedChanged(null, null);
            }

        }
        /// <summary>
        /// 跨地区经营汇总纳税企业分支机构就地预缴比例及应纳所得税额计算表（A109010）加载报表方法
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_109010(SheetView sv)
        {
            string queryDateYear = OD_SB_Date.YearString;
            //获取表头
            Model.OD_BB_BSY m_Bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109010, queryDateYear);
            // This sheet's header differs from the others. Rows 2 and 3 hold the name and the ID,
            // and row 1 holds a period running from January 1 to December 31 of the query year.
            sv.Cells[2, 0].Text = "总机构名称（盖章）: " + Common.Model.PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[3, 0].Text = "总机构统一社会信用代码（纳税人识别号）：" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[1, 0].Text = "税款所属期间：" + queryDateYear + "年 1月1日至" + queryDateYear + "年12月31日";

            if (m_Bsy != null)
            {
                if (m_Bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;//公式打开
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;//公式关闭
                    tsbFormula_CheckedChanged(null, null);
                }
                // A single summary record is read by BXH with a second key of 1 and written to row
                // 5, columns 0, 3, 5 and 7. This code expects such a record to exist whenever the
                // header record exists.
                Model.OD_SD_A_N_109010_1 m_sdsan109010_1 = BLLFactory.BLLInstance.CreateOD_SD_A_N_109010_1().GetModel(m_Bsy.BXH, 1);
                IList<Model.OD_SD_A_N_109010_2> m_sdsan109010_2 = BLLFactory.BLLInstance.CreateOD_SD_A_N_109010_2().GetModelList("BXH = " + m_Bsy.BXH);

                sv.Cells[5, 0].Text = m_sdsan109010_1.YNSDS.ToString();//应纳所得税额
                sv.Cells[5, 3].Text = m_sdsan109010_1.ZJGFT.ToString();
                sv.Cells[5, 5].Text = m_sdsan109010_1.ZJGCZ.ToString();
                sv.Cells[5, 7].Text = m_sdsan109010_1.FZJGFT.ToString();

                // Lines are added only when there is more than one record, and the loop adds n − 2
                // of them. Two records therefore add no lines, and four records add two.
                if (m_sdsan109010_2.Count > 1)
                {
                    for (int i = 0; i < m_sdsan109010_2.Count - 2; i++)
                    {
                        AddLine_109010();//新增行
                    }
                }
                // Records fill the rows from row 8 downwards. The last record skips columns 1 and
                // 2, so only its amounts in columns 3 to 7 are written.
                for (int i = 0; i < m_sdsan109010_2.Count; i++)
                {
                    if (i != m_sdsan109010_2.Count - 1)
                    {
                        sv.Cells[i + 8, 1].Text = m_sdsan109010_2[i].NSRSBH.ToString();//纳税人识别号                     
                        sv.Cells[i + 8, 2].Text = m_sdsan109010_2[i].FZJGMC.ToString();//分支机构名称（全称）
                    }

                    sv.Cells[i + 8, 3].Text = m_sdsan109010_2[i].YYSR.ToString();
                    sv.Cells[i + 8, 4].Text = m_sdsan109010_2[i].ZGXC.ToString();
                    sv.Cells[i + 8, 5].Text = m_sdsan109010_2[i].ZCZE.ToString();
                    sv.Cells[i + 8, 6].Text = m_sdsan109010_2[i].FPBL.ToString();
                    sv.Cells[i + 8, 7].Text = m_sdsan109010_2[i].FPSDS.ToString();

                }
            }
            else
            {
                // With no saved header, LoadSQSJ is called before formulas are switched on. Unlike
                // the other branches in this file, this one sets tsbFormula.Checked without then
                // calling tsbFormula_CheckedChanged.
                LoadSQSJ();
                tsbFormula.Checked = true;//公式打开
            }
        }

    }
}
