/*
 * Loads saved annual income tax schedule data into FarPoint spreadsheet sheets. Each loader first
 * looks up a header record (OD_BB_BSY) by the company's taxpayer id, a numeric report code and the
 * current year. It sets the formula toggle from the record's SFGSJY flag and then calls
 * tsbFormula_CheckedChanged directly. Detail rows are then fetched by the header's BXH and written
 * into cells, mostly at row LC plus a fixed offset for that sheet, and cells whose text contains
 * "--" are left as they are. When no header exists, every loader except Load_SD_A_N_SKWGQYXXBGB
 * switches formula on and writes no data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using System.Collections;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 公共调用

        /// <summary>
        /// Uses report code 40000002. The two header lines are always written. Only when a header
        /// record exists are three detail lists, all keyed by the same BXH, read into the sheet:
        /// the first into fixed rows 4 to 11, the second into a block of variable length, and the
        /// third into two blocks placed relative to start rows read from the sheet.
        /// </summary>
        private void Load_SD_A_N_SKWGQYXXBGB(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;
            
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000002, sYear);
            // These lines are written before the lookup result is checked, so the name and id
            // appear even when nothing has been saved for the year.
            sv.Cells[1, 0].Text = "纳税人名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (get1 != null)
            {
                // An SFGSJY of 1 turns formula on and any other value turns it off. In both cases
                // the handler is invoked directly with null sender and args, so it must not depend
                // on either.
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // All three lists share one filter string built by appending the header's BXH, so
                // a single header record ties together every detail list of this report.
                IList<OD_SD_A_N_SKWGQYXXBGB_1> ILB1 = BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_1().GetModelList("BXH = " + get1.BXH);
                IList<OD_SD_A_N_SKWGQYXXBGB_2> ILB2 = BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_2().GetModelList("BXH = " + get1.BXH);
                IList<OD_SD_A_N_SKWGQYXXBGB_3> ILB3 = BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_3().GetModelList("BXH = " + get1.BXH);

                //报告人基本情况
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // Each item writes to the same fixed cells, so if several items come back only
                    // the last one remains visible. With no items, these cells keep whatever the
                    // sheet already held.
                    sv.Cells[4, 2].Text = ILB1[i].BGRQYMC;
                    sv.Cells[4, 8].Text = ILB1[i].BGRNSRSBH;
                    sv.Cells[6, 2].Text = ILB1[i].SKWGQYQYMC;
                    sv.Cells[6, 8].Text = ILB1[i].SKWGQYNSRSBH;
                    sv.Cells[7, 2].Text = ILB1[i].ZCDZ;
                    sv.Cells[7, 8].Text = ILB1[i].FDDBR;
                    // CLSJ is assigned as a raw Value, while the two period bounds are converted
                    // with Convert.ToDateTime before being stored, so those two cells receive
                    // DateTime values.
                    sv.Cells[8, 2].Value = ILB1[i].CLSJ;
                    sv.Cells[8, 8].Value = Convert.ToDateTime(ILB1[i].NSNDQ);
                    sv.Cells[8, 10].Value = Convert.ToDateTime(ILB1[i].NSNDZ);
                    // Only the text before the first '|' is shown. A stored value such as "A|B"
                    // puts "A" in the cell, and a value with no '|' is shown whole. An empty value
                    // clears the cell explicitly.
                    if (ILB1[i].JZBWHB.ToString() != "")
                    {
                        string[] JZBWHB = ILB1[i].JZBWHB.ToString().Split('|');
                        sv.Cells[9, 2].Text = JZBWHB[0];
                    }
                    else
                    {
                        sv.Cells[9, 2].Text = "";
                    }
                    sv.Cells[9, 8].Text = ILB1[i].ZHRMBHLXY;
                    sv.Cells[10, 2].Text = ILB1[i].ZYYWFW;
                    sv.Cells[11, 3].Value = ILB1[i].SKWGQYGCTJ;
                }

                // Count − 1 lines are added, so 3 items add 2 lines, while 0 or 1 items add none.
                // The three start rows are read only after this, so they reflect the sheet after
                // any added lines.
                if (ILB2.Count > 1)
                {
                    for (int i = 0; i < ILB2.Count-1; i++)
                    {
                        AddLineSKWGQYXXBGB();
                    }
                }
                // The section start rows come from lookups instead of constants, because the
                // length of the preceding block depends on how many lines were added above.
                int startline4 = GetSKWGQYXXBGB4rowStart();
                int startline5 = GetSKWGQYXXBGB5rowStart();
                int startline6= GetSKWGQYXXBGB6rowStart();
                //第六部分：境外直接投资情况
                for (int i = 0; i < ILB2.Count; i++)
                {
                    // Item i goes to row startline4 + 2 + i. With startline4 = 20, for example,
                    // item 0 lands on row 22 and item 2 on row 24. Numbers are written as text
                    // through ToString, while the four date fields go in as cell values.
                    sv.Cells[startline4 + 2 + i, 0].Text = ILB2[i].GDMC;
                    sv.Cells[startline4 + 2 + i, 1].Text = ILB2[i].CGSL.ToString();
                    sv.Cells[startline4 + 2 + i, 2].Text = ILB2[i].CGBL.ToString();
                    sv.Cells[startline4 + 2 + i, 3].Text = ILB2[i].ZJCGSL.ToString();
                    sv.Cells[startline4 + 2 + i, 4].Text = ILB2[i].ZJCGBL.ToString();
                    sv.Cells[startline4 + 2 + i, 5].Value = ILB2[i].ZJQZSJQ;
                    sv.Cells[startline4 + 2 + i, 6].Value = ILB2[i].ZJQZSJZ;
                    sv.Cells[startline4 + 2 + i, 7].Text = ILB2[i].JJCGSL.ToString();
                    sv.Cells[startline4 + 2 + i, 8].Text = ILB2[i].JJCGBL.ToString();
                    sv.Cells[startline4 + 2 + i, 9].Value = ILB2[i].JJQZSJQ;
                    sv.Cells[startline4 + 2 + i, 10].Value = ILB2[i].JJQZSJZ;
                }
                //第七部分：关联关系
                for (int i = 0; i < ILB3.Count; i++)
                {
                    // Every ILB3 item writes the same four cells, at rows startline5 + 1 to + 4,
                    // so only the last item's values remain. The first two go in column 7 and the
                    // last two in column 8.
                    sv.Cells[startline5 + 1, 7].Value = ILB3[i].SKWGQYSFZGJSWZJZDDFDSLGJ;
                    sv.Cells[startline5 + 2, 7].Text = ILB3[i].SJSF.ToString();
                    sv.Cells[startline5 + 3, 8].Value = ILB3[i].SKWGQYNDLRSFBGY500WRMB;
                    sv.Cells[startline5 + 4, 8].Value = ILB3[i].SKWGQYZYQDJJJYHDSD;
                }
                //第八部分：海外税负和纳税地点与企业实际税负差异
                for (int i = 0; i < ILB3.Count; i++)
                {
                    // This second pass over the same list fills rows startline6 + 1 to + 6,
                    // pairing an amount in column 3 with one in column 8. Row + 7, column 1 takes
                    // BZ. With startline6 = 40, the block covers rows 41 to 47. As above, the last
                    // item wins.
                    sv.Cells[startline6 + 1, 3].Text = ILB3[i].KFPLRZE.ToString();
                    sv.Cells[startline6 + 1, 8].Text = ILB3[i].KMDWGSE1.ToString();
                    sv.Cells[startline6 + 2, 3].Text = ILB3[i].YQNDYSTFPE.ToString();
                    sv.Cells[startline6 + 2, 8].Text = ILB3[i].KMDWGSE2.ToString();
                    sv.Cells[startline6 + 3, 3].Text = ILB3[i].BNDFPCCYQNDYSTFPEDSE.ToString();
                    sv.Cells[startline6 + 3, 8].Text = ILB3[i].KMDWGSE3.ToString();
                    sv.Cells[startline6 + 4, 3].Text = ILB3[i].WFPLRE.ToString();
                    sv.Cells[startline6 + 4, 8].Text = ILB3[i].KMDWGSE4.ToString();
                    sv.Cells[startline6 + 5, 3].Text = ILB3[i].STFPGBGRGX.ToString();
                    sv.Cells[startline6 + 5, 8].Text = ILB3[i].KMDWGSE5.ToString();
                    sv.Cells[startline6 + 6, 3].Text = ILB3[i].STFPGQTZGJMGDDGX.ToString();
                    sv.Cells[startline6 + 6, 8].Text = ILB3[i].KMDWGSE6.ToString();
                    sv.Cells[startline6 + 7, 1].Text = ILB3[i].BZ.ToString();
                }
            }
        }

        /// <summary>
        /// Uses report code 5311. The fill-date line takes the header's LRSJ formatted as year,
        /// month and day, or today's date when there is no header. Detail amounts go to row LC + 3,
        /// column 2.
        /// </summary>
        private void Load_SDS_YBFB1(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5311, sYear);
            if (get1 != null)
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(get1.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // A missing header means nothing has been saved for this schedule and year, so formula
            // is switched on and the sheet keeps its template contents.
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_01YB> ILB1 = BLLInstance.CreateOD_SD_FLZL_01YB().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // Row LC + 3 is targeted, so LC 1 lands on row 4. A cell whose current text
                    // contains "--" is skipped, which keeps those marked cells unchanged.
                    if (!sv.Cells[ILB1[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 3, 2].Text = ILB1[i].JE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 5321 with the same toggle and fill logic as the loader above. Detail
        /// amounts go to row LC + 2, and no fill date is written.
        /// </summary>
        private void Load_SDS_YBFB2(SheetView sv)
        {

            string sYear = OD_SB_Date.YearString;
          
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5321, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_02YB> ILB1 = BLLInstance.CreateOD_SD_FLZL_02YB().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // The offset here is 2, so LC 1 lands on row 3.
                    if (!sv.Cells[ILB1[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 2, 2].Text = ILB1[i].JE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 5312. Unlike Load_SDS_YBFB1, the fill-date line is always set to today
        /// before the lookup, even when a saved header exists.
        /// </summary>
        private void Load_SDS_JRFB1(SheetView sv)
        {
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            string sYear = OD_SB_Date.YearString;
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5312, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_01JR> ILB1 = BLLInstance.CreateOD_SD_FLZL_01JR().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // The offset here is 3, so LC 5 lands on row 8. Cells containing "--" are
                    // skipped.
                    if (!sv.Cells[ILB1[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 3, 2].Text = ILB1[i].JE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 5322. JE amounts go to row LC + 2, column 2, and a missing header turns
        /// formula on.
        /// </summary>
        private void Load_SDS_JRFB2(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5322, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_02JR> ILB1 = BLLInstance.CreateOD_SD_FLZL_02JR().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    if (!sv.Cells[ILB1[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 2, 2].Text = ILB1[i].JE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 5313. JE amounts go to row LC + 2, column 2, with the same "--" guard.
        /// </summary>
        private void Load_SDS_SYFB1(SheetView sv)
        {

            string sYear = OD_SB_Date.YearString;
           
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5313, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_01SY> ILB1 = BLLInstance.CreateOD_SD_FLZL_01SY().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    if (!sv.Cells[ILB1[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 2, 2].Text = ILB1[i].JE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 5323. Here the offset is 3, so LC 2 lands on row 5.
        /// </summary>
        private void Load_SDS_SYFB2(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;
          //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5323, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_02SY> ILB1 = BLLInstance.CreateOD_SD_FLZL_02SY().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    if (!sv.Cells[ILB1[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 3, 2].Text = ILB1[i].JE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 附表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB03(SheetView sv)
        {
            // Uses report code 533. Each item fills four columns, 2 to 5, on row LC + 3, with the
            // amounts ZZJE, SSJE, TZJE and TJJE.
            string sYear = OD_SB_Date.YearString;
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 533, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_03> ILB1 = BLLInstance.CreateOD_SD_FLZL_03().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // Items at list positions 0, 19 and 40 are skipped entirely. These are
                    // positions in the returned list, not LC values, so which rows are skipped
                    // depends on the order GetModelList returns.
                    if (!(i == 0 || i == 19 || i == 40))
                    {
                        // Each of the four cells is checked for "--" on its own, so a marked
                        // column is kept while the other columns of the same row are still filled.
                        if (!sv.Cells[ILB1[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 3, 2].Text = ILB1[i].ZZJE.ToString();
                        }
                        if (!sv.Cells[ILB1[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 3, 3].Text = ILB1[i].SSJE.ToString();
                        }
                        if (!sv.Cells[ILB1[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 3, 4].Text = ILB1[i].TZJE.ToString();
                        }
                        if (!sv.Cells[ILB1[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 3, 5].Text = ILB1[i].TJJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 534. Each item fills eleven cells, in columns 2 to 12 of row LC + 5,
        /// each guarded by its own "--" check.
        /// </summary>
        private void Load_SDS_FB04(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;

            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 534, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_04> ILB1 = BLLInstance.CreateOD_SD_FLZL_04().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {

                    // The offset here is 5, so LC 1 lands on row 6. Column 2 takes ND, and columns
                    // 3 to 12 take the remaining fields in order.
                    if (!sv.Cells[ILB1[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 2].Text = ILB1[i].ND.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 3].Text = ILB1[i].YLEHKSE.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 4].Text = ILB1[i].HBFLQYZRKMBKSE.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 5].Text = ILB1[i].DNKMBSDE.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 6].Text = ILB1[i].DERN.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 7].Text = ILB1[i].DSANN.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 8].Text = ILB1[i].DSIN.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 9].Text = ILB1[i].DWUN.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 10].Text = ILB1[i].DHJ.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 11].Text = ILB1[i].BNDKMBKSE.ToString();
                    }
                    if (!sv.Cells[ILB1[i].LC + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[ILB1[i].LC + 5, 12].Text = ILB1[i].KZJMBKSE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Uses report code 535. Amounts go to row LC + 2, column 2.
        /// </summary>
        private void Load_SDS_FB05(SheetView sv)
        {
            string sYear = OD_SB_Date.YearString;
            //基本信息
            OD_BB_BSY get1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 535, sYear);
            if (get1 != null)
            {
                if (get1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {   
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_FLZL_05> ILB1 = BLLInstance.CreateOD_SD_FLZL_05().GetModelList("BXH = " + get1.BXH);
                for (int i = 0; i < ILB1.Count; i++)
                {
                    // The last item in the list writes QY instead of JE. With 10 items, for
                    // example, items 0 to 8 write JE and item 9 writes QY. This depends on the
                    // order of the returned list, not on LC.
                    if (i != ILB1.Count - 1)
                    {
                        if (!sv.Cells[ILB1[i].LC + 2, 2].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 2, 2].Text = ILB1[i].JE.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[ILB1[i].LC + 2, 2].Text.Contains("--"))
                        {
                            sv.Cells[ILB1[i].LC + 2, 2].Text = ILB1[i].QY.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
