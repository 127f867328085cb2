/*
 * Each loader fills one FarPoint SheetView for a key tax source enterprise form. It writes the
 * company name and ID from PublicInfo.Sys_Comp, then header labels computed from DateTime.Now. It
 * then looks up the saved header record with CreateOD_BB_BSY().GetModel(taxpayer ID, report code,
 * period). If a header exists, its SFGSJY flag sets tsbFormula and runs tsbFormula_CheckedChanged,
 * and the detail records selected by the header's BXH are copied into fixed cell positions. If
 * none exists, the formula button is forced on and, in every loader except the review result
 * sheet, LoadSQSJ is called. The loaders share the tsbFormula state and, through the add-line
 * helpers, the sheet's row layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    ///　类描述：重点税源企业数据表单
    /// </summary>
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {

        void Load_SB_OD_ZDSYQY_CWXXB(SheetView sv)
        {
            // The season string, not a month string, keys the lookup below, so this sheet is
            // matched to a quarter period rather than a month.
            string sssq = OD_SB_Date.SeasonString;
            sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // From month 2 on, the labels name this year and last year. In January they shift back
            // one year: columns 2 and 6 show last year, and columns 3 and 8 show the year before.
            if (DateTime.Now.Month >= Convert.ToInt32("02"))
            {
                sv.Cells[3, 2].Text = string.Format("{0}年(01- 月累计)", DateTime.Now.Year);
                sv.Cells[3, 3].Text = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);
                sv.Cells[3, 6].Text = string.Format("{0}年", DateTime.Now.Year);
                sv.Cells[3, 8].Text = string.Format("{0}年", DateTime.Now.Year - 1);
            }
            else
            {
                sv.Cells[3, 2].Text = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);
                sv.Cells[3, 3].Text = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 2);
                sv.Cells[3, 6].Text = string.Format("{0}年", DateTime.Now.Year - 1);
                sv.Cells[3, 8].Text = string.Format("{0}年", DateTime.Now.Year - 2);
            }
            string sql;
            OD_BB_BSY baseInfo;
            IList<OD_ZDSY_ZDSYQYCWXXB> modelList;
            // Looks up the saved header for this taxpayer, report code 804 and the season period.
            // A null result means nothing is stored for that period, and control goes to the else
            // branch.
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, sssq);
            if (baseInfo!=null)
            {
                // SFGSJY equal to 1 turns the formula button on, and any other value turns it off.
                // The handler is then invoked directly with null arguments so its logic runs for
                // the state just set, before any detail values are written.
                if (baseInfo.SFGSJY==1)
                {
                    
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The header's BXH is concatenated into the filter string passed to GetModelList,
                // which ties the detail records to this header.
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList(sql);
                
                // Record i goes to row i + 5, so the first record fills row 5. Columns 2, 3, 6, 7,
                // 8 and 9 take YLJ1, YLJ2, NC1, QM1, NC2 and QM2, and columns 4 and 5 are not
                // touched. An empty list leaves every row as it was.
                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = modelList[i].YLJ1.ToString();
                    sv.Cells[i + 5, 3].Text = modelList[i].YLJ2.ToString();
                    sv.Cells[i + 5, 6].Text = modelList[i].NC1.ToString();
                    sv.Cells[i + 5, 7].Text = modelList[i].QM1.ToString();
                    sv.Cells[i + 5, 8].Text = modelList[i].NC2.ToString();
                    sv.Cells[i + 5, 9].Text = modelList[i].QM2.ToString();
                }
            }
            else
            {
                // With no saved header, the formula button is forced on and LoadSQSJ is called in
                // place of copying stored records.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }

        void Load_SB_OD_ZDSYQY_JQDCWJB(SheetView sv)
        {
            // The month period string keys the lookup for report code 805, unlike the quarterly
            // financial sheets.
            string sssq = OD_SB_Date.MonthString;
            sv.Cells[1, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 1].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // Failures while writing the header text are logged through Log.Error and then
            // rethrown, so the caller still receives the exception.
            try
            {
                // The row 37 forecast headings change only in months 3, 6, 9, 11 and 12. For
                // example, in month 6 column 1 names this year's 7-9 month forecast. In months 11
                // and 12 the headings look ahead to next year's 1-3 months and full year, with the
                // current year as the actual. In any other month, including month 10, row 37 keeps
                // its existing text.
                if (DateTime.Now.Month==Convert.ToInt32("03"))
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年4-6月预测", DateTime.Now.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", DateTime.Now.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }
                if (DateTime.Now.Month == Convert.ToInt32("06"))
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年7-9月预测", DateTime.Now.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", DateTime.Now.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }
                if (DateTime.Now.Month == Convert.ToInt32("09"))
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年10-12月预测", DateTime.Now.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", DateTime.Now.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }
                if (DateTime.Now.Month > Convert.ToInt32("10"))
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年1-3月预测", DateTime.Now.Year + 1);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", DateTime.Now.Year + 1);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", DateTime.Now.Year);
                }
               
                // The row 60 note names two forecast years: through month 10 it cites last year
                // and this year, and after month 10 it cites this year and next year. Together the
                // two conditions cover every month.
                if (DateTime.Now.Month <= Convert.ToInt32("10"))
                {
                    sv.Cells[60, 0].Text = string.Format("说明：1.请于各选项后的□中打“√”;2.2、5、8月填报{0}年全年预测指标；\r\n                     * 11月填报{1}年全年预测指标。3.本表主要基于企业财务负责人判断按季填报。", DateTime.Now.Year - 1, DateTime.Now.Year);
                }
                else if (DateTime.Now.Month > Convert.ToInt32("10"))
                {
                    sv.Cells[60, 0].Text = string.Format("说明：1.请于各选项后的□中打“√”;2.2、5、8月填报{0}年全年预测指标；11月填报{1}年全年预测指标。3.本表主要基于企业财务负责人判断按季填报。", DateTime.Now.Year, DateTime.Now.Year + 1);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw ex;
            }
            string sql;
            OD_BB_BSY baseInfo;
            IList<OD_ZDSY_ZDSYQYJQDCWJB> modelList;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 805, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().GetModelList(sql);
                // The first 26 records go into fixed blocks that step over the sheet's section
                // rows. Records 0-2 go to rows 3-5, 3-5 to rows 8-10, 6-11 to rows 12-17, 12-13 to
                // rows 19-20, 14-15 to rows 22-23, 16-19 to rows 25-28, and 20-25 to rows 30-35.
                // Each of these writes only YYC, into column 1, as a raw Value.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i < 26)
                    {
                        if (i >= 0 && i < 3)
                        {
                            sv.Cells[i + 3, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 3 && i < 6)
                        {
                            sv.Cells[i + 5, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 6 && i < 12)
                        {
                            sv.Cells[i + 6, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 12 && i < 14)
                        {
                            sv.Cells[i + 7, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 14 && i < 16)
                        {
                            sv.Cells[i + 8, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 16 && i < 20)
                        {
                            sv.Cells[i + 9, 1].Value = modelList[i].YYC;
                        }
                        if (i >= 20 && i < 26)
                        {
                            sv.Cells[i + 10, 1].Value = modelList[i].YYC;
                        }
                    }
                    else
                    {
                        // From record 26 on, the row is i + 12, so record 26 lands in row 38 just
                        // below the row 37 headings. Four columns take YYC, SNTQ, QNYC and QNSJ as
                        // text.
                        sv.Cells[i + 12, 1].Text = modelList[i].YYC.ToString();
                        sv.Cells[i + 12, 2].Text = modelList[i].SNTQ.ToString(); 
                        sv.Cells[i + 12, 3].Text = modelList[i].QNYC.ToString();
                        sv.Cells[i + 12, 4].Text = modelList[i].QNSJ.ToString();
                    }
                }
            }
            else
            {
                // Same fallback as the financial sheet: the formula button is forced on and
                // LoadSQSJ is called.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }

        void Load_SB_OD_ZDSYQY_SBSHResult(SheetView sv)
        {
            // The review result sheet uses report code 806 with the month period.
            string sssq = OD_SB_Date.MonthString;
            sv.Cells[1, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string sql;
            OD_BB_BSY baseInfo;
            IList<OD_SB_ZDSY_SBSHResult> modelList;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 806, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList(sql);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // tsbAddLine_ZDSY_SHResult is called once per record, before that record's row
                    // i + 3 is written, so the number of records decides how many times it runs.
                    tsbAddLine_ZDSY_SHResult();
                    sv.Cells[i + 3, 0].Text = modelList[i].XH.ToString();
                    sv.Cells[i + 3, 1].Text = modelList[i].BBMC.ToString();
                    // A GZMS longer than 500 characters is cut to its first 499 characters. A
                    // value of exactly 500 characters is written whole.
                    if (modelList[i].GZMS.Length > 500)
                    {
                        sv.Cells[i + 3, 2].Text = modelList[i].GZMS.Substring(0, 499);
                    }
                    else
                    {
                        sv.Cells[i + 3, 2].Text = modelList[i].GZMS.ToString();
                    }
                    sv.Cells[i + 3, 3].Text = modelList[i].WTGSHSM.ToString();
                }
            }
            else
            {
                // Unlike the other loaders, a missing header here only forces the formula button
                // on and does not call LoadSQSJ. The sheet then holds just the company lines
                // written above.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        void Load_SB_OD_ZDSYQY_2019JBXXB(SheetView sv)
        {
            // The basic information sheet uses report code 815 with the month period.
            string sssq = OD_SB_Date.MonthString;
            try
            {
                // The title names the current calendar year, whatever period is selected.
                sv.Cells[0, 0].Text = string.Format("{0}年重点税源企业基本信息表", DateTime.Now.Year);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // This line writes to the active sheet of fpSpread1 rather than to sv, so it reaches
            // sv only while that sheet is the active one.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "统一社会信用代码：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[4, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The industry row looks up HYDM. When a match is found it shows the code and name
            // separated by a space; otherwise it shows the label with an empty value.
            OD_BB_DM_HYDMMX model = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            if (model!=null)
            {
                sv.Cells[5, 2].Text = string.Format("{0} {1}", model.DM, model.MC);
            }
            else
            {
                sv.Cells[5, 2].Text = string.Format("所属行业：{0}", string.Empty);
            }
            string sql;
            OD_BB_BSY baseInfo;
            List<OD_ZDSY_2019JBXXB> modelList;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 815, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_ZDSY_2019JBXXB().GetModelList(sql);
                // The loop starts at index 3, so the first three records are never copied, since
                // rows 3 to 5 were already filled with the code, name and industry above. Most
                // records go to row LC + 2, column 2.
                for (int i = 3; i < modelList.Count; i++)
                {
                    // Records 5, 19 and 27 show only the text before their first space, in fixed
                    // rows 8, 22 and 30; for example, "A B" shows "A". An empty value leaves the
                    // cell untouched.
                    if (i == 5)
                    {
                        if (modelList[i].JBXX.ToString() != "")
                        {
                            string[] result = modelList[i].JBXX.ToString().Split(' ');
                            sv.Cells[8, 2].Text = result[0];
                        }                            
                    }
                    else if (i == 19)
                    {
                        if (modelList[i].JBXX.ToString() != "")
                        {
                            string[] result = modelList[i].JBXX.ToString().Split(' ');
                            sv.Cells[22, 2].Text = result[0];
                        }
                            
                    }
                    else if (i == 22)
                    {
                        // Record 22 is written the same way as the default branch, at row LC + 2.
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].JBXX.ToString();
                    }
                    else if (i == 27)
                    {
                        if (modelList[i].JBXX.ToString() != "")
                        {
                            string[] result = modelList[i].JBXX.ToString().Split(' ');
                            sv.Cells[30, 2].Text = result[0];
                        }
                    }
                    else
                    {
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].JBXX.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }

        void Load_SB_OD_ZDSYQY_2019SSXXB(SheetView sv)
        {
            // The tax information sheet uses report code 816 with the month period.
            string sssq = OD_SB_Date.MonthString;
            try
            {
                // The title names the previous month. In month 1 it is month 12 of last year;
                // otherwise it is the current year and the month minus one, so month 5 gives month
                // 4.
                if (DateTime.Now.Month==Convert.ToInt32("01"))
                {
                    sv.Cells[0, 0].Text = string.Format("{0}年{1}月重点税源企业税收信息(月报)表", DateTime.Now.Year - 1, "12");
                }
                else
                {
                    sv.Cells[0, 0].Text = string.Format("{0}年{1}月重点税源企业税收信息(月报)表", DateTime.Now.Year, DateTime.Now.Month - 1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            sv.Cells[3, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 2].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The column headings in January name last year and the year before; in any later
            // month they name this year and last year.
            if (DateTime.Now.Month < Convert.ToInt32("02"))
            {
                sv.Cells[4, 3].Text = string.Format("{0}年", DateTime.Now.Year - 1);
                sv.Cells[4, 5].Text = string.Format("{0}年", DateTime.Now.Year - 2);
            }
            else
            {
                sv.Cells[4, 3].Text = string.Format("{0}年", DateTime.Now.Year);
                sv.Cells[4, 5].Text = string.Format("{0}年", DateTime.Now.Year - 1);
            }
            string sql;
            OD_BB_BSY baseInfo;
            List<OD_ZDSY_2019SSXXB> modelList;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 816, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_ZDSY_2019SSXXB().GetModelList(sql);
                // Record i goes to row i + 6, with BQ1, LJ1, BQ2 and LJ2 in columns 3 to 6.
                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[i + 6, 3].Text = modelList[i].BQ1.ToString();
                    sv.Cells[i + 6, 4].Text = modelList[i].LJ1.ToString();
                    sv.Cells[i + 6, 5].Text = modelList[i].BQ2.ToString();
                    sv.Cells[i + 6, 6].Text = modelList[i].LJ2.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }

        void Load_SB_OD_ZDSYQY_2019ZYCPYSSXXB(SheetView sv)
        {
            // The products and tax sheet uses report code 817 with the month period, and its title
            // follows the same previous-month rule as the tax information sheet.
            string sssq = OD_SB_Date.MonthString;
            try
            {
                if (DateTime.Now.Month==Convert.ToInt32("01"))
                {
                    sv.Cells[0, 0].Text = string.Format("{0}年{1}月重点税源企业主要产品与税收信息(月报)表", DateTime.Now.Year - 1, "12"); 
                }
                else
                {
                    sv.Cells[0, 0].Text = string.Format("{0}年{1}月重点税源企业主要产品与税收信息(月报)表", DateTime.Now.Year, DateTime.Now.Month - 1); 
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string sql;
            OD_BB_BSY baseInfo;
            IList<OD_ZDSY_2019ZYCPYSSXXB_BY> modelList_BY;
            IList<OD_ZDSY_2019ZYCPYSSXXB_LJ> modelList_LJ;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 817, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                // Two detail lists share the same BXH filter: one for the current-month section
                // starting at row 7, and one for the cumulative section below it.
                modelList_BY = BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_BY().GetModelList(sql);
                modelList_LJ = BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_LJ().GetModelList(sql);
                int count=sv.RowCount;
                int startRowLJ=Get2019ZycpyssxxbLJRowStartLJ();
                // The first current-month record uses the existing row 7. AddLine2019BY is called
                // before each later record, so n records call it n - 1 times and fill rows 7 to 6
                // + n.
                for (int i=0;i<modelList_BY.Count;i++)
                {
                    if (i>0)
                    {
                        AddLine2019BY();
                    }
                    sv.Cells[i + 7, 0].Text = modelList_BY[i].CPMCDM.ToString();
                    sv.Cells[i + 7, 1].Text = modelList_BY[i].JLDW;
                    sv.Cells[i + 7, 2].Text = modelList_BY[i].QCCPKCLBN.ToString();
                    sv.Cells[i + 7, 3].Text = modelList_BY[i].QCCPKCLSN.ToString();
                    sv.Cells[i + 7, 4].Text = modelList_BY[i].BQCPCLBN.ToString();
                    sv.Cells[i + 7, 5].Text = modelList_BY[i].BQCPCLSN.ToString();
                    sv.Cells[i + 7, 6].Text = modelList_BY[i].BQCPXLBN.ToString();
                    sv.Cells[i + 7, 7].Text = modelList_BY[i].BQCPXLSN.ToString();
                    sv.Cells[i + 7, 8].Text = modelList_BY[i].CPXSJGBN.ToString();
                    sv.Cells[i + 7, 9].Text = modelList_BY[i].CPXSJGSN.ToString();
                    sv.Cells[i + 7, 10].Text = modelList_BY[i].XSSRBN.ToString();
                    sv.Cells[i + 7, 11].Text = modelList_BY[i].XSSRSN.ToString();
                    sv.Cells[i + 7, 12].Text = modelList_BY[i].CKXSSRBN.ToString();
                    sv.Cells[i + 7, 13].Text = modelList_BY[i].CKXSSRSN.ToString();
                    sv.Cells[i + 7, 14].Text = modelList_BY[i].MSXSSRBN.ToString();
                    sv.Cells[i + 7, 15].Text = modelList_BY[i].MSXSSRSN.ToString();
                    sv.Cells[i + 7, 16].Text = modelList_BY[i].YNSSSRBN.ToString();
                    sv.Cells[i + 7, 17].Text = modelList_BY[i].YNSSSRSN.ToString();
                    sv.Cells[i + 7, 18].Text = modelList_BY[i].QMCPKCLBN.ToString();
                    sv.Cells[i + 7, 19].Text = modelList_BY[i].QMCPKCLSN.ToString();
                }
                for (int i = 0; i < modelList_LJ.Count; i++)
                {
                    if (i>0)
                    {
                        AddLine2019LJ();
                    }
                    // The cumulative start row is re-read on every pass, after any AddLine2019LJ
                    // call. Record i is therefore written at row i + start + 4, based on the
                    // sheet's current layout rather than the value read before the loop.
                    startRowLJ = Get2019ZycpyssxxbLJRowStartLJ();
                    sv.Cells[i + startRowLJ + 4, 0].Text = modelList_LJ[i].CPMCDM.ToString();
                    sv.Cells[i + startRowLJ + 4, 1].Text = modelList_LJ[i].JLDW;
                    sv.Cells[i + startRowLJ + 4, 2].Text = modelList_LJ[i].QCCPKCLBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 3].Text = modelList_LJ[i].QCCPKCLSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 4].Text = modelList_LJ[i].BQCPCLBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 5].Text = modelList_LJ[i].BQCPCLSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 6].Text = modelList_LJ[i].BQCPXLBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 7].Text = modelList_LJ[i].BQCPXLSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 8].Text = modelList_LJ[i].CPXSJGBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 9].Text = modelList_LJ[i].CPXSJGSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 10].Text = modelList_LJ[i].XSSRBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 11].Text = modelList_LJ[i].XSSRSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 12].Text = modelList_LJ[i].CKXSSRBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 13].Text = modelList_LJ[i].CKXSSRSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 14].Text = modelList_LJ[i].MSXSSRBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 15].Text = modelList_LJ[i].MSXSSRSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 16].Text = modelList_LJ[i].YNSSSRBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 17].Text = modelList_LJ[i].YNSSSRSN.ToString();
                    sv.Cells[i + startRowLJ + 4, 18].Text = modelList_LJ[i].QMCPKCLBN.ToString();
                    sv.Cells[i + startRowLJ + 4, 19].Text = modelList_LJ[i].QMCPKCLSN.ToString();
                }
                // AddLineFormula runs once, after both sections are written, and only when a saved
                // header exists.
                AddLineFormula();
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }

        void Load_SB_OD_ZDSYQY_2019CWXXB(SheetView sv)
        {
            // The quarterly financial sheet uses report code 818 with the season period, and
            // copies values into the same layout as the 804 sheet.
            string sssq = OD_SB_Date.SeasonString;
            sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            
            // In January the title names quarter 4 of last year. The cumulative labels read 10-12
            // months, and both period-end labels read month 12.
            if (DateTime.Now.Month<Convert.ToInt32("02"))
            {
                sv.Cells[0, 0].Text = string.Format("{0}年4季度重点税源企业财务信息（季报）表", DateTime.Now.Year - 1);
                sv.Cells[3, 2].Text = string.Format("{0}年(10-12月累计)", DateTime.Now.Year - 1);
                sv.Cells[3, 3].Text = string.Format("{0}年(10-12月累计)", DateTime.Now.Year - 2);
                sv.Cells[3, 6].Text = string.Format("{0}年", DateTime.Now.Year - 1);
                sv.Cells[3, 8].Text = string.Format("{0}年", DateTime.Now.Year - 2);
                sv.Cells[4, 7].Text = string.Format("12月期末");
                sv.Cells[4, 9].Text = string.Format("12月期末");
            }
            else
            {
                // Otherwise the quarter number comes from GetSeasonNowSeason, and the cumulative
                // range covers the three months before the current one. For example, in month 4
                // the labels read 1-3 months and month 3 period end.
                int nowSeason = GetSeasonNowSeason();
                sv.Cells[0, 0].Text = string.Format("{0}年{1}季度重点税源企业财务信息（季报）表", DateTime.Now.Year, nowSeason);
                sv.Cells[3, 2].Text = string.Format("{0}年({1}-{2}月累计)", DateTime.Now.Year, DateTime.Now.Month - 3, DateTime.Now.Month - 1);
                sv.Cells[3, 3].Text = string.Format("{0}年({1}-{2}月累计)", DateTime.Now.Year - 1, DateTime.Now.Month - 3, DateTime.Now.Month - 1);
                sv.Cells[3, 6].Text = string.Format("{0}年", DateTime.Now.Year);
                sv.Cells[3, 8].Text = string.Format("{0}年", DateTime.Now.Year - 1);
                sv.Cells[4, 7].Text = string.Format("{0}月期末", DateTime.Now.Month - 1);
                sv.Cells[4, 9].Text = string.Format("{0}月期末", DateTime.Now.Month - 1);
            }
            string sql;
            OD_BB_BSY baseInfo;
            IList<OD_ZDSY_2019CWXXB> modelList;
            baseInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 818, sssq);
            if (baseInfo != null)
            {
                if (baseInfo.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                sql = "BXH=" + baseInfo.BXH;
                modelList = BLLInstance.CreateOD_ZDSY_2019CWXXB().GetModelList(sql);
                // Record i goes to row i + 5, with YLJ1, YLJ2, NC1, QM1, NC2 and QM2 in columns 2,
                // 3, 6, 7, 8 and 9, as on the 804 sheet.
                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = modelList[i].YLJ1.ToString();
                    sv.Cells[i + 5, 3].Text = modelList[i].YLJ2.ToString();
                    sv.Cells[i + 5, 6].Text = modelList[i].NC1.ToString();
                    sv.Cells[i + 5, 7].Text = modelList[i].QM1.ToString();
                    sv.Cells[i + 5, 8].Text = modelList[i].NC2.ToString();
                    sv.Cells[i + 5, 9].Text = modelList[i].QM2.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //调用申请计算
                this.LoadSQSJ();
            }
        }
    }
}
