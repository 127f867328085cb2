/*
 * Fills FarPoint sheets for several report forms. Each loader first writes the company name and
 * code from PublicInfo.Sys_Comp into header cells. It then looks up a saved header record through
 * CreateOD_BB_BSY().GetModel, using the taxpayer code, a numeric report id and a period string. If
 * a record is found, its SFGSJY flag sets the tsbFormula toggle, and the detail rows matching its
 * BXH are written into fixed cell positions. If none is found, the toggle is switched on. The
 * sheet must already hold its template layout, and some loaders add rows before writing so that
 * the target rows exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 表样式及内容
        #region 《季度重点税源企业出口收入（减免税）申报表》
        /// <summary>
        /// Fills two detail sections. The BY rows start at sheet row 7, and the LJ rows start four
        /// rows below the position returned by GetZycpyssxxbLJRowStartLJ. Both lists come from the
        /// same saved record, which is looked up with report id 803 and the period from GetShuiQi.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_ZYCPYSSXXB(FarPoint.Win.Spread.SheetView sv)
        {
           // The period string is the third key of the saved-record lookup, so a different period
           // finds a different record or none.
           string shuiqi=  GetShuiQi();
           sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
           sv.Cells[2, 6].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //加载已保存的数据
           OD_BB_BSY bystr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 803, shuiqi);
            // Null means nothing was saved for this company, report id and period. In that case
            // only the header cells are filled and formula checking is turned on.
            if (bystr != null)
            {
                // SFGSJY equal to 1 turns the toggle on, and any other value turns it off. The
                // handler is then called directly with null sender and arguments, so its effect is
                // applied whether or not Checked actually changed.
                if (bystr.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Both detail lists are filtered by the same BXH, for example "BXH=15", so every
                // row written belongs to this one saved record.
                IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> modelBY = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().GetModelList("BXH=" + bystr.BXH);
                IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> modelLJ = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().GetModelList("BXH=" + bystr.BXH);
                int oldCount = sv.RowCount;
                int rowStart = GetZycpyssxxbLJRowStartLJ();
                for (int i = 0; i < modelBY.Count; i++)
                {
                    // The first item goes into the row the template already has. Each later item
                    // first adds a row through AddLineBY, so item i lands on row i + 7. Three
                    // items cause two AddLineBY calls and fill rows 7, 8 and 9.
                    if (i > 0)
                    {
                        AddLineBY();
                    }
                    // An empty value leaves column 0 as the template had it. Otherwise only the
                    // text before the first '|' is shown: "A|B" shows "A", and a value with no '|'
                    // is shown whole.
                    if (modelBY[i].CPMCDM.ToString() != "")
                    {
                        string[] cpmcdm = modelBY[i].CPMCDM.ToString().Split('|');
                        sv.Cells[i + 7, 0].Text = cpmcdm[0];
                    }
                    // Column 1 gets JLDW. After it, each measure fills two adjacent columns, with
                    // the BN field in the even column and the SN field in the odd one, from
                    // columns 2/3 up to 18/19.
                    sv.Cells[i + 7, 1].Text = modelBY[i].JLDW;
               
                        sv.Cells[i + 7, 2].Text = modelBY[i].QCCPKCLBN.ToString();
                        sv.Cells[i + 7, 3].Text = modelBY[i].QCCPKCLSN.ToString();
                  
                        sv.Cells[i + 7, 4].Text = modelBY[i].BQCPCLBN.ToString();
                        sv.Cells[i + 7, 5].Text = modelBY[i].BQCPCLSN.ToString();
                    
                        sv.Cells[i + 7, 6].Text = modelBY[i].BQCPXLBN.ToString();
                        sv.Cells[i + 7, 7].Text = modelBY[i].BQCPXLSN.ToString();
                  
                        sv.Cells[i + 7, 8].Text = modelBY[i].CPXSJGBN.ToString();
                        sv.Cells[i + 7, 9].Text = modelBY[i].CPXSJGSN.ToString();
                    
                        sv.Cells[i + 7, 10].Text = modelBY[i].XSSRBN.ToString();
                        sv.Cells[i + 7, 11].Text = modelBY[i].XSSRSN.ToString();
               
                        sv.Cells[i + 7, 12].Text = modelBY[i].CKXSSRBN.ToString();
                        sv.Cells[i + 7, 13].Text = modelBY[i].CKXSSRSN.ToString();
                  
                        sv.Cells[i + 7, 14].Text = modelBY[i].MSXSSRBN.ToString();
                        sv.Cells[i + 7, 15].Text = modelBY[i].MSXSSRSN.ToString();
                
                        sv.Cells[i + 7, 16].Text = modelBY[i].YNSSSRBN.ToString();
                        sv.Cells[i + 7, 17].Text = modelBY[i].YNSSSRSN.ToString();

                        sv.Cells[i + 7, 18].Text = modelBY[i].QMCPKCLBN.ToString();
                        sv.Cells[i + 7, 19].Text = modelBY[i].QMCPKCLSN.ToString();
             
                }
                // Uses the same row-adding pattern as the BY loop, but through AddLineLJ, so the
                // first LJ item reuses the existing template row.
                for (int i = 0; i < modelLJ.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineLJ();
                    }
                    // The start row is read again on every pass, after any AddLineLJ call, so rows
                    // added earlier in the sheet are taken into account. If it returns 20, item 0
                    // goes to row 24 and item 1 to row 25.
                    rowStart = GetZycpyssxxbLJRowStartLJ();
                    // Uses the same '|' split rule as the BY section, and an empty value leaves
                    // column 0 untouched.
                    if (modelLJ[i].CPMCDM.ToString() != "")
                    {
                        string[] cpmcdm = modelLJ[i].CPMCDM.ToString().Split('|');
                        sv.Cells[i + rowStart + 4, 0].Text = cpmcdm[0];
                    }
                    sv.Cells[i + rowStart + 4, 1].Text = modelLJ[i].JLDW;
               
                        sv.Cells[i + rowStart + 4, 2].Text = modelLJ[i].QCCPKCLBN.ToString();
                        sv.Cells[i + rowStart + 4, 3].Text = modelLJ[i].QCCPKCLSN.ToString();
                  
                        sv.Cells[i + rowStart + 4, 4].Text = modelLJ[i].BQCPCLBN.ToString();
                        sv.Cells[i + rowStart + 4, 5].Text = modelLJ[i].BQCPCLSN.ToString();
                    
                        sv.Cells[i + rowStart + 4, 6].Text = modelLJ[i].BQCPXLBN.ToString();
                        sv.Cells[i + rowStart + 4, 7].Text = modelLJ[i].BQCPXLSN.ToString();
                    
                        sv.Cells[i + rowStart + 4, 8].Text = modelLJ[i].CPXSJGBN.ToString();
                        sv.Cells[i + rowStart + 4, 9].Text = modelLJ[i].CPXSJGSN.ToString();
                    
                        sv.Cells[i + rowStart + 4, 10].Text = modelLJ[i].XSSRBN.ToString();
                        sv.Cells[i + rowStart + 4, 11].Text = modelLJ[i].XSSRSN.ToString();
               
                        sv.Cells[i + rowStart + 4, 12].Text = modelLJ[i].CKXSSRBN.ToString();
                        sv.Cells[i + rowStart + 4, 13].Text = modelLJ[i].CKXSSRSN.ToString();
                
                        sv.Cells[i + rowStart + 4, 14].Text = modelLJ[i].MSXSSRBN.ToString();
                        sv.Cells[i + rowStart + 4, 15].Text = modelLJ[i].MSXSSRSN.ToString();
                   
                        sv.Cells[i + rowStart + 4, 16].Text = modelLJ[i].YNSSSRBN.ToString();
                        sv.Cells[i + rowStart + 4, 17].Text = modelLJ[i].YNSSSRSN.ToString();

                        sv.Cells[i + rowStart + 4, 18].Text = modelLJ[i].QMCPKCLBN.ToString();
                        sv.Cells[i + rowStart + 4, 19].Text = modelLJ[i].QMCPKCLSN.ToString();
            
                }
                // Runs once, after both sections are filled, and only when a saved record exists.
                AddLineFormula();
            }
            else
            {
                // With nothing saved, formula checking defaults to on, and the handler is called
                // so that its effect is applied.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 重点税源企业财务信息（季报）表

        /// <summary>
        /// Fills the financial-information sheet. Unlike the other loaders, it takes its period
        /// from OD_SB_Date.SeasonString rather than GetShuiQi, and it looks up the saved record
        /// with report id 804.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_CWXXB(FarPoint.Win.Spread.SheetView sv)
        {
            // A unit notice is shown every time this sheet loads, before any cells are filled.
            MessageEx.ShowInfoMsg("请注意：2017年 季度重点税源企业财务信息（季报）表单位为万元");
            string shuiqi = OD_SB_Date.SeasonString;
            sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The year labels in row 3 follow the picker. From February on, they show the picker's
            // year and the year before. In January, both shift back one year. A picker date in
            // April 2018 gives 2018 and 2017, while one in January 2018 gives 2017 and 2016.
            if (dateTimePicker1.Value.Month >1)
            {
                sv.Cells[3, 2].Text = string.Format("{0}年(01- 月累计)", dateTimePicker1.Value.Year);
                sv.Cells[3, 3].Text = string.Format("{0}年(01- 月累计)", dateTimePicker1.Value.Year - 1);
                sv.Cells[3, 6].Text = string.Format("{0}年", dateTimePicker1.Value.Year);
                sv.Cells[3, 8].Text = string.Format("{0}年", dateTimePicker1.Value.Year-1);
            }
            else
            {
                sv.Cells[3, 2].Text = string.Format("{0}年(01- 月累计)", dateTimePicker1.Value.Year-1);
                sv.Cells[3, 3].Text = string.Format("{0}年(01- 月累计)", dateTimePicker1.Value.Year - 2);
                sv.Cells[3, 6].Text = string.Format("{0}年", dateTimePicker1.Value.Year-1);
                sv.Cells[3, 8].Text = string.Format("{0}年", dateTimePicker1.Value.Year - 2);
            }

            //加载已保存的数据
            OD_BB_BSY bystr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, shuiqi);
            if (bystr != null)
            {
                // Uses the same toggle rule as the other loaders: 1 means on, anything else means
                // off, and the handler is called directly afterwards.
                if (bystr.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZDSY_ZDSYQYCWXXB> model = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bystr.BXH);
                // Item i fills row i + 5. Its six fields go to columns 2, 3, 6, 7, 8 and 9, and
                // columns 4 and 5 are not written. Rows are never added, so the template must
                // already have a row for every saved item.
                for (int i = 0; i < model.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = model[i].YLJ1.ToString();
                    sv.Cells[i + 5, 3].Text = model[i].YLJ2.ToString();
                    sv.Cells[i + 5, 6].Text = model[i].NC1.ToString();
                    sv.Cells[i + 5, 7].Text = model[i].QM1.ToString();
                    sv.Cells[i + 5, 8].Text = model[i].NC2.ToString();
                    sv.Cells[i + 5, 9].Text = model[i].QM2.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion
        #region 季度重点税源企业纳税申报及入库情况表

        /// <summary>
        /// Fills the tax declaration and storage sheet. It uses the GetShuiQi period and report id
        /// 805. The forecast labels in row 37 depend on the quarter-end month in the picker.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_JQDCWJB(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            sv.Cells[1, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 1].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            try
            {
                // Only months 3, 6, 9 and 12 change the row 37 labels, and any other month leaves
                // the template text as it is. For month 12 the forecast labels move to the next
                // year while the actual label keeps the picker's year. December 2019 gives
                // "2020年1-3月预测", "2020年全年预测" and "2019年全年实际".
                if (dateTimePicker1.Value.Month == 3)
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年4-6月预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", dateTimePicker1.Value.Year);
                }
                else if (dateTimePicker1.Value.Month == 6)
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年7-9月预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", dateTimePicker1.Value.Year);
                }
                else if (dateTimePicker1.Value.Month == 9)
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年10-12月预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", dateTimePicker1.Value.Year);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", dateTimePicker1.Value.Year);
                }
                else if (dateTimePicker1.Value.Month == 12)
                {
                    sv.Cells[37, 1].Text = string.Format("{0}年1-3月预测", dateTimePicker1.Value.Year + 1);
                    sv.Cells[37, 3].Text = string.Format("{0}年全年预测", dateTimePicker1.Value.Year + 1);
                    sv.Cells[37, 4].Text = string.Format("{0}年全年实际", dateTimePicker1.Value.Year);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //加载已保存的数据
            OD_BB_BSY bystr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 805, shuiqi);
            if (bystr != null)
            {
                // Sets formula checking from SFGSJY in the same way as the other loaders, calling
                // the handler directly after the assignment.
                if (bystr.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZDSY_ZDSYQYJQDCWJB> model = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().GetModelList("BXH=" + bystr.BXH);
                for (int i = 0; i < model.Count; i++)
                {
                    // The first 26 items write only YYC into column 1, and they use Value, not
                    // Text. The row offset grows from group to group, so certain rows are skipped.
                    // Items 0-2 go to rows 3-5, 3-5 to 8-10, 6-11 to 12-17, 12-13 to 19-20, 14-15
                    // to 22-23, 16-19 to 25-28 and 20-25 to 30-35. Rows 6, 7, 11, 18, 21, 24 and
                    // 29 are never written.
                    if (i < 26)
                    {
                        if (i >= 0 && i < 3)
                        {
                            sv.Cells[i + 3, 1].Value = model[i].YYC;
                        }
                        if (i >= 3 && i < 6)
                        {
                            sv.Cells[i+5, 1].Value = model[i].YYC;
                        }
                        if (i >= 6 && i < 12)
                        {
                            sv.Cells[i +6, 1].Value = model[i].YYC;
                        }
                        if (i >= 12 && i < 14)
                        {
                            sv.Cells[i + 7, 1].Value = model[i].YYC;
                        }
                        if (i >= 14 && i < 16)
                        {
                            sv.Cells[i + 8, 1].Value = model[i].YYC;
                        }
                        if (i >= 16 && i < 20)
                        {
                            sv.Cells[i + 9, 1].Value = model[i].YYC;
                        }
                        if (i >= 20 && i < 26)
                        {
                            sv.Cells[i + 10, 1].Value = model[i].YYC;
                        }
                    }
                    else
                    {
                        // Items from 26 on go to row i + 12, so item 26 lands on row 38, just
                        // below the row 37 labels. These items write four fields as text into
                        // columns 1 to 4.
                        sv.Cells[i + 12, 1].Text = model[i].YYC.ToString();
                        sv.Cells[i + 12, 2].Text = model[i].SNTQ.ToString();
                        sv.Cells[i + 12, 3].Text = model[i].QNYC.ToString();
                        sv.Cells[i + 12, 4].Text = model[i].QNSJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion
        #region 重点税源企业纳税申报及入库情况表

        /// <summary>
        /// Fills the review-result list sheet using the GetShuiQi period and report id 806. Rows
        /// are added for every saved item.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_SBSHResult(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            sv.Cells[1, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //加载已保存的数据
            OD_BB_BSY bystr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 806, shuiqi);
            if (bystr != null)
            {
                if (bystr.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                System.Collections.Generic.IList<OD_SB_ZDSY_SBSHResult> modelBY = BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + bystr.BXH);
                for (int i = 0; i < modelBY.Count; i++)
                {
                    // Unlike the other loaders, a row is added before every item, including the
                    // first. Two saved items cause two calls and fill rows 3 and 4, and the four
                    // fields go to columns 0 to 3.
                    tsbAddLine_ZDSY_SHResult();
                    sv.Cells[i + 3, 0].Text = modelBY[i].XH.ToString();
                    sv.Cells[i + 3, 1].Text = modelBY[i].BBMC.ToString();
                    sv.Cells[i + 3, 2].Text = modelBY[i].GZMS.ToString();
                    sv.Cells[i + 3, 3].Text = modelBY[i].WTGSHSM.ToString();
                }
            }
            else
            {
                // With no saved record, no result rows are added and formula checking is switched
                // on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion
        #region 未登记纳税人代征税款报告表

        /// <summary>
        /// Runs only when the sheet's Tag holds the int 1501, and that same number is the report id
        /// of the lookup. For any other Tag value the sheet is left untouched. Tag must hold a
        /// boxed int, because the cast does not accept other types.
        /// </summary>
        private void LoadOD_WTDZSK_BGB(FarPoint.Win.Spread.SheetView sv)
        {
            if ((int)sv.Tag == 1501)
            {
                string shuiqi = GetShuiQi();
                // The code and the name are written without a label prefix into column 3 of rows 2
                // and 3.
                sv.Cells[2, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[3, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);
                //加载已保存的数据
                OD_BB_BSY bystr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1501, shuiqi);
                if (bystr != null)
                {
                    if (bystr.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    System.Collections.Generic.IList<OD_WTDZSK_BGB> modelBY = BLLInstance.CreateOD_WTDZSK_BGB().GetModelList("BXH=" + bystr.BXH);
                    int oldCount = sv.RowCount;
                    // The template already holds two detail rows, so a row is added only for each
                    // item beyond the second. Five items cause three calls, for i = 3, 4 and 5.
                    // Every row is added before any cell is written.
                    for (int i = 1; i <= modelBY.Count; i++)
                    {
                        if (i > 2)
                        {
                            tsbAddLine_OD_WTDZSK_BGB();
                        }
                    }
                    for (int i = 0; i < modelBY.Count; i++)
                    {
                        // The period start and end cells in column 12 of rows 2 and 3 are
                        // rewritten by each item whose date is present and not 1900-01-01. The
                        // last such item decides the values shown.
                        if (modelBY[i].DZRSKSSQQ != null && modelBY[i].DZRSKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[2, 12].Text = modelBY[i].DZRSKSSQQ.ToString();
                        }
                        if (modelBY[i].DZRSKSSQZ != null && modelBY[i].DZRSKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[3, 12].Text = modelBY[i].DZRSKSSQZ.ToString();
                        }
                        // SSHY, ZSXM and ZSPM follow the same rule: an empty value is skipped, and
                        // otherwise only the text before the first '|' is shown in columns 0 to 2
                        // of row i + 5.
                        if (modelBY[i].SSHY.ToString() != "")
                        {
                            string[] sshy = modelBY[i].SSHY.ToString().Split('|');
                            sv.Cells[i + 5, 0].Text = sshy[0];
                        }
                        if (modelBY[i].ZSXM.ToString() != "")
                        {
                            string[] zsxm = modelBY[i].ZSXM.ToString().Split('|');
                            sv.Cells[i + 5, 1].Text = zsxm[0];
                        }
                        if (modelBY[i].ZSPM.ToString() != "")
                        {
                            string[] zspm = modelBY[i].ZSPM.ToString().Split('|');
                            sv.Cells[i + 5, 2].Text = zspm[0];
                        }
                        // A cell whose current text contains "--" keeps that text, and the saved
                        // value is not written into it. The same check guards every column from 3
                        // to 15.
                        if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        {
                            // Besides the "--" check, the date columns also skip a null value or
                            // 1900-01-01, leaving the cell as it was.
                            if (modelBY[i].BDZRSKSSQQ != null && modelBY[i].BDZRSKSSQQ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 5, 3].Text = modelBY[i].BDZRSKSSQQ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 5, 4].Text.Contains("--"))
                        {
                            if (modelBY[i].BDZRSKSSQZ != null && modelBY[i].BDZRSKSSQZ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 5, 4].Text = modelBY[i].BDZRSKSSQZ.ToString();
                            }
                        }
                        // The remaining numeric and text fields are written as strings with no
                        // further filtering, from JSYJ in column 5 through Flag1 in column 15.
                        if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 5].Text = modelBY[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 6].Text = modelBY[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 7].Text = modelBY[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 8].Text = modelBY[i].YNSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 9].Text = modelBY[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 10].Text = modelBY[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 11].Text = modelBY[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 12].Text = modelBY[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 13].Text = modelBY[i].DZHS.ToString();
                        }
                        if (!sv.Cells[i + 5, 14].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 14].Text = modelBY[i].BZ.ToString();
                        }
                        if (!sv.Cells[i + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 15].Text = modelBY[i].Flag1.ToString();
                        }
                    }
                }
                else
                {
                    // With nothing saved for report 1501, only the header cells are filled and
                    // formula checking is turned on.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
        }

        #endregion
        #endregion
    }
}
