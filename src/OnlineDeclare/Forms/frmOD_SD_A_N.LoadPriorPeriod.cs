/*
 * Fills the declaration form's spreadsheet sheets with data already saved for the current
 * taxpayer, so an opened sheet shows earlier entries. Each loader first fetches the saved header
 * record (OD_BB_BSY) by taxpayer id, sheet code and year. It uses that record's BXH to fetch the
 * detail rows and copies their fields into fixed cells, or into rows found or added at run time.
 * The header's SFGSJY flag sets the shared formula toolbar button, and the loaders call its
 * handler directly. LoadTSXCLBGB and LoadZWCZBGB fall back to LoadSQSJ when nothing is saved.
 * LoadSQSJ picks its work from the active sheet's numeric Tag and does nothing for tags it does
 * not know.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Excel;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{       
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Handles the sheets tagged 40000003, 40106000, 40109010 and 40100000, testing the Tag
        /// once per block, so at most one block runs. The Tag must hold a boxed int, because the
        /// unboxing cast throws for null or any other type. The sheet is fetched once for its Tag,
        /// but every write goes through fpSpread1.ActiveSheet, so the active sheet must not change
        /// during the call.
        /// </summary>
        private void  LoadSQSJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Uses OD_SB_Date.YearStringL, while the other two loaders here use YearString. The
            // result is the year key for every header lookup in this method.
            string year = OD_SB_Date.YearStringL;
            if ((int)sv.Tag == 40000003)
            {
                // A null result means nothing was saved for this sheet and year. Only the two
                // default date cells and the industry name are filled then.
                OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, year);
                if (model1 != null)
                {
                    
                    // The handler is called directly with null sender and args, so it runs even
                    // when Checked already held this value. It must therefore accept nulls.
                    if (model1.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // The detail rows are keyed by the header's BXH through a filter string.
                    // Detail i goes to sheet row 29 + i, so the list order decides the row order;
                    // the third detail (i = 2), for example, lands in row 31.
                    List<OD_SDSAN2019_A000000_4> model = BLLInstance.CreateOD_SDSAN2019_A000000_4().GetModelList("BXH = " + model1.BXH);
                    for (int i = 0; i < model.Count; i++)
                    {
                        fpSpread1.ActiveSheet.Cells[29 + i, 0].Text = model[i].GDMC;
                        // Column 1 is left alone when its text contains "--", which keeps template
                        // cells marked that way unchanged.
                        if (!fpSpread1.ActiveSheet.Cells[29 + i, 1].Text.Contains("--"))
                        {
                            // Turns the numeric ZJZL code into its Chinese document-type label by
                            // comparing the code's text. For example, 201 becomes "居民身份证" and 227
                            // becomes "中国护照". Each test is independent and the codes differ, so at
                            // most one matches. A code not listed leaves the label empty and
                            // blanks the cell.
                            string zjzl = "";
                            if (model[i].ZJZL.ToString().Equals("100"))
                            {
                                zjzl = "单位";
                            }
                            if (model[i].ZJZL.ToString().Equals("101"))
                            {
                                zjzl = "组织机构代码证";
                            }
                            if (model[i].ZJZL.ToString().Equals("102"))
                            {
                                zjzl = "营业执照";
                            }
                            if (model[i].ZJZL.ToString().Equals("103"))
                            {
                                zjzl = "税务登记证";
                            }
                            if (model[i].ZJZL.ToString().Equals("199"))
                            {
                                zjzl = "其他单位证件";
                            }
                            if (model[i].ZJZL.ToString().Equals("200"))
                            {
                                zjzl = "个人";
                            }
                            if (model[i].ZJZL.ToString().Equals("201"))
                            {
                                zjzl = "居民身份证";
                            }
                            if (model[i].ZJZL.ToString().Equals("202"))
                            {
                                zjzl = "军官证";
                            }
                            if (model[i].ZJZL.ToString().Equals("203"))
                            {
                                zjzl = "武警警官证";
                            }
                            if (model[i].ZJZL.ToString().Equals("204"))
                            {
                                zjzl = "士兵证";
                            }
                            if (model[i].ZJZL.ToString().Equals("205"))
                            {
                                zjzl = "军队离退休干部证";
                            }
                            if (model[i].ZJZL.ToString().Equals("206"))
                            {
                                zjzl = "残疾人证";
                            }
                            if (model[i].ZJZL.ToString().Equals("207"))
                            {
                                zjzl = "残疾军人证（1-8级）";
                            }
                            if (model[i].ZJZL.ToString().Equals("208"))
                            {
                                zjzl = "外国护照";
                            }
                            if (model[i].ZJZL.ToString().Equals("210"))
                            {
                                zjzl = "港澳居民来往内地通行证";
                            }
                            if (model[i].ZJZL.ToString().Equals("212"))
                            {
                                zjzl = "中华人民共和国往来港澳通行证";
                            }
                            if (model[i].ZJZL.ToString().Equals("213"))
                            {
                                zjzl = "台湾居民来往大陆通行证";
                            }
                            if (model[i].ZJZL.ToString().Equals("214"))
                            {
                                zjzl = "大陆居民往来台湾通行证";
                            }
                            if (model[i].ZJZL.ToString().Equals("215"))
                            {
                                zjzl = "外国人居留证";
                            }
                            if (model[i].ZJZL.ToString().Equals("216"))
                            {
                                zjzl = "外交官证";
                            }
                            if (model[i].ZJZL.ToString().Equals("217"))
                            {
                                zjzl = "使（领事）馆证";
                            }
                            if (model[i].ZJZL.ToString().Equals("218"))
                            {
                                zjzl = "海员证";
                            }
                            if (model[i].ZJZL.ToString().Equals("219"))
                            {
                                zjzl = "香港永久性居民身份证";
                            }
                            if (model[i].ZJZL.ToString().Equals("220"))
                            {
                                zjzl = "台湾身份证";
                            }
                            if (model[i].ZJZL.ToString().Equals("221"))
                            {
                                zjzl = "澳门特别行政区永久性居民身份证";
                            }
                            if (model[i].ZJZL.ToString().Equals("222"))
                            {
                                zjzl = "外国人身份证件";
                            }
                            if (model[i].ZJZL.ToString().Equals("224"))
                            {
                                zjzl = "就业失业登记证";
                            }
                            if (model[i].ZJZL.ToString().Equals("225"))
                            {
                                zjzl = "退休证";
                            }
                            if (model[i].ZJZL.ToString().Equals("226"))
                            {
                                zjzl = "离休证";
                            }
                            if (model[i].ZJZL.ToString().Equals("227"))
                            {
                                zjzl = "中国护照";
                            }
                            if (model[i].ZJZL.ToString().Equals("228"))
                            {
                                zjzl = "城镇退役士兵自谋职业证";
                            }
                            if (model[i].ZJZL.ToString().Equals("229"))
                            {
                                zjzl = "随军家属身份证明";
                            }
                            if (model[i].ZJZL.ToString().Equals("230"))
                            {
                                zjzl = "中国人民解放军军官转业证书";
                            }
                            if (model[i].ZJZL.ToString().Equals("231"))
                            {
                                zjzl = "中国人民解放军义务兵退出现役证";
                            }
                            if (model[i].ZJZL.ToString().Equals("232"))
                            {
                                zjzl = "中国人民解放军士官退出现役证";
                            }
                            if (model[i].ZJZL.ToString().Equals("233"))
                            {
                                zjzl = "外国人永久居留证";
                            }
                            if (model[i].ZJZL.ToString().Equals("234"))
                            {
                                zjzl = "就业创业证";
                            }
                            if (model[i].ZJZL.ToString().Equals("235"))
                            {
                                zjzl = "香港特别行政区护照";
                            }
                            if (model[i].ZJZL.ToString().Equals("236"))
                            {
                                zjzl = "澳门特别行政区护照";
                            }
                            if (model[i].ZJZL.ToString().Equals("291"))
                            {
                                zjzl = "医学出生证明";
                            }
                            if (model[i].ZJZL.ToString().Equals("299"))
                            {
                                zjzl = "其他个人证件";
                            }
                            fpSpread1.ActiveSheet.Cells[29 + i, 1].Text = zjzl;
                        }
                        fpSpread1.ActiveSheet.Cells[29 + i, 2].Text = model[i].ZJHM;
                        // A zero TZBL shows as a blank cell instead of 0. Other values are set
                        // through Value, so the cell keeps a number rather than text.
                        if (model[i].TZBL == 0)
                        {
                            fpSpread1.ActiveSheet.Cells[29 + i, 3].Text = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[29 + i, 3].Value = model[i].TZBL;
                        }
                        // Column 4 has the same "--" guard as column 1, and a zero amount again
                        // shows as blank.
                        if (!fpSpread1.ActiveSheet.Cells[29 + i, 4].Text.Contains("--"))
                        {
                            if (model[i].DRFPDGXHLDSYJE == 0)
                            {
                                fpSpread1.ActiveSheet.Cells[29 + i, 4].Text = "";
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[29 + i, 4].Value = model[i].DRFPDGXHLDSYJE;
                            }
                        }
                        // The full country list is loaded again for every detail row and scanned
                        // linearly. If several entries share the code, the last match wins. With
                        // no match, the name stays empty and column 6 shows a leading space
                        // followed by the raw GJZCDZ code; column 5 is never written here.
                        IList<OD_BB_DM_Country> modelc = GetModelListAll();
                        string strCounty = "";
                        for (int m = 0; m < modelc.Count; m++)
                        {
                            if (modelc[m].gjdm == model[i].GJZCDZ)
                            {
                                strCounty = modelc[m].gjmc.ToString();
                            }
                        }

                        fpSpread1.ActiveSheet.Cells[29 + i, 6].Text = strCounty + " " + model[i].GJZCDZ;
                    }
                    // Rows 16 and 17 of column 1 get 1 January of the previous and the current
                    // calendar year, taken from the system clock and not from the declaration
                    // year. Run in 2024, for example, they show 2023-01-01 and 2024-01-01. The
                    // else branch writes the same two cells, so they are set whether or not a
                    // header exists.
                    fpSpread1.ActiveSheet.Cells[16, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year - 1));
                    fpSpread1.ActiveSheet.Cells[17, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year));

                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[16, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year - 1));
                    fpSpread1.ActiveSheet.Cells[17, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year));
                }

                // Looks up the industry name from the company's HYDM code and writes it to row 6,
                // column 2. A missing code entry leaves that cell empty. This runs for this sheet
                // whether or not a saved header was found.
                OD_BB_DM_HYDMMX mode2 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string _HydmMC = "";
                if (mode2 != null)
                {
                    _HydmMC = mode2.MC;
                }
                fpSpread1.ActiveSheet.Cells[6, 2].Text = _HydmMC;
            }

            if ((int)sv.Tag == 40106000)
            {
                // Nothing at all is written for this sheet unless a saved header exists.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, year);
                if (model != null)
                {
                    OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, year);
 
                    // Row 1, column 0 gets the taxpayer id followed by a fill date in yyyy年MM月dd日
                    // form. The date comes from the header's LRSJ through Convert.ToDateTime, or
                    // from today when no header record is found.
                    int indexRQ_1 = 1;
                    fpSpread1.ActiveSheet.Cells[indexRQ_1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "";
                    if (model1 != null)
                        fpSpread1.ActiveSheet.Cells[indexRQ_1, 0].Text = fpSpread1.ActiveSheet.Cells[indexRQ_1, 0].Text + "   " + String.Format("填表日期：{0}", Convert.ToDateTime(model1.LRSJ).ToString("yyyy年MM月dd日"));
                    else
                        fpSpread1.ActiveSheet.Cells[indexRQ_1, 0].Text = fpSpread1.ActiveSheet.Cells[indexRQ_1, 0].Text + "   " + String.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                    if (model1 != null)
                    {

                        if (model1.SFGSJY == 1)
                        {
                            tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }

                        // Detail i fills row i + 6 across columns 3 to 12, so the saved list must
                        // follow the form's row order. Any cell whose text is exactly "*" keeps
                        // its template mark. All values are written as text through ToString.
                        List<OD_SDSAN2019_A106000> model11 = BLLInstance.CreateOD_SDSAN2019_A106000().GetModelList("BXH = " + model1.BXH);
                        for (int i = 0; i < model11.Count; i++)
                        {

                            if (fpSpread1.ActiveSheet.Cells[i + 6, 3].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = model11[i].DNJNSDE2.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 4].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 4].Text = model11[i].FLZCDKSE3.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 5].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 5].Text = model11[i].KMBNX5N4.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 6].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 6].Text = model11[i].KMBNX10N5.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 7].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 7].Text = model11[i].MBKSQYLX6.ToString();
                            }

                            if (fpSpread1.ActiveSheet.Cells[i + 6, 8].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 8].Text = model11[i].DNKSE7.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 9].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 9].Text = model11[i].DNDMBDKSE8.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 10].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 10].Text = model11[i].SYJNSDMB9.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 11].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 11].Text = model11[i].SYJWSDMB10.ToString();
                            }
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 12].Text != "*")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 6, 12].Text = model11[i].DNKJZYHNDMBDKSE11.ToString();
                            }
                        }
                    }
                }
            }

            #region 分支机构所得税分配表
            if ((int)sv.Tag == 40109010)
            {
                OD_BB_BSY model109010 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109010, year);
                if (model109010 != null)
                {
                    // The last saved entry is the total row, and every entry before it is one
                    // branch. With n entries (n > 1), AddLine_109010 runs n − 2 times before any
                    // cell is written, which assumes the template already offers two rows from row
                    // 8 on. For example, 5 entries add 3 lines and fill rows 8 to 12.
                    IList<OD_SD_A_N_109010_2> model11 = BLLInstance.CreateOD_SD_A_N_109010_2().GetModelList("BXH = " + model109010.BXH);

                    if (model11.Count > 1)
                    {
                        // Rows must be added before the fill loop so that rows i + 8 exist for
                        // every entry. With a single entry nothing is added, and only row 8 is
                        // filled, as a total.
                        for (int i = 0; i < model11.Count - 2; i++)
                        {
                            AddLine_109010();
                        }
                    }

                    for (int i = 0; i < model11.Count; i++)
                    {
                        // The total entry skips the id and branch-name columns, while columns 3 to
                        // 7 are written for every entry as text.
                        if (i != model11.Count - 1)//合计
                        {
                            fpSpread1.ActiveSheet.Cells[i + 8, 1].Text = model11[i].NSRSBH.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 2].Text = model11[i].FZJGMC.ToString();
                        }

                        fpSpread1.ActiveSheet.Cells[i + 8, 3].Text = model11[i].YYSR.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 8, 4].Text = model11[i].ZGXC.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 8, 5].Text = model11[i].ZCZE.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Text = model11[i].FPBL.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 8, 7].Text = model11[i].FPSDS.ToString();
                    }
                }
            }
            #endregion

            #region 《企业所得税年度纳税申报表附表五》
            // Here each detail's LC (line number) picks its row as LC + 2, so the list order does
            // not matter; LC 5, for example, fills row 7. Column 3 is skipped when its text
            // contains "*".
            if ((int)sv.Tag == 40100000)
            {
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, year);
                if (model != null)
                {
                    List<OD_SD_A_N_100000> NF2011_A_N_100000List = BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH = " + model.BXH);

                    for (int i = 0; i < NF2011_A_N_100000List.Count; i++)
                    {
                        int rownum = NF2011_A_N_100000List[i].LC + 2;

                        if (!fpSpread1.ActiveSheet.Cells[rownum, 3].Text.Contains("*"))
                            fpSpread1.ActiveSheet.Cells[rownum, 3].Text = NF2011_A_N_100000List[i].JE.ToString();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Loads the sheet saved under code 40000017 into the given sheet. The taxpayer id and name
        /// headers in rows 1 and 2 are written first, before any lookup. Each detail row writes to
        /// the same fixed cells, so when the list holds several rows, the last one is what remains.
        /// </summary>
        private void LoadTSXCLBGB(FarPoint.Win.Spread.SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "";
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC + "";
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000017, year);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_TSXCLBGB> model1 = BLLInstance.CreateOD_SD_A_N_TSXCLBGB().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < model1.Count; i++)
                {
                    // Rows 8 to 13 take their values in column 1, and rows 14 to 18 in column 2.
                    // Rows 15 and 17 also carry a second value, written as text in column 4.
                    sv.Cells[8, 1].Value = model1[i].CZJYDSFLXFLXSGB;
                    sv.Cells[9, 1].Value = model1[i].CZJYDSFLXZWCZ;
                    sv.Cells[10, 1].Value = model1[i].CZJYDSFLXGQSG;
                    sv.Cells[11, 1].Value = model1[i].CZJYDSFLXZCSG;
                    sv.Cells[12, 1].Value = model1[i].CZJYDSFLXHB;
                    sv.Cells[13, 1].Value = model1[i].CZJYDSFLXFL;
                    sv.Cells[14, 2].Value = model1[i].TSXSWCLTJ1;
                    sv.Cells[15, 2].Value = model1[i].TSXSWCLTJ2;
                    sv.Cells[15, 4].Text = model1[i].TSXSWCLTJ2BLW.ToString();
                    sv.Cells[16, 2].Value = model1[i].TSXSWCLTJ3;
                    sv.Cells[17, 2].Value = model1[i].TSXSWCLTJ4;
                    sv.Cells[17, 4].Text = model1[i].TSXSWCLTJ4BLW.ToString();
                    sv.Cells[18, 2].Value = model1[i].TSXSWCLTJ5;
                    sv.Cells[3, 1].Text = model1[i].NSRMC;
                    sv.Cells[3, 3].Text = model1[i].NSRSBH;
                    sv.Cells[4, 1].Text = model1[i].DWDZ;
                    sv.Cells[4, 3].Text = model1[i].CWFZR;
                    sv.Cells[5, 1].Text = model1[i].ZGSWJG;
                    sv.Cells[5, 3].Text = model1[i].LXDH;
                    sv.Cells[6, 1].Text = model1[i].CZR.ToString();
                    sv.Cells[6, 3].Text = model1[i].CZYWKSND.ToString();
                    sv.Cells[6, 5].Text = model1[i].CZYWWCND.ToString();
                    sv.Cells[19, 1].Text = model1[i].QTXYSMDSX;
                    sv.Cells[22, 1].Text = model1[i].TBR;

                    // A TBRQ whose text contains 1900-01-01 shows as a blank fill date. Any other
                    // value is written as its ToString text.
                    if (model1[i].TBRQ.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[22, 3].Text = "";
                    }
                    else
                    {
                        sv.Cells[22, 3].Text = model1[i].TBRQ.ToString();
                    }
                }
            }
            else
            {
                // With no saved record, the formula button is switched on and LoadSQSJ runs. That
                // method reads fpSpread1.ActiveSheet rather than sv, so it fills data only if the
                // active sheet carries one of its four tags.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Loads the sheet saved under code 40000018, which has three parts: a debtor list, a
        /// creditor list and one block of figures. Rows are added first and only then are the part
        /// start rows looked up, so the lookups see the positions after the insertions.
        /// </summary>
        private void LoadZWCZBGB(FarPoint.Win.Spread.SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC + "";
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000018, year);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_ZWCZBGB1> model1 = BLLInstance.CreateOD_SD_A_N_ZWCZBGB1().GetModelList("BXH = " + model.BXH);
                IList<OD_SD_A_N_ZWCZBGB2> model2 = BLLInstance.CreateOD_SD_A_N_ZWCZBGB2().GetModelList("BXH = " + model.BXH);
                IList<OD_SD_A_N_ZWCZBGB3> model3 = BLLInstance.CreateOD_SD_A_N_ZWCZBGB3().GetModelList("BXH = " + model.BXH);
                // The template holds one row in each list, so count − 1 lines are added; 3 saved
                // debtors, for example, add 2 lines. The creditor list works the same way through
                // AddLineZWCZBGB2.
                if (model1.Count > 0)
                {
                    for (int i = 0; i < model1.Count - 1; i++)
                    {
                        AddLineZWCZBGB1();
                    }
                }

                if (model2.Count > 0)
                {
                    for (int i = 0; i < model2.Count - 1; i++)
                    {
                        AddLineZWCZBGB2();
                    }
                }

                // Each helper returns a row position in the current layout. Creditor rows start
                // one row below the second position, and the figure block starts at the third.
                int indexRQ_1 = GetZWCZBGBIndexZWRMC();
                int indexRQ_2 = GetZWCZBGBIndexZQRMC();
                int indexRQ_3 = GetZWCZBGBIndexZWCZFS();
                // Debtors fill from row 4 downward in columns 0, 2 and 4, in list order.
                for (int i = 0; i < model1.Count; i++)
                {
                    sv.Cells[i + 4, 0].Text = model1[i].ZWRMC;
                    sv.Cells[i + 4, 2].Text = model1[i].ZWRNSSBH;
                    sv.Cells[i + 4, 4].Text = model1[i].ZWRSSZGSWJG;
                }

                for (int i = 0; i < model2.Count; i++)
                {
                    sv.Cells[i + indexRQ_2 + 1, 0].Text = model2[i].ZQRMC;
                    sv.Cells[i + indexRQ_2 + 1, 2].Text = model2[i].ZQRNSSBH;
                    sv.Cells[i + indexRQ_2 + 1, 4].Text = model2[i].ZQRSSZGSWJG;
                }

                // Each figure entry covers 14 rows from indexRQ_3 + i to indexRQ_3 + i + 13, using
                // columns 2 and 4. If indexRQ_3 is 30, for example, ZWCZFS goes to row 30, column
                // 2, and the last two values go to row 43.
                for (int i = 0; i < model3.Count; i++)
                {
                    sv.Cells[i + indexRQ_3, 2].Value = model3[i].ZWCZFS;
                    sv.Cells[i + indexRQ_3 + 1, 4].Text = model3[i].ZWRCZYWSJDZMJZ.ToString();
                    sv.Cells[i + indexRQ_3 + 2, 2].Text = model3[i].ZWRCZYWSJDJSJC1.ToString();
                    sv.Cells[i + indexRQ_3 + 2, 4].Text = model3[i].ZWRCZYWSJDJSJC1QZ1.ToString();
                    sv.Cells[i + indexRQ_3 + 3, 4].Text = model3[i].ZWRCZYWSJDJSJC1QZ2.ToString();
                    sv.Cells[i + indexRQ_3 + 4, 4].Text = model3[i].ZWRCZYWSJDJSJC1QZ3.ToString();
                    sv.Cells[i + indexRQ_3 + 5, 4].Text = model3[i].ZWRCZYWSJDJSJC1QZ4.ToString();
                    sv.Cells[i + indexRQ_3 + 6, 2].Text = model3[i].ZWRYYCFZWDZCGYJZ2.ToString();
                    sv.Cells[i + indexRQ_3 + 6, 4].Text = model3[i].ZWRYYCFZWDZCGYJZ2QZ1.ToString();
                    sv.Cells[i + indexRQ_3 + 7, 4].Text = model3[i].ZWRYYCFZWDZCGYJZ2QZ2.ToString();
                    sv.Cells[i + indexRQ_3 + 8, 4].Text = model3[i].ZWRYYCFZWDZCGYJZ2QZ3.ToString();
                    sv.Cells[i + indexRQ_3 + 9, 4].Text = model3[i].ZWRYYCFZWDZCGYJZ2QZ4.ToString();
                    sv.Cells[i + indexRQ_3 + 10, 2].Text = model3[i].ZWRZWCZSD3.ToString();
                    sv.Cells[i + indexRQ_3 + 11, 2].Text = model3[i].ZWRBNDYNSSDE.ToString();
                    sv.Cells[i + indexRQ_3 + 11, 4].Text = model3[i].ZWCZSDZBNDYNSSDEDBZ.ToString();
                    sv.Cells[i + indexRQ_3 + 12, 2].Text = model3[i].ZQRZZGHSYYDGQZZWRQBGQBL.ToString();
                    sv.Cells[i + indexRQ_3 + 12, 4].Text = model3[i].ZZGQDGQDGYJZ4.ToString();
                    sv.Cells[i + indexRQ_3 + 13, 2].Text = model3[i].ZQRYZQDJSJC.ToString();
                    sv.Cells[i + indexRQ_3 + 13, 4].Text = model3[i].ZWRZBQRDZWCZSD5.ToString();
                    // The filler's name and date go in the sheet's current last row. RowCount is
                    // read here, so the rows added above are already counted.
                    sv.Cells[sv.RowCount - 1, 1].Text = model3[i].TBR;
                    // As in LoadTSXCLBGB, a TBRQ whose text contains 1900-01-01 shows as a blank
                    // date.
                    if (model3[i].TBRQ.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[sv.RowCount - 1, 4].Text = "";
                    }
                    else
                    {
                        sv.Cells[sv.RowCount - 1, 4].Text = model3[i].TBRQ.ToString();
                    }

                }
            }
            else
            {
                // Uses the same fallback as LoadTSXCLBGB: the formula button is switched on, then
                // LoadSQSJ runs against whichever sheet is active.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
    }
}
