/*
 * Builds the list of report sheets for one report group (422), keeps the sheets that fit the
 * filing period, and fills a sheet with the taxpayer header and saved amounts. LoadTS_XMLFileInfo
 * fills pubXMLFileLst. Load_SB_Data looks up an entry by BDH, requires that its XML is loaded,
 * marks its data loaded once, and sends the sheet to the loader for that BDH. Load_SDS_YJHD fills
 * the BDH 580 sheet. Both the sheet filter and the loaders read MonthSeasonYear to choose between
 * month, season and year period strings, so it should be set before loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.IO;
using System.Collections;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.Linq;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 企业所得税申报表主窗体
    /// </summary>
    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        #region 成员变量定义
        private ToolStrip toolStrip1;
        /// <summary>
        /// 保存
        /// </summary>
        private ToolStripButton tsbSave;
        /// <summary>
        /// 打印
        /// </summary>
        private ToolStripButton tsbPrint;
        /// <summary>
        /// 申报
        /// </summary>
        private ToolStripButton tsbDeclare;
        /// <summary>
        /// 反馈
        /// </summary>
        private ToolStripButton tsbFeedback;
        /// <summary>
        /// 加行
        /// </summary>
        private ToolStripButton tsbAddLine;
        /// <summary>
        /// 减行
        /// </summary>
        private ToolStripButton tsbDeleteLine;
        /// <summary>
        /// 清空
        /// </summary>
        private ToolStripButton tsbClear;
        
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbSelect;

        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// 导出
        /// </summary>
        private ToolStripButton tsbExport;
        private ToolStripButton tsbTBSM;
        private SplitContainer scTBSM;
        private FpSpread fpSpread1;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbExtrSvr;

        /// <summary>
        /// Chooses which set of TS_SB_Date strings is used: month, season or year. If it matches
        /// none of the three, the period string stays empty and no sheet filtering happens.
        /// </summary>
        private EnumMonthSeasonYear monthSeasonYear;

        private string xqrq = string.Empty;
        /// <summary>
        /// Captured once when the form is constructed, in yyyyMMdd form, so later substrings read
        /// the year from characters 0–3 and the month from characters 4–5.
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");
        private bool bIsClickSheet = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 窗体创建、加载及状态的定义
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_SD_B_YJN()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer-created controls already exist when
            // init_var runs.
            init_var();
        }

        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;

       public void init_var()
       {
           // Both substrings rely on the fixed yyyyMMdd layout of dqrq, which is always eight
           // characters long.
           string nd = dqrq.Substring(0, 4);
           string yf = dqrq.Substring(4, 2);
           string djxh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;
           if (djxh != null)
           {
               // Doubling single quotes keeps a quote inside djxh from ending the string literal
               // in the filter text built below. A null djxh is left as is and is concatenated as
               // an empty string.
               djxh = djxh.Replace("'", "''");
           }
           // The filter combines the taxpayer id, the current year and month, and fixed zsxm_dm
           // and zsdlfsdm codes into one condition string.
           IList<Pelbevio.eTax.TaxService.Model.TS_YSBXX> curDateTime = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + djxh + "' and nd = '" + nd + "' and yf = '" + yf + "' and zsxm_dm = '10104' and zsdlfsdm = '0' ");
       }
        #region 属性定义

        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return monthSeasonYear; }
            set { monthSeasonYear = value; }
        }
        #endregion

        #region 事件触发方法

        /// <summary>
        /// 获取当前月是否是季度首月（1、4、7、10月）
        /// </summary>
        /// <returns></returns>
        private bool GetNowMonthjb()
        {
            try
            {
                // Reads DateTime.Now separately for each comparison and returns true only for
                // months 1, 4, 7 and 10.
                if (System.DateTime.Now.Month == 1 || System.DateTime.Now.Month == 4 || System.DateTime.Now.Month == 7 ||
                    System.DateTime.Now.Month == 10)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as "not a quarter's first month" instead of
                // being rethrown.
                Log.Error(ex);
                return false;
            }
        }




        #endregion

        #region 方法定义

        /// <summary>
        /// Shared state between LoadTS_XMLFileInfo, which rebuilds it, and Load_SB_Data, which
        /// reads and updates the IsLoadXML and IsLoadData flags of each entry.
        /// </summary>
        System.Collections.Generic.IList<TS_XMLFileInfoEx> pubXMLFileLst = new System.Collections.Generic.List<TS_XMLFileInfoEx>();

        private void LoadTS_XMLFileInfo()
        {
            // Clearing first means that each call rebuilds the list from scratch instead of
            // appending duplicates.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> tl = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(422);

            // Sorting by OrderNo fixes the order in which the entries, and any sheets built from
            // them, appear.
            tl = tl.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < tl.Count; i++)
            {
                // Mandatory sheets (IsMust == 1) start visible and others start hidden. Both load
                // flags start false, so Load_SB_Data will refuse an entry until its XML is marked
                // loaded.
                TS_XMLFileInfoEx t = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tl[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", tl[i].XmlPath),
                    IsMust = tl[i].IsMust == 1 ? true : false,
                    IsVisible = tl[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(t);
            }

            string MonthSeasonYearString = string.Empty;

            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                MonthSeasonYearString = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                MonthSeasonYearString = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                MonthSeasonYearString = TS_SB_Date.YearString;
            }

            #region 从2018年6月1日起做申报 隐藏 100，101
            // Only one of BDH 580, 581 and 582 is kept, depending on where the period end falls
            // relative to the hard-coded cutoff. In month and season mode, an end before the
            // cutoff keeps 580 and any later end keeps 581. Month mode counts an end on the cutoff
            // day as "before", but season mode uses a strict comparison. A null end string takes
            // neither branch, so nothing is removed.
            string EndDatetimeString;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                EndDatetimeString = TS_SB_Date.MonthEndString;
                if (EndDatetimeString != null && TS_DataConvert.GetDatetimeFromCellText2(EndDatetimeString) <= TS_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            // Decrementing i after Remove makes the loop re-check the element that
                            // shifted into slot i. Without it, two adjacent matches would leave
                            // the second one in the list.
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                EndDatetimeString = TS_SB_Date.SeasonEndString;
                if (EndDatetimeString != null && TS_DataConvert.GetDatetimeFromCellText2(EndDatetimeString) < TS_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                EndDatetimeString = TS_SB_Date.YearEndString;
                // The cast to DateTime assumes that the converted year-end text parses. The year,
                // not the full date, is compared to the cutoff year.
                if (EndDatetimeString != null && ((System.DateTime)TS_DataConvert.GetDatetimeFromCellText2(EndDatetimeString)).Year < 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    // The cutoff year itself keeps 582 by removing 580 and 581. Later years fall
                    // to the else branch and keep 581.
                    if (EndDatetimeString != null && ((System.DateTime)TS_DataConvert.GetDatetimeFromCellText2(EndDatetimeString)).Year == 2018)
                    {
                        for (int i = 0; i < pubXMLFileLst.Count; i++)
                        {
                            if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 581)
                            {
                                pubXMLFileLst.Remove(pubXMLFileLst[i]);
                                i--;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pubXMLFileLst.Count; i++)
                        {
                            if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                            {
                                pubXMLFileLst.Remove(pubXMLFileLst[i]);
                                i--;
                            }
                        }
                    }
                }
            }
            #endregion

            //按申报期开关表格
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                if (TS_SB_Date.MonthEndString != null && TS_DataConvert.GetDatetimeFromCellText2(TS_SB_Date.MonthEndString) <= TS_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                if (TS_SB_Date.SeasonEndString != null && TS_DataConvert.GetDatetimeFromCellText2(TS_SB_Date.SeasonEndString) < TS_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // For yearly filing, an end year before 2018 keeps 580. An end year of 2018 keeps
                // 582. Any other end year keeps 581.
                if (TS_SB_Date.YearEndString != null && ((System.DateTime)TS_DataConvert.GetDatetimeFromCellText2(TS_SB_Date.YearEndString)).Year < 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else if (TS_SB_Date.YearEndString != null && ((System.DateTime)TS_DataConvert.GetDatetimeFromCellText2(TS_SB_Date.YearEndString)).Year == 2018)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 581 || pubXMLFileLst[i].TS_BB_BXX.BDH == 580)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BDH == 580 || pubXMLFileLst[i].TS_BB_BXX.BDH == 582)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                            i--;
                        }
                    }
                }
            }

            // Sheets the taxpayer has chosen for this group and period become visible even when
            // they are not mandatory. An entry that the date filter removed cannot reappear here,
            // because matching is done only against the remaining list.
            List<TS_BB_BXXSel> bxxSelLst = BLLFactory.BLLInstance.CreateTS_BB_BXXSel()
                .GetModelList(PublicInfo.Sys_Comp.NSRSBH, 422, MonthSeasonYearString);
            for (int i = 0; i < bxxSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        // BDH values are unique after filtering in the normal case, so the search
                        // stops at the first match.
                        break;
                    }
                }
            }
        }

        private void Load_SB_Data(int inBDH)
        {
            // If no sheet's Tag equals inBDH, sv stays a new SheetView that is not attached to
            // fpSpread1. The loop does not break, so when several sheets match, the last one wins.
            SheetView sv = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            #region YN

            // Loading data for a sheet whose XML template is not marked loaded is refused with an
            // exception. Callers must set IsLoadXML before calling.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Runs for the matching entry on every call, before the IsLoadData check, so
                    // formulas are applied even when the data was already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        // A second call for the same BDH returns here, which keeps saved values
                        // from being read into the sheet twice.
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }

                }
            }


            #endregion

            // The checks are independent ifs. Each BDH calls at most one loader, and a BDH other
            // than 580, 581 or 582 loads nothing.
            if (inBDH == 580)
            {
                Load_SDS_YJHD(sv);
            }

            if (inBDH == 582)
            {
                Load_TS_SD_YJNB_HDZS2018jiu(sv);
            }

            if (inBDH == 581)
            {
                Load_TS_SD_YJNB_HDZS(sv);
            }

       

        }



        private void Load_SDS_YJHD(SheetView sv)
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // Row 1 gets the period span text, row 2 the taxpayer id and row 3 the taxpayer
                // name, all in column 0. Only the span text differs between the three period
                // modes.
                sv.Cells[1, 0].Text = TS_SB_Date.MonthSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sv.Cells[1, 0].Text = TS_SB_Date.SeasonSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sv.Cells[1, 0].Text = TS_SB_Date.YearSpanString;
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }


            string nsqj_Q = string.Empty;

            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                nsqj_Q = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                nsqj_Q = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                nsqj_Q = TS_SB_Date.YearString;
                // Only yearly filing calls LoadXWZB, and it runs before the saved record is looked
                // up.
                LoadXWZB();
            }

            // The saved record is looked up by registration number, form 580 and the period
            // string. A null result means nothing has been saved for this period.
            TS_BB_BSY tTS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, nsqj_Q);

            if (tTS_BB_BSY != null)
            {
                if (tTS_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Calling the handler directly after setting Checked makes its logic run even
                    // when Checked already had that value, in which case no change event is
                    // raised.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_SD_HDZS> ltTS_SD_ZBZS = BLLFactory.BLLInstance.CreateTS_SD_HDZS().
                    GetModelList("BXH = " + tTS_BB_BSY.BXH);

                for (int i = 0; i < ltTS_SD_ZBZS.Count; i++)
                {
                    // Line numbers other than 21 and 22 map to sheet row LC + 5, column 9. For
                    // example, LC 3 goes to row 8.
                    if (ltTS_SD_ZBZS[i].LC != 21 && ltTS_SD_ZBZS[i].LC != 22)
                    {
                        // Cells whose text contains "--" are left untouched, so saved values never
                        // overwrite those marked cells.
                        if ((sv.Cells[(ltTS_SD_ZBZS[i].LC + 5), 9].Text.Contains("--") == false))
                        {
                            // Scaling is chosen by the entry's position in the returned list, not
                            // by its LC. The entries at positions 9 and 12 are multiplied by 100,
                            // so an LJJE of 0.25 displays as "25". This depends on the order in
                            // which GetModelList returns the rows.
                            if (i == 9 || i ==12 )
                            {
                                sv.Cells[(ltTS_SD_ZBZS[i].LC + 5), 9].Text = (ltTS_SD_ZBZS[i].LJJE*100).ToString();
                            }
                            else
                            {
                                sv.Cells[(ltTS_SD_ZBZS[i].LC + 5), 9].Text = ltTS_SD_ZBZS[i].LJJE.ToString();
                            }
                            
                        }
                    }
                    else if (ltTS_SD_ZBZS[i].LC == 21)
                    {
                        sv.Cells[27, 9].Text = ltTS_SD_ZBZS[i].LJJE.ToString();
                    }
                    else if (ltTS_SD_ZBZS[i].LC == 22)
                    {
                        sv.Cells[28, 5].Value = ltTS_SD_ZBZS[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no saved record, formula checking is switched on and LoadzzsYBSQSJDb fills
                // the sheet instead of saved HDZS rows.
                LoadzzsYBSQSJDb();
            }

          

            // Runs last for both branches, with the same period string used for the lookup above.
            FpSOperater.DisplayBBZT(fpSpread1, nsqj_Q);

        }

       
       #endregion
    #endregion
}
}
