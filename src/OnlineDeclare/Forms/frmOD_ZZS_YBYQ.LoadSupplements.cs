/*
 * Fills the supplementary sheets of the declaration form from saved records. For each sheet, a
 * header row is looked up by taxpayer id, a numeric report code and the period key from GetSq.
 * When a header exists, its SFGSJY flag sets tsbFormula, and the detail rows fetched by its BXH
 * are written into fixed cell positions. When none exists, tsbFormula is switched on; the
 * withholding sheet instead computes seven values from the main form and one attachment, and the
 * reduction sheet calls LoadSQSJ and installs SUM formulas. Template cells whose text contains
 * "--" are skipped, and the add-line methods must run before rows beyond the template are written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 成品油购销存明细表 SB_9CPYGXCMX

        /// <summary>
        /// 加载成品油购销存明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_9CPYGXCMX(SheetView sv)
        {
            // The period key from GetSq, together with the taxpayer id and report code 108,
            // selects the saved header for this sheet.
            string DeclareReson = GetSq();//获取申请时期           
            // SSSQStr and SSSZStr must be at least ten characters, with year at 0–3, month at 5–6
            // and day at 8–9 (a yyyy-MM-dd shape); shorter strings make Substring throw.
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[2, 0].Text = string.Format("单位名称（印章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // A null header means nothing was saved for this period, so the sheet keeps its
            // template values.
            OD_BB_BSY header =BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 108, DeclareReson);
            if (header != null)
            {
                if (header.SFGSJY==1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called by hand because CheckedChanged fires only when the
                    // value actually changes, and its effect must apply even when Checked already
                    // held the wanted state.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows belong to the header through BXH, and the filter is built by
                // concatenating the number into the condition text.
                List<OD_ZZ_CPYGXCMX> jsbzb = BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH = " + header.BXH);
                // The loop adds lines only for records beyond the first two. For example, 5
                // records give 3 calls to tsbAddLine_8, while 0, 1 or 2 records add none.
                for (int i = 0; i < jsbzb.Count - 2; i++)//数据行数需要减掉之前的
                {
                    tsbAddLine_8();
                }
                for (int i = 0; i < jsbzb.Count; i++)
                {
                    // Record i lands on zero-based sheet row i + 8, so the first record fills row
                    // 8. The name column is written without the "--" check.
                    sv.Cells[i + 8, 0].Text = jsbzb[i].YPXHMC.ToString();
                    // Quantity cells whose template text contains "--" are left as they are, so
                    // those markers survive loading.
                    if (!sv.Cells[i + 8, 1].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 1].Text = jsbzb[i].QCKCZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 2].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 2].Text = jsbzb[i].QCKCDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 5].Text = jsbzb[i].BQRKZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 6].Text = jsbzb[i].BQRKDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 9].Text = jsbzb[i].BQCKYSSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 11].Text = jsbzb[i].BQCKFYSZYSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 12].Text = jsbzb[i].BQCKFYSDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 15].Text = jsbzb[i].QMKCZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 16].Text = jsbzb[i].QMKCDCSL.ToString();
                    }
                    // Amount columns 3, 7, 10, 13 and 17 are written unconditionally, unlike the
                    // quantity columns above.
                    sv.Cells[i + 8, 3].Text = jsbzb[i].QCKCZGJE.ToString();
                    sv.Cells[i + 8, 7].Text = jsbzb[i].BQRKZGJE.ToString();
                    sv.Cells[i + 8, 10].Text = jsbzb[i].BQCKYSJE.ToString();
                    sv.Cells[i + 8, 13].Text = jsbzb[i].BQCKFYSZYJE.ToString();
                    sv.Cells[i + 8, 17].Text = jsbzb[i].QMKCZGJE.ToString();
                }
            }
            else
            {
                // With no saved header, tsbFormula is forced on, and the rows keep whatever the
                // template holds.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 运输发票 SB_10YSFP

        /// <summary>
        /// 加载运输发票
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_10YSFP(SheetView sv)
        {
            string DeclareReson = GetSq();//获取申请时期           
            OD_BB_BSY bsy =BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 109, DeclareReson);
            if (bsy != null)
            {
                // The header date comes from the saved LRSJ; with no header, today's date is shown
                // instead.
                sv.Cells[1, 0].Text = Convert.ToDateTime(bsy.LRSJ).ToString("yyyy-MM-dd");
            }
            else
            {
                sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            }
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The period text always uses the current date, not LRSJ.
            sv.Cells[2, 7].Text = string.Format("申报时期：{0}", DateTime.Now.ToString("yyyy年MM月dd"));
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bsy != null)
            {
                if (bsy.SFGSJY==1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_YSFP> listYSFP = BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH = " + bsy.BXH);
                // Records are written in list order, but each record's sheet row comes from its
                // own LC value.
                for (int iLC = 0; iLC < listYSFP.Count; iLC++)
                {
                    // The first record uses the row already in the template, and each later record
                    // adds one line first. For example, 3 records give 2 calls to tsbAddLine_9.
                    if (iLC >= 1 && iLC < listYSFP.Count)
                    {
                        tsbAddLine_9();
                    }
                    // The sheet row is LC + 4, so a record with LC 1 goes to row 5. LC must
                    // therefore point at a row that exists after the lines above were added.
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 1].Text = listYSFP[iLC].Fpzl.ToString();//发票种类
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 2].Text = listYSFP[iLC].Fpdm.ToString();//发票代码
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 3].Text = listYSFP[iLC].Fphm.ToString();//发票号码
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 4].Text.Contains("--"))
                    {
                        // The invoice date is left blank when null or equal to the fixed parsed
                        // date it is compared with.
                        if (listYSFP[iLC].Kprq != null && listYSFP[iLC].Kprq != DateTime.Parse("1900-01-01"))
                            sv.Cells[listYSFP[iLC].LC + 4, 4].Text = listYSFP[iLC].Kprq.ToString();//开票日期
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 5].Text = listYSFP[iLC].Mc.ToString();//名称
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 6].Text = listYSFP[iLC].Sbh.ToString();//识别号
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 7].Text = listYSFP[iLC].Swjmc.ToString();//税务机名称
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 8].Text = listYSFP[iLC].Swjdm.ToString();//税务机关代码
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 9].Text = listYSFP[iLC].Kpje.ToString();//开票金额
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 10].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 10].Text = listYSFP[iLC].Yfje.ToString();//运费金额
                    }
                    if (!sv.Cells[listYSFP[iLC].LC + 4, 11].Text.Contains("--"))
                    {
                        sv.Cells[listYSFP[iLC].LC + 4, 11].Text = listYSFP[iLC].Jxse.ToString();//进项税额
                    }
                    // Ending any active edit after each record keeps an open editor from holding a
                    // stale value over the text just set.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 代扣税金计算表 SB_11DKSEJSB

        /// <summary>
        /// 加载代扣税金计算表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_11DKSEJSB(SheetView sv)
        {
            string DeclareReson = GetSq();//获取申请时期           
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Report code 112 selects this sheet's saved header for the same period key.
            OD_BB_BSY bsy =BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 112, DeclareReson);
            if (bsy != null)
            {
                if (bsy.SFGSJY==1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_DKSEJSB> listDKSEJSB = BLLInstance.CreateOD_ZZ_DKSEJSB().GetModelList("BXH = " + bsy.BXH);
                // Each pass writes ITEM1 to ITEM7 of the first record into row 5, columns 0–6, so
                // row 5 shows that record whatever the list length.
                for (int iLC = 0; iLC < listDKSEJSB.Count; iLC++)
                {
                    sv.Cells[5, 0].Text=listDKSEJSB[0].ITEM1.ToString();//第一列												  
                    sv.Cells[5, 1].Text=listDKSEJSB[0].ITEM2.ToString();//第二列								  
                    sv.Cells[5, 2].Text=listDKSEJSB[0].ITEM3.ToString();//第三列								  
                    sv.Cells[5, 3].Text=listDKSEJSB[0].ITEM4.ToString();//第四列								  
                    sv.Cells[5, 4].Text=listDKSEJSB[0].ITEM5.ToString();//第五列								  
                    sv.Cells[5, 5].Text=listDKSEJSB[0].ITEM6.ToString();//第六列								  
			        sv.Cells[5, 6].Text=listDKSEJSB[0].ITEM7.ToString();//第七列     
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With nothing saved, the seven values are derived. They come from the header with
                // code 100 and the header with code 101 for the period in OD_SB_Date.MonthString.
                string sknyr = OD_SB_Date.MonthString;
                OD_BB_BSY ZB_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, sknyr);
                OD_BB_BSY JV_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, sknyr);
                decimal? c1 = null, c2 = null, c3 = null, c5 = null, c4 = null, c6 = null, c7 = null;
                if (ZB_bsy != null)
                {
                    List<OD_ZZ_ZB> listZB = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + ZB_bsy.BXH);
                    // The code-100 list must hold at least 18 rows, since indexes 10, 12 and 17
                    // are read directly.
                    c1 = listZB[12].YBBNLJ;
                    c2 = listZB[10].YBBYS;
                    c3 = listZB[17].YBBYS;
                    if (JV_bsy != null)
                    {
                        List<OD_ZZ_FLZL1> listJV = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + JV_bsy.BXH);
                        // c4 is a ratio: (rows 0 + 2 − 6 of HJ_YNSE) divided by c2, or 0 when c2
                        // is 0. For example, 30 + 10 − 5 = 35 over c2 = 100 gives 0.35. The
                        // attachment list must hold at least 7 rows.
                        c4 = c2 == 0 ? 0 : ((listJV[0].HJ_YNSE + listJV[2].HJ_YNSE - listJV[6].HJ_YNSE) / c2);
                    }
                    else
                    {
                        c4 = 0;
                    }
                    // c5 is 0 when c3 exceeds c2; otherwise it is (c2 − c3) × c4. With c2 = 100,
                    // c3 = 40 and c4 = 0.35, c5 = 21. A null operand makes the lifted result null.
                    c5 = (c3 > c2 && c3 != null && c2 != null) ? 0 : ((c2 - c3) * c4);
                    // c6 is the smaller of c1 and c5 when both are present, else c1. With c1 = 50
                    // and c5 = 21, c6 = 21.
                    c6 = (c1 > c5 && c1 != null && c5 != null) ? c5 : c1;
                    // c7 is what remains of c1 after c6, so 50 − 21 = 29 in the example.
                    c7 = c1 - c6;

                }
                else
                {
                    // Without a code-100 header, all seven cells show zero.
                    c1 = c2 = c3 = c4 = c5 = c6 = c7 = 0;
                }
                // Computed values go to the same row 5 cells that the saved branch fills.
                sv.Cells[5, 0].Text = c1.ToString();//第一列												  
                sv.Cells[5, 1].Text = c2.ToString();//第二列								  
                sv.Cells[5, 2].Text = c3.ToString();//第三列								  
                sv.Cells[5, 3].Text = c4.ToString();//第四列								  
                sv.Cells[5, 4].Text = c5.ToString();//第五列								  
                sv.Cells[5, 5].Text = c6.ToString();//第六列								  
                sv.Cells[5, 6].Text = c7.ToString();//第七列
            }

        }

        #endregion

        #region 产品销售统计 SB_Cpxstj

        /// <summary>
        /// 加载产品销售统计
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Cpxstj(SheetView sv)
        {
            string DeclareReson = GetSq();
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[1, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // Report code 113 selects this sheet's header; cell [2,0] first shows today and is
            // replaced by LRSJ when a header exists.
            OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 113, DeclareReson);
            if(header !=null)
            {
                // A missing LRSJ falls back to the current time, so the fill-date cell is never
                // left empty.
                DateTime RQ = header.LRSJ == null ? DateTime.Now : header.LRSJ.Value;
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", RQ.ToString("yyyy年MM月dd日"));
                if (header.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var cpxstj = BLLInstance.CreateOD_ZZ_Cpxstj().GetModelList("BXH = " + header.BXH);
                // Record i goes to row i + 4, with quantity in column 2 and amount in column 3. No
                // lines are added, so the template must already have a row per record.
                for (int i = 0; i < cpxstj.Count; i++)
                {
                    sv.Cells[i + 4, 2].Text = cpxstj[i].XSSL.ToString();
                    sv.Cells[i + 4, 3].Text = cpxstj[i].XSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 减免税明细表 SB_Jmxmb

        /// <summary>
        /// 加载减免税
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Jmxmb(SheetView sv)
        {
            string DeclareReson = GetSq();//获取申请时期           
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Report code 114. Cell [2,0] first holds the name and, when a header exists, is
            // overwritten by the fill date.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, DeclareReson);
            if (bsy != null)
            {
                DateTime RQ = bsy.LRSJ == null ? DateTime.Now : bsy.LRSJ.Value;
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", RQ.ToString("yyyy年MM月dd日"));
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
                List<OD_ZZ_Com_Jmmxb> jmmxLst = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + bsy.BXH);
                // Rows with JmType 0 fill the upper block in LC order, and rows with JmType 1 fill
                // the lower block.
                List<OD_ZZ_Com_Jmmxb> jmmxLstn = jmmxLst.FindAll(o => o.JmType == 0).ToList().OrderBy(o => o.LC).ToList();
                for (int i = 0; i < jmmxLstn.Count; i++)
                {
                    // Index 0 of the upper block is not written to any cell, so upper data starts
                    // at index 1 on row 7.
                    if (i == 0)
                    {
                    }
                    else
                    {
                        if (i > 1)
                        {
                            // Indexes 1 and 2 use template rows, and each index from 3 on adds a
                            // line first. For example, 5 records write rows 7–10 after 2 added
                            // lines.
                            AddLineJmmxb1();
                        }
                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                        {
                            // A name of "0" or an empty name leaves the cell's template text in
                            // place.
                            if (!string.IsNullOrEmpty(jmmxLstn[i].JmxzMC) && jmmxLstn[i].JmxzMC != "0")
                            {
                                sv.Cells[i + 6, 0].Text = jmmxLstn[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 3].Text = jmmxLstn[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = jmmxLstn[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = jmmxLstn[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = jmmxLstn[i].QMYE.ToString();
                        }
                    }
                }
                List<OD_ZZ_Com_Jmmxb> jmmxLstd = jmmxLst.FindAll(o => o.JmType == 1).ToList().OrderBy(o => o.LC).ToList();

                // The lower block's start row is read after the upper lines are added, because
                // those additions move it down.
                int rg2 = GetJmmxbRg2RowStart(sv);
                for (int i = 0; i < jmmxLstd.Count; i++)
                {
                    // Indexes 0 and 1 of the lower block fill only column 3, on rows rg2 + 3 and
                    // rg2 + 4.
                    if (i == 0)
                    {
                        if (!sv.Cells[i + rg2 + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 3].Text = jmmxLstd[i].QCYE.ToString();
                        }
                    }
                    else if (i == 1)
                    {
                        if (!sv.Cells[i + rg2 + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 3].Text = jmmxLstd[i].QCYE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            // When the third lower record has a trimmed name longer than 8
                            // characters that does not start with the expected seven-character
                            // prefix, a warning is shown. Loading then stops, leaving the
                            // remaining lower rows unfilled.
                            if (jmmxLstd[i].JmxzMC.Trim().Length > 8 && jmmxLstd[i].JmxzMC.Substring(0, 7) != "其中：跨境服务")
                            {
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                return;
                            }
                        }
                        // Indexes 2 and 3 use template rows, and each later index adds a line
                        // through AddLineJmmxb2.
                        if (i > 3)
                        {
                            AddLineJmmxb2();
                        }
                        if (!sv.Cells[i + rg2 + 3, 0].Text.Contains("--"))
                        {
                            if (!string.IsNullOrEmpty(jmmxLstd[i].JmxzMC) && jmmxLstd[i].JmxzMC != "0")
                            {
                                sv.Cells[i + rg2 + 3, 0].Text = jmmxLstd[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + rg2 + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 3].Text = jmmxLstd[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + rg2 + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 4].Text = jmmxLstd[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + rg2 + 3, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 6].Text = jmmxLstd[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + rg2 + 3, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2 + 3, 7].Text = jmmxLstd[i].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Without a saved header, LoadSQSJ runs before the formulas, and the block
                // boundary is read afterwards.
                LoadSQSJ();
                int rg2 = GetJmmxbRg2RowStart(sv);
                if (rg2 > 8)
                {
                    // Formula text uses one-based A1 row numbers while Cells uses zero-based
                    // indexes. With rg2 = 12, SUM(D8:D12) in row 6 totals zero-based rows 7–11.
                    // Each note repeats its formula.
                    sv.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, rg2);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;

                    sv.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, rg2);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;

                    sv.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, rg2);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;

                    sv.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, rg2);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;

                    sv.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, rg2);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                if (sv.RowCount > 15)
                {
                    // The lower total row rg2 + 3 sums from one-based row rg2 + 5 to the last row.
                    // With rg2 = 12 and 20 rows, row 15 gets SUM(D17:D20), covering zero-based
                    // rows 16–19.
                    sv.Cells[rg2 + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", rg2 + 5, sv.Rows.Count);
                    sv.Cells[rg2 + 3, 3].Note = sv.Cells[rg2 + 3, 3].Formula;

                    sv.Cells[rg2 + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", rg2 + 5, sv.Rows.Count);
                    sv.Cells[rg2 + 3, 4].Note = sv.Cells[rg2 + 3, 4].Formula;

                    sv.Cells[rg2 + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", rg2 + 5, sv.Rows.Count);
                    sv.Cells[rg2 + 3, 5].Note = sv.Cells[rg2 + 3, 5].Formula;

                    sv.Cells[rg2 + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", rg2 + 5, sv.Rows.Count);
                    sv.Cells[rg2 + 3, 6].Note = sv.Cells[rg2 + 3, 6].Formula;

                    sv.Cells[rg2 + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", rg2 + 5, sv.Rows.Count);
                    sv.Cells[rg2 + 3, 7].Note = sv.Cells[rg2 + 3, 7].Formula;
                }
            }

           
        }

        #endregion              
    }
}
