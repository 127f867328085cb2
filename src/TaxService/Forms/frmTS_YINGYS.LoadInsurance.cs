/*
 * Loads a saved business tax detail schedule for the current declaration month into the FarPoint
 * sheet. There is one loader for each of the form numbers 20302006, 20302007, 20302012 and
 * 20303001. Each loader first fills the header cells from the company info and today's date. It
 * then looks up the filing record for the company, form number and period. If one exists, the
 * loader sets the formula toggle from it, copies the detail rows into the sheet (adding rows when
 * the records exceed the template), overwrites the header and footer from the main record where
 * that form has one, and recomputes totals. Every path ends by calling DisplayBBZT, which sets the
 * editability for the period.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 营业税各业务品目明细表_20302006、20302007、20302012、20303001
    /// </summary>
    public partial class frmTS_YINGYS : Form, IFormState, Pelbevio.eTax.TaxService.ClassLib.ITS_SB_DeclareState
    {
        #region 营业税各业务品目明细表_20302006
        /// <summary>
        /// Fills the 20302006 sheet (seven columns: item, currency, rate, income, RMB income,
        /// exempt income, RMB exempt income). Detail records map to sheet row index + 4.
        /// </summary>
        private void LoadBusinessTax20302006(FarPoint.Win.Spread.SheetView sv) //装入视图
        {
            //扫描检查
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //"0"--扫描识别  "1"--与金税接口

            //设置当前所属期的起止日期
            string strDecPeriod = TS_SB_Date.MonthString;
            string strDecSpanPeriod = TS_SB_Date.MonthSpanString;

            //初始化combox的值
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");  //减免性质代码
            
            // These are defaults for an unsaved form. If a main record is found further down, they
            // are overwritten with the stored name and fill date.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            
            // Keyed by the company's G3_djxh, the form number and the MonthString period. Null
            // means nothing has been saved for this form in this period, which sends control to
            // the else branch.
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY modelBbbsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302006, strDecPeriod);
            if (modelBbbsy != null)
            {
                // An SFGSJY value of 1 turns the formula toggle on, and any other value turns it
                // off. The handler is invoked directly so the sheet reflects the toggle state
                // before any data is written.
                if (modelBbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The detail rows are fetched by the filing record's BXH, with the filter built by
                // string concatenation.
                IList<Pelbevio.eTax.TaxService.Model.TS_YYS_20302006> modelLst1 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YYS_20302006().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst1.Count > 0)//有数据的装入
                {
                    // The upper bound Count - 2 means the final record in the list is never copied
                    // to the sheet. For example, with 30 records, i1 runs from 0 to 28.
                    for (int i1 = 0; i1 <= modelLst1.Count - 2; i1++)
                    {
                        // Indexes 0, 14 and 22 are skipped, so sheet rows 4, 18 and 26 keep their
                        // template content.
                        if (i1 != 0 && i1 != 14 && i1 != 22)
                        {
                            // From index 29 on, a row is added before writing, so each extra
                            // record gets its own line. For example, 32 records give i1 = 29 and
                            // 30, which means two AddLine calls.
                            if (i1 > 28)
                            { AddLine_20302006(); }
                            sv.Cells[i1 + 4, 0].Text = modelLst1[i1].xm.ToString();
                            sv.Cells[i1 + 4, 1].Text = modelLst1[i1].hbmc.ToString();
                            sv.Cells[i1 + 4, 2].Text = modelLst1[i1].zhl.ToString();
                            sv.Cells[i1 + 4, 3].Text = modelLst1[i1].yssr.ToString();
                            sv.Cells[i1 + 4, 4].Text = modelLst1[i1].rmbyssr.ToString();
                            sv.Cells[i1 + 4, 5].Text = modelLst1[i1].mssr.ToString();
                            sv.Cells[i1 + 4, 6].Text = modelLst1[i1].rmbmssr.ToString();
                        }
                    }
                }
                //显示主表的附属信息
                IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> modelLst = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBbbsy.BXH);
                // Only the first main record is used; any further ones are ignored.
                if (modelLst.Count > 0)
                {
                    sv.Cells[1, 1].Text = modelLst[0].nsrmc;
                    // tbrq is read as year (chars 0–3), month (4–5) and day (6–7), so it must hold
                    // at least eight characters or Substring throws.
                    sv.Cells[2, 0].Text = "填表日期：" + modelLst[0].tbrq.Substring(0, 4) + "年" + modelLst[0].tbrq.Substring(4, 2) + "月" + modelLst[0].tbrq.Substring(6, 2) + "日";
                    // The signature names go in the sheet's last row. RowCount is read after the
                    // detail loop, so it reflects any rows AddLine added.
                    sv.Cells[sv.RowCount - 1, 1].Text = modelLst[0].bsry;
                    sv.Cells[sv.RowCount - 1, 4].Text = modelLst[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 6].Text = modelLst[0].fddbr;
                }
                // Totals are recomputed from the cells just loaded.
                AccumulateTotalsSheet20302006();
            }
            else
            {
                // With no saved record, formulas are switched on and the template rows stay as
                // they are.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            
            #region 根据申报表状态设置列editable状态
            //保存/下一户按钮
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strDecPeriod);
            #endregion
        }
        #endregion

        #region 营业税各业务品目明细表_20302007
        /// <summary>
        /// Fills the 20302007 sheet. It follows the same flow as 20302006 but has ten columns,
        /// adding opening and closing balances and a rate (columns 3–5) before the income columns.
        /// </summary>
        private void LoadBusinessTax20302007(FarPoint.Win.Spread.SheetView sv) //装入视图
        {
            //扫描检查
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //"0"--扫描识别  "1"--与金税接口

            //设置当前所属期的起止日期
            string strDecPeriod = TS_SB_Date.MonthString;
            string strDecSpanPeriod = TS_SB_Date.MonthSpanString;

            //初始化combox的值
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");  //减免性质代码

            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");

            // The same lookup as the other loaders, with form number 20302007. Null skips all
            // loading.
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY modelBbbsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302007, strDecPeriod);
            if (modelBbbsy != null)
            {
                if (modelBbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<Pelbevio.eTax.TaxService.Model.TS_YYS_20302007> modelLst1 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YYS_20302007().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst1.Count > 0)//有数据的装入
                {
                    // As in the other loaders, the last record in the list is excluded by the
                    // Count - 2 bound.
                    for (int i1 = 0; i1 <= modelLst1.Count - 2; i1++)
                    {
                        // For this form the skipped indexes are 0, 13 and 21 (sheet rows 4, 17 and
                        // 25).
                        if (i1 != 0 && i1 != 13 && i1 != 21)
                        {
                            // Extra rows start one index earlier than 20302006, from index 28.
                            if (i1 > 27)
                            { AddLine_20302007(); }
                            sv.Cells[i1 + 4, 0].Text = modelLst1[i1].xm.ToString();
                            sv.Cells[i1 + 4, 1].Text = modelLst1[i1].hbmc.ToString();
                            sv.Cells[i1 + 4, 2].Text = modelLst1[i1].zhl.ToString();
                            sv.Cells[i1 + 4, 3].Text = modelLst1[i1].qccjye.ToString();
                            sv.Cells[i1 + 4, 4].Text = modelLst1[i1].qmcjye.ToString();
                            sv.Cells[i1 + 4, 5].Text = modelLst1[i1].yll.ToString();
                            sv.Cells[i1 + 4, 6].Text = modelLst1[i1].yssr.ToString();
                            sv.Cells[i1 + 4, 7].Text = modelLst1[i1].rmbyssr.ToString();
                            sv.Cells[i1 + 4, 8].Text = modelLst1[i1].mssr.ToString();
                            sv.Cells[i1 + 4, 9].Text = modelLst1[i1].rmbmssr.ToString();
                        }
                    }
                }
                //显示主表的附属信息
                IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> modelLst = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst.Count > 0)
                {
                    sv.Cells[1, 1].Text = modelLst[0].nsrmc;
                    sv.Cells[2, 0].Text = "填表日期：" + modelLst[0].tbrq.Substring(0, 4) + "年" + modelLst[0].tbrq.Substring(4, 2) + "月" + modelLst[0].tbrq.Substring(6, 2) + "日";
                    // Signatures sit in the last row at columns 1, 6 and 9, spread across the
                    // wider ten-column layout.
                    sv.Cells[sv.RowCount - 1, 1].Text = modelLst[0].bsry;
                    sv.Cells[sv.RowCount - 1, 6].Text = modelLst[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 9].Text = modelLst[0].fddbr;
                }
                // Totals are recomputed only when a saved record was found.
                AccumulateTotalsSheet20302007();
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            } 
            #region 根据申报表状态设置列editable状态
            //保存/下一户按钮
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strDecPeriod);
            #endregion
        }
        #endregion

        #region 营业税各业务品目明细表_20302012
        /// <summary>
        /// Fills the 20302012 sheet. The header is one row deeper than in the first two forms
        /// because the taxpayer identifier takes row 1 and the name moves to row 2, so the detail
        /// rows start at sheet row index + 5.
        /// </summary>
        private void LoadBusinessTax20302012(FarPoint.Win.Spread.SheetView sv) //装入视图
        {
            //扫描检查
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //"0"--扫描识别  "1"--与金税接口

            //设置当前所属期的起止日期
            string strDecPeriod = TS_SB_Date.MonthString;
            string strDecSpanPeriod = TS_SB_Date.MonthSpanString;

            //初始化combox的值
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");  //减免性质代码

            // The name and identifier defaults are overwritten at rows 2 and 1 if a main record is
            // found.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");

            Pelbevio.eTax.TaxService.Model.TS_BB_BSY modelBbbsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302012, strDecPeriod);
            if (modelBbbsy != null)
            {
                if (modelBbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<Pelbevio.eTax.TaxService.Model.TS_YYS_20302012> modelLst1 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YYS_20302012().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst1.Count > 0)//有数据的装入
                {
                    // No indexes are skipped here, and the last record is still excluded by the
                    // Count - 2 bound.
                    for (int i1 = 0; i1 <= modelLst1.Count - 2; i1++)
                    {
                        // The template holds ten detail rows. From index 10 on, AddLine runs
                        // before each write; for example, 13 records give i1 = 10 and 11, which
                        // means two added rows.
                        if (i1 > 9)
                        { AddLine_20302012(); }
                        sv.Cells[i1 + 5, 0].Text = modelLst1[i1].dm.ToString();
                        sv.Cells[i1 + 5, 1].Text = modelLst1[i1].hbmc.ToString();
                        sv.Cells[i1 + 5, 2].Text = modelLst1[i1].zhl.ToString();
                        sv.Cells[i1 + 5, 3].Text = modelLst1[i1].zmcj.ToString();
                        sv.Cells[i1 + 5, 4].Text = modelLst1[i1].zmrj.ToString();
                        sv.Cells[i1 + 5, 5].Text = modelLst1[i1].jc.ToString();
                        sv.Cells[i1 + 5, 6].Text = modelLst1[i1].zrmbjc.ToString();
                    }
                }
                //显示主表的附属信息
                IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> modelLst = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst.Count > 0)
                {
                    sv.Cells[2, 1].Text = modelLst[0].nsrmc;
                    sv.Cells[1, 1].Text = modelLst[0].nsrsbh;
                    sv.Cells[3, 0].Text = "填表日期：" + modelLst[0].tbrq.Substring(0, 4) + "年" + modelLst[0].tbrq.Substring(4, 2) + "月" + modelLst[0].tbrq.Substring(6, 2) + "日";
                    // Two extra main-record values go in the second-to-last row at columns 7 and
                    // 8. Convert.ToString turns a null into an empty string instead of throwing.
                    sv.Cells[sv.RowCount - 2, 7].Text = Convert.ToString(modelLst[0].qccjlx);
                    sv.Cells[sv.RowCount - 2, 8].Text = Convert.ToString(modelLst[0].yslxzj);
                    // The last row holds the signatures at columns 1, 4 and 7.
                    sv.Cells[sv.RowCount - 1, 1].Text = modelLst[0].bsry;
                    sv.Cells[sv.RowCount - 1, 4].Text = modelLst[0].cwfzr;
                    sv.Cells[sv.RowCount - 1, 7].Text = modelLst[0].fddbr;
                }
                AccumulateTotalsSheet20302012();
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            } 

            #region 根据申报表状态设置列editable状态
            //保存/下一户按钮
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strDecPeriod);
            #endregion
        }
        #endregion

        #region 营业税各业务品目明细表_20303001
        /// <summary>
        /// Fills the 20303001 sheet. Detail rows start at sheet row index + 6 and column 1, and the
        /// period span string is shown in the header. There is no main-record footer step for this
        /// form.
        /// </summary>
        private void LoadBusinessTax20303001(FarPoint.Win.Spread.SheetView sv) //装入视图
        {
            //扫描检查
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //"0"--扫描识别  "1"--与金税接口

            //设置当前所属期的起止日期
            string strDecPeriod = TS_SB_Date.MonthString;
            string strDecSpanPeriod = TS_SB_Date.MonthSpanString;

            //初始化combox的值
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.SetComLstName(fpSpread1.Sheets[0], 6, 0, "zz_jmmxb_js");  //减免性质代码

            // Only this loader writes strDecSpanPeriod, placing it at row 3, column 0. The fill
            // date goes to column 3 of the same row.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = strDecSpanPeriod;
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

            Pelbevio.eTax.TaxService.Model.TS_BB_BSY modelBbbsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20303001, strDecPeriod);
            if (modelBbbsy != null)
            {
                if (modelBbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<Pelbevio.eTax.TaxService.Model.TS_YYS_20303001> modelLst1 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YYS_20303001().GetModelList("BXH=" + modelBbbsy.BXH);
                if (modelLst1.Count > 0)//有数据的装入
                {
                    // The Count - 2 bound again leaves out the last record.
                    for (int i1 = 0; i1 <= modelLst1.Count - 2; i1++)
                    {
                        // When Count is 2, only index 0 is copied and no row is added. Otherwise a
                        // row is added for every index except 1. For example, 4 records give i1 =
                        // 0, 1 and 2, so AddLine runs at 0 and 2.
                        if (i1 != 1 && modelLst1.Count != 2)
                        { AddLine_20303001(); }
                        sv.Cells[i1 + 6, 1].Text = modelLst1[i1].zspm.ToString();
                        sv.Cells[i1 + 6, 2].Text = modelLst1[i1].jmxzdm.ToString();
                        sv.Cells[i1 + 6, 3].Text = modelLst1[i1].jmxzmc.ToString();
                        sv.Cells[i1 + 6, 4].Text = modelLst1[i1].jmssr.ToString();
                        // The stored rate is multiplied by 100 for display as a percentage, so
                        // 0.05 shows as 5.
                        sv.Cells[i1 + 6, 5].Text = Convert.ToString(modelLst1[i1].sl*100);
                        sv.Cells[i1 + 6, 6].Text = modelLst1[i1].jmse.ToString();
                        sv.Cells[i1 + 6, 7].Text = modelLst1[i1].bz.ToString();
                    }
                }
                // Totals and row sequence numbers are recomputed after loading.
                AccumulateRowsWithSequence20303001();
            }
            else
            {
                // With no saved record, formulas are switched on and the template is left
                // unfilled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            } 

            #region 根据申报表状态设置列editable状态
            //保存/下一户按钮
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strDecPeriod);
            #endregion
        }
        #endregion
    }
}
