/*
 * Fills the sheets of a FarPoint spreadsheet with saved or default data for a group of tax report
 * forms. LoadTS_XMLFileInfo rebuilds pubXMLFileLst from the database, with one entry per report of
 * group 21301 and flags for required, visible, XML loaded and data loaded. Load_SB_Data takes a
 * report number (BDH), finds the sheet whose Tag holds it, requires that entry's XML to be loaded,
 * reapplies formulas, and routes to a per-report loader only on the first call. Each loader reads
 * the saved header for the current period; when one exists its values go into fixed cells,
 * otherwise defaults come from PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Spread control whose sheets are matched to reports through their Tag, which must hold
        /// the report's BDH as an Int32.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1 = new FarPoint.Win.Spread.FpSpread();
        #region 创建XML列表
        // 创建待电子申报的XML列表
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first makes repeated calls rebuild the list instead of appending duplicate
            // entries.
            pubXMLFileLst.Clear();
            //========================================================
            // 调用接口，从数据库读待生成的报表
            List<TS_BB_BXX> lstDataSource = BLLInstance.CreateTS_BB_BXX().GetModelList(21301);
            // Sorting by OrderNo sets the order of pubXMLFileLst, which later loops search from
            // the front.
            lstDataSource = lstDataSource.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstDataSource.Count; i++)
            {
                // For example, an XmlPath of "a.xml" resolves to
                // StartupPath\TaxService\BBBY\a.xml. IsVisible starts equal to IsMust, so required
                // reports are shown and optional ones stay hidden until the selection pass below.
                TS_XMLFileInfoEx osf = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstDataSource[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstDataSource[i].XmlPath),
                    // 添加序号与是否必填属性(1-必填，2-已填列)
                    IsMust = lstDataSource[i].IsMust == 1 ? true : false,
                    // 是否显示
                    IsVisible = lstDataSource[i].IsMust == 1 ? true : false,
                    // 是否加载XML文件
                    IsLoadXML = false,
                    // 是否加载数据
                    IsLoadData = false
                };
                pubXMLFileLst.Add(osf);
            }
            //========================================================
            // 调用接口，从数据库读已选择的报表
            List<TS_BB_BXXSel> lstBxxSelSource = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21301, strSQ);
            for (int i = 0; i < lstBxxSelSource.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // The break stops at the first entry with a matching BDH, so if two entries
                    // share a BDH only the first becomes visible. This pass can only turn
                    // visibility on, never off.
                    if (lstBxxSelSource[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion
        #region 装载电子申报数据
        /// <summary>
        /// 加载文件数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // 加载SheetView对象
            SheetView sv = new SheetView();
            // There is no break, so when several sheets carry the same Tag the last one wins. If
            // none matches, sv stays a new SheetView that is not attached to fpSpread1, and the
            // loader writes into a sheet that is never displayed. A null or non-Int32 Tag makes
            // the unboxing cast throw.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                    sv = fpSpread1.Sheets[i];
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // 如果没有加载XML，提出异常，跳出
                    if (pubXMLFileLst[i].IsLoadXML == false)
                        throw new Exception("没有有加载XML");
                }
            }
            // 装载英文“税款多属期公式”，因要加载cell_formula对象，所以放在装载数据前
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // 加载税款多属期公式
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // 如果已经加载数据，跳出
                    if (pubXMLFileLst[i].IsLoadData == true)
                        return;
                    // 更新IsLoadData标记
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // 土地增值税纳税申报表（适用于从事房地产开发的纳税人）
            if (inBDH == 21301001)
                LoadTDZZS21301001(sv);
            // 基础信息表（适用于从事房地产开发的纳税人）
            if (inBDH == 21302001)
                LoadTDZZS21302001(sv);
            // 土地增值税纳税申报表（非从事房地产开发的纳税人适用）
            if (inBDH == 21303001)
                LoadTDZZS21303001(sv);
            // 土地增值税纳税申报表附表（从事房地产开发的纳税人预征适用）
            if (inBDH == 21304001)
                LoadLandValueTaxForm21304001(sv);
            // 土地增值税纳税申报表附表（非从事房地产开发的纳税人适用）
            if (inBDH == 21304002)
                LoadLandValueTaxForm21304002(sv);
            // 土地增值税项目登记表
            if (inBDH == 21305001)
                LoadLandValueTaxForm21305001(sv);
            // 土地增值税成本加计扣除预扣明细表
            if (inBDH == 21306001)
                LoadLandValueTaxForm21306001(sv);
            // 土地增值税扣除项目明细表
            if (inBDH == 21307001)
                LoadReport21307001(sv);
        }


        #region 土地增值税纳税申报表(从事房地产开发的纳税人适用)
        private void LoadTDZZS21301001(SheetView sv)
        {
            // periodStart and periodEnd must be digit strings of at least eight characters:
            // characters 1–4 become the year, 5–6 the month and 7–8 the day.
            sv.Cells[1, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日",
            periodStart.Substring(0, 4), periodStart.Substring(4, 2), periodStart.Substring(6, 2), periodEnd.Substring(0, 4), periodEnd.Substring(4, 2), periodEnd.Substring(6, 2));
            sv.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // These rows are counted from the bottom of the sheet, so adding or removing rows
            // below them moves the target cells.
            sv.Cells[sv.RowCount - 8, 4].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            sv.Cells[sv.RowCount - 8, 7].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
            LoadSfzrdxx();
            // 远程申报--更新申报表状态
            FpSOperater.DisplayBBZT(fpSpread1, strSQ, fpSpread1.ActiveSheet.Cells[2, 6].Text);
        }
        #endregion
        #region 土地增值税基础信息表
        private void LoadTDZZS21302001(SheetView sv)
        {
            int a = PublicInfo.Sys_Comp.CW_YJNBZ;
            string month = TS_SB_Date.MonthString;
            string span = TS_SB_Date.MonthSpanString;

            // The period span goes to ActiveSheet rather than sv.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = span;

            // The lookup is keyed by G3_djxh, the report number and the month. A null result means
            // nothing is saved for this period, and the else branch fills defaults.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21302001, month);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly because setting Checked to its current value
                    // raises no CheckedChanged event. Calling it keeps the formula state in line
                    // with SFGSJY either way.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Item i is written to sheet row i + 13, so the order and count of returned rows
                // must match the sheet layout.
                IList<TS_TDZZS_21302001> list = BLLInstance.CreateTS_TDZZS_21302001().GetModelList("BXH=" + model.BXH);
                if (list.Count > 0)
                {
                    string ptje = "";
                    string fptje = "";
                    string qtje = "";
                    int qwer = 0;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // For items 27, 29 and 31, each nonzero amount becomes text left-padded
                        // with zeros to eight characters, for example 12345 becomes "00012345".
                        // Text already eight or more characters long is kept, because qwer is zero
                        // or negative and the loop does not run. A zero value leaves the cell
                        // untouched, and the hj column is not written for these rows.
                        if (i == 27 || i == 29 || i == 31)
                        {
                            if (list[i].ptje != 0)
                            {
                                ptje = Convert.ToString(list[i].ptje);
                                if (ptje.Length != 8)
                                {
                                    qwer = 8-ptje.Length;
                                    for (int j = 0; j < qwer; j++)
                                    {
                                        ptje = "0" + ptje;
                                    }
                                }
                                sv.Cells[i + 13, 7].Text = ptje;
                            }
                            if (list[i].fptje != 0)
                            {
                                fptje = Convert.ToString(list[i].fptje);
                                if (fptje.Length != 8)
                                {
                                    qwer = 8 - fptje.Length;
                                    for (int j = 0; j < qwer; j++)
                                    {
                                        fptje = "0" + fptje;
                                    }
                                }
                                sv.Cells[i + 13, 9].Text = fptje;
                            }
                            if (list[i].qtje != 0)
                            {
                                qtje = Convert.ToString(list[i].qtje);
                                if (qtje.Length != 8)
                                {
                                    qwer = 8 - qtje.Length;
                                    for (int j = 0; j < qwer; j++)
                                    {
                                        qtje = "0" + qtje;
                                    }
                                }
                                sv.Cells[i + 13, 11].Text = qtje;
                            }
                        }
                        else
                        {
                            if (i != 22 && i != 23 && i != 24)
                            {
                                // All other items, except 22–24, copy all four columns unchanged.
                                sv.Cells[i + 13, 7].Text = Convert.ToString(list[i].ptje);
                                sv.Cells[i + 13, 9].Text = Convert.ToString(list[i].fptje);
                                sv.Cells[i + 13, 11].Text = Convert.ToString(list[i].qtje);
                                sv.Cells[i + 13, 13].Text = Convert.ToString(list[i].hj);
                            }
                            else
                            {
                                // Items 22–24 are multiplied by 100 before display, so 0.3 shows
                                // as "30". Their hj cell shows "--".
                                sv.Cells[i + 13, 7].Text = Convert.ToString(list[i].ptje * 100);
                                sv.Cells[i + 13, 9].Text = Convert.ToString(list[i].fptje * 100);
                                sv.Cells[i + 13, 11].Text = Convert.ToString(list[i].qtje * 100);
                                sv.Cells[i + 13, 13].Text = "--";
                            }
                        }
                    }
                }
                // Only the first header record is used.
                IList<TS_DSSBB_MAIN> tDSSBBMainList = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);
                if (tDSSBBMainList.Count > 0)
                {
                    sv.Cells[1, 1].Text = tDSSBBMainList[0].nsrsbh;
                    // tbrq must have at least eight characters. It becomes year, month and day
                    // text separated by dashes.
                    sv.Cells[2, 6].Text = tDSSBBMainList[0].tbrq.Substring(0, 4) + "年-" + tDSSBBMainList[0].tbrq.Substring(4, 2) + "月-" + tDSSBBMainList[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 1].Text = tDSSBBMainList[0].nsrmc;
                    sv.Cells[3, 7].Text = tDSSBBMainList[0].xmdm;
                    sv.Cells[3, 4].Text = tDSSBBMainList[0].xmmc;

                    sv.Cells[5, 4].Text = TS_BB_CodeToText.TS_DM_DJZCLX(tDSSBBMainList[0].zclx);
                    // The hy code is turned into display text through the HYDMMX lookup's MC
                    // field.
                    sv.Cells[5, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(tDSSBBMainList[0].hy).MC.ToString();
                    sv.Cells[7, 11].Text = tDSSBBMainList[0].lxfs;
                    sv.Cells[5, 7].Text = tDSSBBMainList[0].nsrdz;
                    sv.Cells[3, 11].Text = tDSSBBMainList[0].xmdz;
                    sv.Cells[5, 11].Text = tDSSBBMainList[0].yzbm;
                    sv.Cells[7, 1].Text = tDSSBBMainList[0].khyh;
                    sv.Cells[7, 4].Text = tDSSBBMainList[0].yhzh;
                    sv.Cells[7, 7].Text = tDSSBBMainList[0].zgbm;
                    sv.Cells[9, 3].Text = Convert.ToString(tDSSBBMainList[0].ksmj);
                    sv.Cells[9, 11].Text = Convert.ToString(tDSSBBMainList[0].zyczmj);
                    sv.Cells[10, 1].Text = Convert.ToString(tDSSBBMainList[0].ysmj);
                    sv.Cells[10, 5].Text = Convert.ToString(tDSSBBMainList[0].ptysmj);
                    sv.Cells[10, 8].Text = Convert.ToString(tDSSBBMainList[0].fptysmj);
                    sv.Cells[10, 13].Text = Convert.ToString(tDSSBBMainList[0].qtysmj);
                }
            }
            else
            {
                // With no saved data, the sheet is filled from the company profile, dated today,
                // and formula mode is switched on through the handler.
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[2, 6].Text = DateTime.Now.ToString("yyyy年-MM月-dd日");
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 4].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 7].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 11].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[7, 1].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 4].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 7].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 11].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // This form uses the two-argument DisplayBBZT with the month, unlike form 21301001,
            // which passes strSQ and a cell text.
            FpSOperater.DisplayBBZT(fpSpread1, month);//远程申报--更新申报表状态
        }
        #endregion
        #region 土地增值税纳税申报表（非从事房地产开发的纳税人适用）
        private void LoadTDZZS21303001(SheetView sv)
        {
            string month = TS_SB_Date.MonthString;
            string span = TS_SB_Date.MonthSpanString;

            // Here the span goes to row 1 of ActiveSheet, where form 21302001 uses row 2.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = span;

            // The lookup is the same as in LoadTDZZS21302001 but keyed by 21303001, with the same
            // branch between saved data and defaults.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21303001, month);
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

                // Only list[0] is read, because this form keeps one flat record. Most amounts go
                // down column 11 from row 10 to row 38.
                IList<TS_TDZZS_21303001> list = BLLInstance.CreateTS_TDZZS_21303001().GetModelList("BXH=" + model.BXH);
                if (list.Count > 0)
                {
                    sv.Cells[2, 0].Text = "纳税人识别号：" + list[0].nsrsbh;
                    sv.Cells[2, 9].Text = list[0].tbrq.Substring(0, 4) + "年-" + list[0].tbrq.Substring(4, 2) + "月-" + list[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 2].Text = list[0].nsrmc.ToString();
                    sv.Cells[3, 7].Text = list[0].xmmc.ToString();
                    sv.Cells[5, 7].Text = TS_BB_CodeToText.TS_DM_DJZCLX(list[0].zclx.ToString());
                    sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(list[0].hy.ToString()).MC.ToString();
                    sv.Cells[7, 14].Text = list[0].lxfs.ToString();
                    sv.Cells[5, 11].Text = list[0].nsrdz.ToString();
                    sv.Cells[3, 12].Text = list[0].xmdz.ToString();
                    sv.Cells[5, 14].Text = list[0].yzbm.ToString();
                    sv.Cells[7, 2].Text = list[0].khyh.ToString();
                    sv.Cells[7, 7].Text = list[0].yhzh.ToString();
                    sv.Cells[7, 11].Text = list[0].zgbm.ToString();
                    sv.Cells[10, 11].Text = list[0].srze.ToString();
                    sv.Cells[11, 11].Text = list[0].hbsr.ToString();
                    sv.Cells[12, 11].Text = list[0].swsr.ToString();
                    sv.Cells[13, 11].Text = list[0].qtsr.ToString();
                    sv.Cells[14, 11].Text = list[0].kchj.ToString();
                    sv.Cells[17, 11].Text = list[0].qdtdje.ToString();
                    sv.Cells[18, 11].Text = list[0].jfpgjg.ToString();
                    sv.Cells[19, 11].Text = list[0].jfczcbj.ToString();
                    sv.Cells[20, 11].Text = list[0].cxdzkl.ToString();
                    sv.Cells[21, 11].Text = list[0].pgfy.ToString();
                    sv.Cells[22, 11].Text = list[0].gffpje.ToString();
                    sv.Cells[23, 11].Text = list[0].fpkcje.ToString();
                    sv.Cells[24, 11].Text = list[0].fcns.ToString();
                    sv.Cells[25, 11].Text = list[0].gfqs.ToString();
                    sv.Cells[26, 11].Text = list[0].sjsr.ToString();
                    sv.Cells[27, 11].Text = list[0].yys.ToString();
                    sv.Cells[28, 11].Text = list[0].cjs.ToString();
                    sv.Cells[29, 11].Text = list[0].yhs.ToString();
                    sv.Cells[30, 11].Text = list[0].jyffj.ToString();
                    sv.Cells[31, 11].Text = list[0].zze.ToString();
                    // jebl, sysl and sskcxs are multiplied by 100 for display, so 0.4 shows as
                    // "40".
                    sv.Cells[32, 11].Text = Convert.ToString(list[0].jebl * 100);
                    sv.Cells[33, 11].Text = Convert.ToString(list[0].sysl * 100);
                    sv.Cells[34, 11].Text = Convert.ToString(list[0].sskcxs * 100);
                    sv.Cells[35, 11].Text = list[0].ynse.ToString();
                    // jmxzdm goes in column 7 of the same row as its amount jmse in column 11.
                    sv.Cells[36, 7].Text = list[0].jmxzdm.ToString();
                    sv.Cells[36, 11].Text = list[0].jmse.ToString();
                    sv.Cells[37, 11].Text = list[0].yjse.ToString();
                    sv.Cells[38, 11].Text = list[0].ybse.ToString();
                }
            }
            else
            {
                // Defaults come from the company profile. Unlike the saved branch, the taxpayer ID
                // cell gets its label prefix added here as well.
                sv.Cells[2, 9].Text = DateTime.Now.ToString("yyyy年-MM月-dd日");
                sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 7].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 11].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 14].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[7, 2].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 7].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 11].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 14].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status is refreshed in both branches, after the cells and formula mode are set.
            FpSOperater.DisplayBBZT(fpSpread1, month);//远程申报--更新申报表状态
        }
        #endregion
        #endregion
    }
}
