/*
 * Fills the active FarPoint spreadsheet of a key-tax-source declaration form with previously saved
 * report data and handles the form's toolbar and grid events. LoadZdsySQSJ_DB branches on the
 * active sheet's numeric Tag. For each table number it looks up a report header by taxpayer
 * NSRSBH, table number and period through BLLInstance.CreateOD_BB_BSY().GetModel. If no header
 * exists for that period, it tries the previous one. It then loads detail rows filtered by the
 * header's BXH and writes them into fixed cell positions. The toolbar handlers (export, formula
 * toggle, print, refill, add row, explanation panel) and the string-format checks IsAsc and
 * IsFitRule all work on fpSpread1's active sheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System.Drawing.Printing;
using Pelbevio.eTax.TaxService.ClassLib;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 【在线申报-重点税源】根据当前报表类型加载已申报的数据
        /// 本期数据不存在时，再取上期数据
        /// </summary>
        private void LoadZdsySQSJ_DB()
        {
            // Every branch below reads and writes this one sheet and casts its Tag to int. A null
            // Tag throws NullReferenceException, and a Tag that is not a boxed int throws
            // InvalidCastException.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            var report = string.Empty;
            // year is only read inside the 804 and 818 branches, and both reassign it to a season
            // string first.
            var year = OD_SB_Date.MonthStringLast;

            // These locals are shared by several branches: m is reused by the 818 branch, and mi
            // is reused as the loop counter by every later branch.
            var m = default(OD_BB_BSY);
            var mc = default(IList<OD_ZDSY_ZDSYQYCWXXB>);
            var mi = default(int);
            var mn = default(int);
            var mx = default(int);
            #region 如果是询问【重点税源企业申报_表2(主要经济指标情况表)】
            // For sheet 804 the lookup period is a season string, SeasonStringL first and
            // SeasonStringLast only when the first lookup returns null.
            if ((int)sv.Tag == 804)
            {
                year = OD_SB_Date.SeasonStringL;
                m = null;
                m = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, year);

                #region 如果查询上一季度数据为空，再次询问上季度数据 2018年7月27日
                if (m == null)
                {
                    year = OD_SB_Date.SeasonStringLast;
                    m = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, year);
                }
                #endregion

                if (m != null)
                {
                    // The detail query is a filter string built by concatenating the header's BXH,
                    // for example "BXH = 12".
                    mc = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH = " + m.BXH.ToString());
                    // Visits sheet rows 5 to 68 (mi 3 to 66, plus 2). Each row's column-1 text is
                    // parsed as an int and compared with the LC of every detail record, so records
                    // are placed by that value rather than by list position. Example: mi = 3 reads
                    // row 5; if its column 1 parses to 4, the record whose LC is 4 fills row 5.
                    for (mi = 3; mi <= 66; mi++)
                    {
                        mn = OD_DataConvert.GetInt32FromCellText(sv.Cells[mi + 2, 1].Text);
                        for (mx = 0; mx < mc.Count; mx++)
                        {
                            if (mc[mx].LC == mn)
                            {
                                // Only column 2 is tested for "--", but the result decides whether
                                // all six columns of the row (2, 3, 6, 7, 8, 9) are overwritten.
                                if (!sv.Cells[mi + 2, 2].Text.Contains("--"))
                                {
                                    sv.Cells[mi + 2, 2].Text = mc[mx].YLJ1.ToString();
                                    sv.Cells[mi + 2, 3].Text = mc[mx].YLJ2.ToString();
                                    sv.Cells[mi + 2, 6].Text = mc[mx].NC1.ToString();
                                    sv.Cells[mi + 2, 7].Text = mc[mx].QM1.ToString();
                                    sv.Cells[mi + 2, 8].Text = mc[mx].NC2.ToString();
                                    sv.Cells[mi + 2, 9].Text = mc[mx].QM2.ToString();
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 如果是询问【重点税源企业申报_表1(收入、成本、费用明细表)】
            var mf = default(OD_BB_BSY);
            var mp = default(IList<OD_ZDSY_ZDSYQYSSXXB>);
            // Sheet 802 uses the same two-step lookup, but by month: MonthStringL first, then
            // MonthStringLast.
            if ((int)sv.Tag == 802)
            {
                report = OD_SB_Date.MonthStringL;
                mf = null;
                mf = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 802, report);

                #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                if (mf == null)
                {
                    report = OD_SB_Date.MonthStringLast;
                    mf = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 802, report);
                }
                #endregion

                if (mf != null)
                {
                    mp = BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().GetModelList("BXH = " + mf.BXH);
                    // Records are placed by list position here: record i goes to sheet row i + 5.
                    // The order returned by GetModelList must therefore follow the sheet's row
                    // order.
                    for (mi = 0; mi < mp.Count; mi++)
                    {
                        //2018年4月16日 加上if文，避免电子报税--其他行业点获取按钮，电子报税--重点税源企业申报表本期数消失
                        if (!sv.Cells[mi + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[mi + 5, 3].Text =
                                mp[mi].BQ1.ToString();
                        }
                        //2018年4月16日 加上if文，避免电子报税--其他行业点获取按钮，电子报税--重点税源企业申报表2018第四行本年累计1（月/次）数值消失
                        if (!sv.Cells[mi + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[mi + 5, 4].Text =
                                mp[mi].LJ1.ToString();
                        }
                        if (!sv.Cells[mi + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[mi + 5, 5].Text =
                                mp[mi].BQ2.ToString();
                        }
                        if (!sv.Cells[mi + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[mi + 5, 6].Text =
                                mp[mi].LJ2.ToString();
                        }

                    }
                }
            }
            #endregion
            #region 如果是询问【条形码重点税源企业所得税月报表】
                var ms = default(OD_BB_BSY);
                var md = default(IList<OD_ZDSY_2018ZDSYQYSSXXB>);
                // Sheet 807 repeats the 802 logic against the 2018 detail table, but starts one
                // row lower: record i goes to row i + 6.
                if ((int)sv.Tag == 807)
                {
                    report = OD_SB_Date.MonthStringL;
                    ms = null;
                    ms = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 807, report);

                    #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                    if (ms == null)
                    {
                        report = OD_SB_Date.MonthStringLast;
                        ms = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 807, report);
                    }
                    #endregion

                    if (ms != null)
                    {
                        md = BLLInstance.CreateOD_ZDSY_2018ZDSYQYSSXXB().GetModelList("BXH = " + ms.BXH);
                        for (mi = 0; mi < md.Count; mi++)
                        {
                            //2018年4月16日 加上if文，避免电子报税--其他行业点获取按钮，电子报税--重点税源企业申报表本期数消失
                            if (!sv.Cells[mi + 6, 3].Text.Contains("--"))
                            {
                                sv.Cells[mi + 6, 3].Text =
                                   md[mi].BQ1.ToString();
                            }
                            //2018年4月16日 加上if文，避免电子报税--其他行业点获取按钮，电子报税--重点税源企业申报表2018第四行本年累计1（月/次）数值消失
                            if (!sv.Cells[mi + 6, 4].Text.Contains("--"))
                            {
                                sv.Cells[mi + 6, 4].Text =
                                md[mi].LJ1.ToString();
                            }
                            if (!sv.Cells[mi + 6, 5].Text.Contains("--"))
                            {
                                sv.Cells[mi + 6, 5].Text =
                                    md[mi].BQ2.ToString();
                            }
                            if (!sv.Cells[mi + 6, 6].Text.Contains("--"))
                            {
                                sv.Cells[mi + 6, 6].Text =
                                    md[mi].LJ2.ToString();
                            }

                        }
                    }
                }
           #endregion
            
            #region 如果是询问【重点税源企业所得税预缴表--基础信息表】OD_ZDSY_QYJBXXB
            var mj = default(OD_BB_BSY);
            var m_2 = default(IList<OD_ZDSY_QYJBXXB>);

            // For sheet 801, record i writes its JBXX into row i + 3, column 2. The write is
            // skipped when the cell already contains "--" or when JBXX is exactly "|".
            if ((int)sv.Tag == 801)
            {
                report = OD_SB_Date.MonthStringL;
                mj = null;
                mj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 801, report);

                #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                if (mj == null)
                {
                    report = OD_SB_Date.MonthStringLast;
                    mj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 801, report);
                }
                #endregion

                if (mj != null)
                {
                    m_2 = BLLInstance.CreateOD_ZDSY_QYJBXXB().GetModelList("BXH = " + mj.BXH.ToString());
                    for (mi = 0; mi < m_2.Count; mi++)
                    {
                        //2018年4月16日 加上if文，避免电子报税--其他行业点获取按钮，填入GK009电子报税--重点税源企业所得税预缴表--基础信息表一般D***32消失，不能正确获取值
                        if (!sv.Cells[mi + 3, 2].Text.Contains("--") && m_2[mi].JBXX.ToString() != "|")
                        {
                            sv.Cells[mi + 3, 2].Text = m_2[mi].JBXX.ToString();
                        }

                    }
                }
            }
            #endregion

            #region 如果是询问【重点税源企业所得税年度纳税申报表--24专项产品与原收税情况_表3（本年）】
            var mk = default(OD_BB_BSY);
            var mv = default(IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY>);
            var md_2 = default(IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ>);

            // Sheet 803 holds two blocks that grow with the data: a current-period block starting
            // at row 7, and a cumulative block whose start row comes from
            // GetZycpyssxxbLJRowStartLJ.
            if ((int)sv.Tag == 803)
            {
                report = OD_SB_Date.MonthStringL;
                mk = null;
                mk = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 803, report);

                #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                if (mk == null)
                {
                    report = OD_SB_Date.MonthStringLast;
                    mk = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 803, report);
                }
                #endregion

                if (mk != null)
                {
                    mv = BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().GetModelList("BXH = " + mk.BXH.ToString());
                    md_2 = BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().GetModelList("BXH = " + mk.BXH.ToString()); 
                    int rowcount = sv.RowCount;
                    int ljRowStart = GetZycpyssxxbLJRowStartLJ();
                    // The sheet offers one row per block to begin with. For every record after the
                    // first, AddLineBY is called before writing, so that record i can go to row i
                    // + 7.
                    for (mi = 0; mi < mv.Count; mi++)
                    {
                        if (mi > 0)
                        {
                            AddLineBY();
                        }
                        // Only the text before the first space of CPMCDM goes into column 0, so
                        // "A01 name" writes "A01". An empty code leaves column 0 as it was.
                        if (mv[mi].CPMCDM.ToString() != "")
                        {
                            string[] str = mv[mi].CPMCDM.ToString().Split(' ');
                            sv.Cells[mi + 7, 0].Text = str[0];
                        }
                        sv.Cells[mi + 7, 1].Text =  mv[mi].JLDW;
                        sv.Cells[mi + 7, 2].Text = mv[mi].QCCPKCLBN.ToString();
                        sv.Cells[mi + 7, 3].Text = mv[mi].QCCPKCLSN.ToString();
                        sv.Cells[mi + 7, 4].Text = mv[mi].BQCPCLBN.ToString();
                        sv.Cells[mi + 7, 5].Text = mv[mi].BQCPCLSN.ToString();
                        sv.Cells[mi + 7, 6].Text = mv[mi].BQCPXLBN.ToString();
                        sv.Cells[mi + 7, 7].Text = mv[mi].BQCPXLSN.ToString();
                        sv.Cells[mi + 7, 8].Text = mv[mi].CPXSJGBN.ToString();
                        sv.Cells[mi + 7, 9].Text = mv[mi].CPXSJGSN.ToString();
                        sv.Cells[mi + 7, 10].Text = mv[mi].XSSRBN.ToString();
                        sv.Cells[mi + 7, 11].Text = mv[mi].XSSRSN.ToString();
                        sv.Cells[mi + 7, 12].Text = mv[mi].CKXSSRBN.ToString();
                        sv.Cells[mi + 7, 13].Text = mv[mi].CKXSSRSN.ToString();
                        sv.Cells[mi + 7, 14].Text = mv[mi].MSXSSRBN.ToString();
                        sv.Cells[mi + 7, 15].Text = mv[mi].MSXSSRSN.ToString();
                        sv.Cells[mi + 7, 16].Text = mv[mi].YNSSSRBN.ToString();
                        sv.Cells[mi + 7, 17].Text = mv[mi].YNSSSRSN.ToString();
                        sv.Cells[mi + 7, 18].Text = mv[mi].QMCPKCLBN.ToString();
                        sv.Cells[mi + 7, 19].Text = mv[mi].QMCPKCLSN.ToString();

                    }
                    // The cumulative start row is read again on each pass, after any AddLineLJ
                    // call, so record j is written to row ljRowStart + 4 + j measured on the sheet
                    // as it stands after that insertion.
                    for (int j = 0; j < md_2.Count; j++)
                    {
                        if (j > 0)
                        {
                            AddLineLJ();
                        }
                        ljRowStart = GetZycpyssxxbLJRowStartLJ();
                        if (md_2[j].CPMCDM.ToString()!="")
                        {
                            string[] str = md_2[j].CPMCDM.ToString().Split(' ');
                            sv.Cells[j+ljRowStart+4, 0].Text = str[0];
                        }
                        sv.Cells[j+ljRowStart+4, 1].Text =  md_2[j].JLDW;
                        sv.Cells[j+ljRowStart+4, 2].Text = md_2[j].QCCPKCLBN.ToString();
                        sv.Cells[j+ljRowStart+4, 3].Text = md_2[j].QCCPKCLSN.ToString();
                        sv.Cells[j+ljRowStart+4, 4].Text = md_2[j].BQCPCLBN.ToString();
                        sv.Cells[j+ljRowStart+4, 5].Text = md_2[j].BQCPCLSN.ToString();
                        sv.Cells[j+ljRowStart+4, 6].Text = md_2[j].BQCPXLBN.ToString();
                        sv.Cells[j+ljRowStart+4, 7].Text = md_2[j].BQCPXLSN.ToString();
                        sv.Cells[j+ljRowStart+4, 8].Text = md_2[j].CPXSJGBN.ToString();
                        sv.Cells[j+ljRowStart+4, 9].Text = md_2[j].CPXSJGSN.ToString();
                        sv.Cells[j+ljRowStart+4, 10].Text = md_2[j].XSSRBN.ToString();
                        sv.Cells[j+ljRowStart+4, 11].Text = md_2[j].XSSRSN.ToString();
                        sv.Cells[j+ljRowStart+4, 12].Text = md_2[j].CKXSSRBN.ToString();
                        sv.Cells[j+ljRowStart+4, 13].Text = md_2[j].CKXSSRSN.ToString();
                        sv.Cells[j+ljRowStart+4, 14].Text = md_2[j].MSXSSRBN.ToString();
                        sv.Cells[j+ljRowStart+4, 15].Text = md_2[j].MSXSSRSN.ToString();
                        sv.Cells[j+ljRowStart+4, 16].Text = md_2[j].YNSSSRBN.ToString();
                        sv.Cells[j+ljRowStart+4, 17].Text = md_2[j].YNSSSRSN.ToString();
                        sv.Cells[j+ljRowStart+4, 18].Text = md_2[j].QMCPKCLBN.ToString();
                        sv.Cells[j+ljRowStart+4, 19].Text = md_2[j].QMCPKCLSN.ToString();

                    }
                   // AddLineFormula runs once, after both blocks have been filled.
                   // tsbAddLine_ZYCPYSSXXB uses the same order: rows are added first, formulas
                   // after.
                   AddLineFormula();
                }
                

            }
            #endregion

            #region 如果是询问【重点税源企业所得税预缴表--监缴情形对方科目明细表--预缴表不存在数据则不取数据】
            var me = default(OD_BB_BSY);
            var m_4 = default(IList<OD_ZDSY_ZDSYQYJQDCWJB>);

            // Sheet 805 takes stored data only when GetZDSYNowMonth6and9 returns true. Otherwise
            // rows 38 to 45 of column 4 are set to "0.00", except cells containing "--".
            if ((int)sv.Tag == 805)
            {
                //监缴情形对方科目明细表 根据税款所属月份取数
                if (GetZDSYNowMonth6and9())
                {
                    report = OD_SB_Date.MonthStringL;
                    me = null;
                    me = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 805, report);

                    #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                    if (me == null)
                    {
                        report = OD_SB_Date.MonthStringLast;
                        me = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 805, report);
                    }
                    #endregion

                    if (me != null)
                    {
                        m_4 = BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().GetModelList("BXH = " + me.BXH.ToString());
                        // The loop starts at list index 27, so only records from that position
                        // onward are copied, each to row index + 11, column 4. For example, index
                        // 27 lands on row 38, the same first row the else branch zeroes.
                        for (mi = 27; mi < m_4.Count; mi++)
                        {
                            //2018年4月16日 加上if文，避免电子报税--其他行业--点获取按钮，电子报税--重点税源企业所得税预缴表--监缴情形对方科目明细表D***107消失，不能正确获取
                            if (!sv.Cells[mi + 11, 4].Text.Contains("--"))
                            {
                                sv.Cells[mi + 11, 4].Text = m_4[mi].QNSJ.ToString();
                            }

                        }
                    }
                }
                else
                {
                    for (mi = 0; mi < 8; mi++)
                    {
                        if (!sv.Cells[mi + 38, 4].Text.Contains("--"))
                        {
                            sv.Cells[mi + 38, 4].Text = "0.00";
                        }
                    }
                }
            }
            #endregion

            #region 如果是询问【重点税源企业所得税预缴表--基础信息表2019】
            // Sheet 815 reuses mj for its header and walks the detail list from index 3. Records
            // at positions 5, 19 and 27 are code values: only the part before the first space is
            // written, to fixed rows 8, 22 and 30. Every other record is written to row LC + 2.
            if ((int)sv.Tag == 815)
            {
                report = OD_SB_Date.MonthStringL;
                mj = null;
                mj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 815, report);

                #region 如果查询月报数据为空，再次查询上月报表 2018年7月27日
                if (mj == null)
                {
                    report = OD_SB_Date.MonthStringLast;
                    mj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 815, report);
                }
                #endregion

                if (mj != null)
                {
                    var m_3 = BLLInstance.CreateOD_ZDSY_2019JBXXB().GetModelList("BXH=" + mj.BXH);
                    for (mi = 3; mi < m_3.Count; mi++)
                    {

                        if (mi == 5)
                        {
                            if (m_3[mi].JBXX.ToString() != "")
                            {
                                string[] tmp = m_3[mi].JBXX.ToString().Split(' ');
                                sv.Cells[8, 2].Text = tmp[0];
                            }
                        }
                        else if (mi == 19)
                        {
                            if (m_3[mi].JBXX.ToString() != "")
                            {
                                string[] tmp = m_3[mi].JBXX.ToString().Split(' ');
                                sv.Cells[22, 2].Text = tmp[0];
                            }
                        }
                        else if (mi == 22)
                        {
                            sv.Cells[m_3[mi].LC + 2, 2].Text = m_3[mi].JBXX.ToString();
                        }
                        else if (mi == 27)
                        {
                            if (m_3[mi].JBXX.ToString() != "")
                            {
                                string[] tmp = m_3[mi].JBXX.ToString().Split(' ');
                                sv.Cells[30, 2].Text = tmp[0];
                            }
                        }
                        else
                        {
                            sv.Cells[m_3[mi].LC + 2, 2].Text = m_3[mi].JBXX.ToString();
                        }
                        
                    }
                }
            }
            #endregion

            #region 如果是询问【重点税源企业税收信息(月报)表2019】
            // For sheet 816, the title, company name and code, and the two year headers are set
            // from the system clock before any lookup. Only the MonthStringL period is queried,
            // with no fallback to the month before.
            if ((int)sv.Tag == 816)
            {
                var m_3 = default(IList<OD_ZDSY_2019SSXXB>);
                var skssyf = OD_SB_Date.MonthStringL;
                try
                {
                // The title names the previous calendar month. In January it uses month 12 of the
                // previous year; when run in March it names month 2 of the current year.
                if (DateTime.Now.Month == 1)
                {
                    sv.Cells[0, 0].Text = String.Format("{0}年{1}月重点税源企业税收信息(月报)表", DateTime.Now.Year - 1, "12");
                }
                else
                {
                    sv.Cells[0, 0].Text = String.Format("{0}年{1}月重点税源企业税收信息(月报)表", DateTime.Now.Year, DateTime.Now.Month - 1); 
                }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                sv.Cells[3, 0].Text = String.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[3, 2].Text = String.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
                // Month < 2 is true only in January. The two year columns then show the year of
                // the previous month and the year before that, matching the title rule above.
                if (DateTime.Now.Month < 2)
                {
                    sv.Cells[4, 3].Text = String.Format("{0}年", DateTime.Now.Year - 1);
                    sv.Cells[4, 5].Text = String.Format("{0}年", DateTime.Now.Year - 2);
                }
                else
                {
                    sv.Cells[4, 3].Text = String.Format("{0}年", DateTime.Now.Year);
                    sv.Cells[4, 5].Text = String.Format("{0}年", DateTime.Now.Year - 1);
                }
                var bbJBXX816 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 816, skssyf);
                if (bbJBXX816 != null)
                {
                    // An SFGSJY of 1 turns the formula button on; any other value turns it off.
                    // The handler is then called directly so the formula state is applied even
                    // when Checked already had that value.
                    if (bbJBXX816.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true ;
                        tsbFormula_CheckedChanged(null,null);
                    }
                    else 
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    m_3 = BLLInstance.CreateOD_ZDSY_2019SSXXB().GetModelList("BXH=" + bbJBXX816.BXH);
                    for (mi = 0; mi < m_3.Count; mi++)
                    {
                        // Unlike 807, these writes have no "--" guard: record i overwrites row i +
                        // 6, columns 3 to 6.
                        sv.Cells[mi + 6, 3].Text = m_3[mi].BQ1.ToString();
                        sv.Cells[mi + 6, 4].Text = m_3[mi].LJ1.ToString();
                        sv.Cells[mi + 6, 5].Text = m_3[mi].BQ2.ToString();
                        sv.Cells[mi + 6, 6].Text = m_3[mi].LJ2.ToString();
                    }
                }
            }
            #endregion

            #region 如果是询问【重点税源企业申报_表2(主要经济指标情况表2019)】
            // Sheet 818 uses the season fallback of 804, but places records by list position
            // (record i goes to row i + 5) and has no "--" guard.
            if ((int)sv.Tag == 818)
            {
                year = OD_SB_Date.SeasonStringL;
                m = null;
                m = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 818, year);

                #region 如果查询上一季度数据为空，再次询问上季度数据 2018年7月27日
                if (m == null)
                {
                    year = OD_SB_Date.SeasonStringLast;
                    m = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 818, year);
                }
                #endregion

                if (m != null)
                {
                    var m_5 = BLLInstance.CreateOD_ZDSY_2019CWXXB().GetModelList("BXH=" + m.BXH); 
                    for (mi = 0; mi < m_5.Count;mi++)
                    {
                        sv.Cells[mi + 5, 2].Text = m_5[mi].YLJ1.ToString();
                        sv.Cells[mi + 5, 3].Text = m_5[mi].YLJ2.ToString();
                        sv.Cells[mi + 5, 6].Text = m_5[mi].NC1.ToString();
                        sv.Cells[mi + 5, 7].Text = m_5[mi].QM1.ToString();
                        sv.Cells[mi + 5, 8].Text = m_5[mi].NC2.ToString();
                        sv.Cells[mi + 5, 9].Text = m_5[mi].QM2.ToString();
                    }
                }
            }
            #endregion

        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }

        /// <summary>
        /// For sheet 114, returns the index of the first row whose trimmed column-0 text equals
        /// "二、免税项目", or 8 when no row matches. Every other sheet gets 0.
        /// </summary>
        private int GetJmmxbRg2RowStart()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 114)
            {
                return 0;
            }

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// 导出报表
        /// </summary> 
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存数据
            frmProgress frm = new frmProgress();
            // Before exporting, every sheet is activated in turn, and the tab-click and
            // sheet-changed handlers are invoked by hand under a "saving" progress message.
            // Progress is i * 100 / Count, so four sheets show 0, 25, 50 and 75. pubXMLFileLst[i]
            // is read as the name for sheet i, so that list must line up with the sheets.
            try
            {
                frm.ProValue = 0;
                frm.Text = "正在保存报表...";
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {

                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is only logged, and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet try closes the progress window, shows a message
                // and returns, so no Excel file is written.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }


            // Export runs only after every sheet has been visited, with the last sheet left
            // active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 工式项目开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Pending cell edits are committed before the toggle flips, so the edit-change handler
            // sees the final cell values.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            //保存数据
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 重填按钮，清空后重新加载数据 2018年5月25日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string flag = string.Empty;

            // When FxIfCanEditMsg(800) returns false, nothing is cleared or reloaded.
            if (!OD_SB_Declare.FxIfCanEditMsg(800))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // ClearData on the sheet comes first. For table 801, column 2 is then blanked
                // explicitly, and LoadSQSJ refills the sheet afterwards.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                //801表从第8行起清空第3列后重新加载
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                if ((int)sv.Tag == 801)
                {
                    for (int i = 7; i < sv.RowCount; i++)
                    {
                        sv.Cells[i, 2].Text = "";
                    }
                }
                LoadSQSJ();  

            }
        }
       
        /// <summary>
        /// 电子附表中重填按钮
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is "1" are blanked; cells with no Tag or any other Tag
            // keep their contents.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i,j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                    
                }
            }
            // Moves the active cell one row and one column forward, then back again, so it ends on
            // the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 填报说明按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The explanation panel is shown exactly when the button is checked, so the two always
            // change together.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 加载填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound row's item is read as OD_SB_SBReport. The description cell shows
                // "BJC(BSM)", the required column shows "√" or stays blank, and the saved column
                // shows "√" or a red "×".
                OD_SB_SBReport _val = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", _val.OD_BB_BXX.BJC, _val.OD_BB_BXX.BSM);
                if (_val.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (_val.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 判断一个字符串是否只由数字和大写字母组成 2018年2月8日
        /// <summary>
        /// Counts characters whose Asc code is 48 to 57 (digits) or 65 to 90 (upper-case letters),
        /// and returns true only when every character counted. "A1b" gives 2 of 3 and returns
        /// false; an empty string gives 0 == 0 and returns true.
        /// </summary>
        private bool IsAsc(string str)
        {
            int l = str.Length;
            int alnumCount = 0;
            for (int i = 0; i < l; i++)
            {
                if (Microsoft.VisualBasic.Strings.Asc(str[i]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 57 || Microsoft.VisualBasic.Strings.Asc(str[i]) >= 65 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 90)
                {
                    //字符为数字{0-9}或大写字母{A-Z}
                    alnumCount++;
                }
            }
            if (alnumCount == l)
            { return true; }
            return false;
        }
        #endregion

        #region 判断指定列是否均为15、18或20位的数字或大写字母 2017年8月16日
        /// <summary>
        /// Scans rows from rowStart up to, but not including, RowCount - rowEnd, counting cells of
        /// length 15, 18 or 20 that pass IsAsc. Each failing cell is made the active cell, so the
        /// last failure stays selected. Returns true when the count equals RowCount - rowAll.
        /// Example: RowCount 20, rowStart 5, rowEnd 2 and rowAll 7 check rows 5 to 17, and all 13
        /// must match.
        /// </summary>
        private bool IsFitRule(FarPoint.Win.Spread.SheetView sv, int rowStart, int colIndex, int rowEnd, int rowAll)
        {
            int j = 0;
            for (int i = rowStart; i < sv.RowCount - rowEnd; i++)
            {
                string s = sv.Cells[i, colIndex].Text;
                if ((s.Length == 15 || s.Length == 18 || s.Length == 20)
                    && IsAsc(s))
                {
                    j++;
                }
                else
                {
                    sv.SetActiveCell(i, colIndex);
                }
            }
            if (j == sv.RowCount - rowAll)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 增加一行动态图（增加行按钮） 2017年9月20日
        /// <summary>
        /// Table 803 adds rows through tsbAddLine_ZYCPYSSXXB, and table 817 through
        /// tsbAddLine_2019ZYCPYSSXXB. Any other sheet adds nothing, but the edit-mode handler still
        /// runs.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if ((int)sv.Tag == 803)
            {
                tsbAddLine_ZYCPYSSXXB();
            }

            if ((int)sv.Tag == 817)
            {
                tsbAddLine_2019ZYCPYSSXXB();
            }

            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 专项产品与原收税情况表增加行
        /// </summary>
        private void tsbAddLine_ZYCPYSSXXB()
        {
            // Adds one row to the current-period block and one to the cumulative block, then
            // reapplies formulas, in the same order the 803 load path uses.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 803)
            {
                int rowcount = sv.RowCount;
                int ljRowStart = GetZycpyssxxbLJRowStartLJ();
                AddLineBY();
                AddLineLJ();
                AddLineFormula();
            }
        }
        #endregion
    }
}
