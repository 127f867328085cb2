/*
 * Shows the business-tax declaration reports in a spreadsheet grid and fills each report's sheet
 * from saved declaration records for the current tax period. The constructor picks monthly,
 * seasonal or annual period bounds from the company's CW_YJNBZ setting. LoadTS_XMLFileInfo builds
 * pubXMLFileLst, the per-report list whose flags track what is required, visible, XML-loaded and
 * data-loaded. Load_SB_Data takes a report number, requires that report's IsLoadXML to be true,
 * reloads its formulas, then on the first call only dispatches to that report's loader. Each
 * loader writes header cells, looks up a saved header record for the period, sets the formula
 * toggle from it, copies detail rows into the sheet and recomputes totals; with no saved record it
 * switches formulas on so the sheet calculates itself.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using FarPoint.Excel;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 营业税申报表
    /// </summary>
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region ========加变量========

        /// <summary>
        /// Backing field for ModuleType; it stays Default until a caller assigns the property.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Default;//申报模块类型
        /// <summary>
        /// 申报模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 申报所属期起字符串
        /// </summary>
        string sq_start = "";
        /// <summary>
        /// 申报所属期止字符串
        /// </summary>
        string sq_stop = "";
        /// <summary>
        /// 是否年报
        /// </summary>
        bool isAnnual = false;

        /// <summary>
        /// Replaced by the result of frmTS_SB_Extract.init_model in the 20302009, 20302010,
        /// 20302011 and 20302013 loaders; until then it holds the 100 zeros allocated in the
        /// constructor.
        /// </summary>
        decimal[] profitValues;
        /// <summary>
        /// Allocated with 150 null entries in the constructor.
        /// </summary>
        string[] balanceRows;//资产负债
        decimal[] cashFlowValues;


        /// <summary>
        /// Holds one entry per report, in OrderNo order, built by LoadTS_XMLFileInfo; Load_SB_Data
        /// finds entries by TS_BB_BXX.BDH and sets their IsLoadData flag.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();//报表XML文件信息列表

        bool bIsClickSheet = false;

        #endregion

        #region ========控件========

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ========加载========

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_YINGYS()
        {
            // Must run first, because later code reads fpSpread1 and tsbFormula, which exist only
            // after the designer setup.
            InitializeComponent();
            profitValues = new decimal[100];
            balanceRows = new string[150];
            cashFlowValues = new decimal[100];
            // Reads PublicInfo.Sys_Comp, so company info must already be set when the form is
            // constructed.
            init_var();
        }

        /// <summary>
        /// 报表初始化参数
        /// </summary>
        public void init_var()
        {
            //初始化参数
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // Per the case comments, 1 is monthly, 2 seasonal and 3 annual. For example,
                // CW_YJNBZ = 2 takes the season start and end strings and leaves isAnnual false;
                // only case 3 sets isAnnual true.
                case 1://月报
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    isAnnual = false;
                    break;
                case 2://季报
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    isAnnual = false;
                    break;
                case 3://年报
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    isAnnual = true;
                    break;
                // Any value other than 1, 2 or 3 falls back to the monthly period.
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    isAnnual = false;
                    break;
            }
        }

        /// <summary>
        /// 加载本次申报可报表列表
        /// </summary>
        void LoadTS_XMLFileInfo()
        {
            //清列表
            pubXMLFileLst.Clear();

            //加载报表列表
            List<TS_BB_BXX> bbList = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(20301);
            // OrderBy is a stable sort, so reports that share an OrderNo keep the order the query
            // returned them in.
            bbList = bbList.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < bbList.Count; i++)
            {
                // XmlPath is resolved under the application folder's TaxService\BBBY directory.
                // IsMust == 1 makes a report both required and visible from the start; any other
                // value hides it until a selection row matches. Both load flags start false, so
                // Load_SB_Data throws for this report until something sets IsLoadXML.
                TS_XMLFileInfoEx ef = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = bbList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", bbList[i].XmlPath),
                    IsMust = bbList[i].IsMust == 1 ? true : false,
                    IsVisible = bbList[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(ef);
            }
            // The selection lookup always uses the month string, whatever the CW_YJNBZ setting is.
            string SKSSQS = TS_SB_Date.MonthString;
            List<TS_BB_BXXSel> bxxselList = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 20301, SKSSQS);
            for (int i = 0; i < bxxselList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Only the first entry with a matching BDH is shown. Selections can only set
                    // visibility to true, so they never hide a required report, and duplicate
                    // selection rows change nothing.
                    if (bxxselList[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region ========加载申报数据========

        void Load_SB_Data(int inBDH)
        {
            //根据表单号查找spread1.activesheet
            SheetView sv = new SheetView();
            // sv starts as a new, detached SheetView, and the loop keeps the last sheet whose Tag
            // equals inBDH. Unboxing with (int) throws if any sheet's Tag is null or not an int.
            // If no sheet matches, the loaders write detail rows into the detached sheet.
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                if ((int)fpSpread1.Sheets[j].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[j];
                }
            }
            //检查是否已加载
            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                // Every entry with this report number must already have IsLoadXML set, or the call
                // throws before anything is loaded.
                if (pubXMLFileLst[j].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[j].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (pubXMLFileLst[j].TS_BB_BXX.BDH == inBDH)
                {
                    // The formulas load on every call, before the IsLoadData check. A repeated
                    // call therefore refreshes the formulas but returns here without reloading
                    // data. The flag is set before the loader runs, so a later call also returns
                    // here even if the first load threw.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[j].IsLoadData)
                        return;
                    pubXMLFileLst[j].IsLoadData = true;
                    break;
                }
            }


            // Each check compares inBDH with one report number, so at most one loader runs. A
            // number with no matching check gets formulas only.
            if (inBDH == 20302008)
            {
                #region 加载20302008

                LoadYYS20302008(sv);
                #endregion
            }
            if (inBDH == 20302009)
            {
                #region 加载20302009
                LoadYYS20302009(sv);
                #endregion
            }

            if (inBDH == 20302010)
            {
                #region 加载20302010
                LoadYYS20302010(sv);
                #endregion
            }

            if (inBDH == 20302011)
            {
                #region 加载20302011
                LoadYYS20302011(sv);
                #endregion
            }

            if (inBDH == 20302013)
            {
                #region 加载20302013
                LoadYYS20302013(sv);
                #endregion
            }

            if (inBDH == 20301001)
            {
                #region 加载20301001 

                LoadYYS_20301001(sv);
                #endregion
            }

            if (inBDH == 20301002)
            {
                #region 加载20301002
                LoadYYS_20301002(sv);
                #endregion
            }

            if (inBDH == 20301003)
            {
                #region 加载20301003
                LoadYYS_20301003(sv);
                #endregion
            }

            if (inBDH == 20301004)
            {
                #region 加载20301004
                LoadYYS_20301004(sv);

                #endregion
            }

            if (inBDH == 20301005)
            {
                #region 加载20301005
                LoadYYS_20301005(sv);
                #endregion
            }

            if (inBDH == 20301006)
            {
                #region 加载20301006
                LoadYYS_20301006(sv);
                #endregion
            }


            if (inBDH == 20302001)
            {
                #region 加载20302001
                LoadYYS_20302001(sv);
                #endregion
            }


            if (inBDH == 20302002)
            {
                #region 加载20302002
                LoadYYS_20302002(sv);
                #endregion
            }


            if (inBDH == 20302003)
            {
                #region 加载20302003
                LoadYYS_20302003(sv);
                #endregion
            }

            if (inBDH == 20302004)
            {
                #region 加载20302004
                LoadYYS_20302004(sv);
                #endregion
            }

            if (inBDH == 20302005)
            {
                #region 加载20302005
                LoadYYS_20302005(sv);
                #endregion
            }


            if (inBDH == 20302006)
            {
                #region 加载20302006
                LoadBusinessTax20302006(sv);
                #endregion
            }

            if (inBDH == 20302007)
            {
                #region 加载20302007
                LoadBusinessTax20302007(sv);
                #endregion
            }

            if (inBDH == 20302012)
            {
                #region 加载20302012
                LoadBusinessTax20302012(sv);
                #endregion
            }

            if (inBDH == 20303001)
            {
                #region 加载20303001
                LoadBusinessTax20303001(sv);
                #endregion
            }


        }
        /// <summary>
        /// 加载20302008
        /// </summary>
        private void LoadYYS20302008(SheetView sv)
        {
            #region 单元判断月季年
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            // This report always uses the monthly period string, unlike the other loaders, which
            // switch on CW_YJNBZ.
            string SKSSQS = TS_SB_Date.MonthString;
            string sSKSSSpan = TS_SB_Date.MonthSpanString;
            #endregion
            #region 加载
            // The header record is found by the company's G3_djxh, the report number and the
            // period. Its BXH keys the main record, whose first row supplies the taxpayer id,
            // name, fill date and two values in the second-to-last row.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302008, SKSSQS);//表首与表体
            if (model != null)
            {
                IList<TS_DSSBB_MAIN> yssbbmain = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);//从数据库获得对象

                if (yssbbmain.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + yssbbmain[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称（章）   " + yssbbmain[0].nsrmc.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 7].Text = "填表日期：" + yssbbmain[0].tbrq.ToString();
                    // The row index comes from sv.RowCount, but the text goes into the active
                    // sheet.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 2].Text = yssbbmain[0].qccjlx.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 14].Text = yssbbmain[0].yslxzj.ToString();
                }
            }

            //如果有 ，加载
            TS_BB_BSY modelzb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302008, SKSSQS);
            if (modelzb != null)
            {
                // SFGSJY == 1 turns formula checking on and any other value turns it off. The
                // handler is called directly with nulls so the setting takes effect right away.
                if (modelzb.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_YYS_20302008> zbmodels = BLLInstance.CreateTS_YYS_20302008().GetModelList("BXH=" + modelzb.BXH);
                if (zbmodels.Count > 0)
                {
                    // This runs before the loop reads sv.RowCount, so the loop bound includes any
                    // rows it adds.
                    AddRow_20302008();
                    // The bound comes from the sheet, not from zbmodels.Count, so there must be at
                    // least RowCount - 10 records. For example, a RowCount of 14 copies records 0
                    // to 3 into rows 6 to 9.
                    for (int index = 0; index < sv.RowCount - 10; index++)
                    {

                        sv.Cells[index + 6, 0].Text = zbmodels[index].sbh.ToString();
                        sv.Cells[index + 6, 1].Text = zbmodels[index].qyrq.ToString();
                        sv.Cells[index + 6, 2].Text = zbmodels[index].hbmc.ToString();
                        sv.Cells[index + 6, 4].Text = zbmodels[index].zhl.ToString();
                        sv.Cells[index + 6, 5].Text = zbmodels[index].dkyb.ToString();
                        sv.Cells[index + 6, 6].Text = zbmodels[index].dkrmb.ToString();
                        sv.Cells[index + 6, 7].Text = zbmodels[index].yl1.ToString();
                        sv.Cells[index + 6, 8].Text = zbmodels[index].bjlxyb.ToString();
                        sv.Cells[index + 6, 9].Text = zbmodels[index].bjlxrmb.ToString();
                        sv.Cells[index + 6, 11].Text = zbmodels[index].bwlxyb.ToString();
                        sv.Cells[index + 6, 12].Text = zbmodels[index].bwlxrmb.ToString();
                        sv.Cells[index + 6, 13].Text = zbmodels[index].yl2.ToString();
                        sv.Cells[index + 6, 15].Text = zbmodels[index].zdlxyb.ToString();
                        sv.Cells[index + 6, 16].Text = zbmodels[index].zdlxrmb.ToString();
                        sv.Cells[index + 6, 17].Text = zbmodels[index].cjlxyb.ToString();
                        sv.Cells[index + 6, 18].Text = zbmodels[index].cjlxrmb.ToString();
                        sv.Cells[index + 6, 19].Text = zbmodels[index].yslx.ToString();
                        sv.Cells[index + 6, 20].Text = zbmodels[index].bz.ToString();

                    }
                    //重新计算表合计行 
                    SumSparseColumnTotals();
                }

            }
            else
            {
                // 没有， 不加载，计算
                this.tsbFormula.Checked = true;
                // With no saved header, formula mode is switched on so the sheet computes its own
                // values.
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Shows the report status for the period string used in the lookups above.
            FpSOperater.DisplayBBZT(fpSpread1, SKSSQS);
            #endregion
        }

        /// <summary>
        /// 加载20302009
        /// </summary>
        private void LoadYYS20302009(SheetView sv)
        {
            #region 单元判断月季年
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SKSSQS = null;
            string sSKSSSpan = string.Empty;
            // The period key follows CW_YJNBZ. For example, 3 selects YearString. Any other value
            // falls back to MonthString and leaves the span string empty.
            switch (YJNBZ)
            {
                case 1://月报
                    SKSSQS = TS_SB_Date.MonthString;
                    sSKSSSpan = TS_SB_Date.MonthSpanString;
                    break;
                case 2://季报
                    SKSSQS = TS_SB_Date.SeasonString;
                    sSKSSSpan = TS_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    SKSSQS = TS_SB_Date.YearString;
                    sSKSSSpan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SKSSQS = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 头
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称（章）：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The fill date is always today's date, formatted as year, month and day with Chinese
            // unit characters.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            #endregion

            #region 加载
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302009, SKSSQS);//表首与表体
            if (model != null)
            {
                // Called only when a saved header exists, before the formula toggle is set and
                // before rows are copied.
                AddRow_20302009();
                //如果有 ，加载
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_YYS_20302009> zbmodels = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model.BXH);
                // The loop stops at Count - 1, so the last record is not copied. For example, 5
                // records fill rows 5 to 8 from records 0 to 3. An empty list gives a bound of -1
                // and copies nothing.
                for (int index = 0; index < zbmodels.Count - 1; index++)
                {

                    sv.Cells[index + 5, 0].Text = zbmodels[index].dm.ToString();
                    sv.Cells[index + 5, 1].Text = zbmodels[index].hbmc.ToString();
                    sv.Cells[index + 5, 2].Text = zbmodels[index].zhl.ToString();
                    sv.Cells[index + 5, 3].Text = zbmodels[index].zmcj.ToString();
                    sv.Cells[index + 5, 4].Text = zbmodels[index].zmrj.ToString();
                    sv.Cells[index + 5, 5].Text = zbmodels[index].jc.ToString();
                    sv.Cells[index + 5, 6].Text = zbmodels[index].zrmbjc.ToString();
                }
                //重新计算表合计行 
                SumColumns678Totals();
            }
            else
            {
                // 没有， 不加载，计算
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Runs after both branches, so it reads the active sheet either as loaded data or in
            // formula mode.
            profitValues = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            FpSOperater.DisplayBBZT(fpSpread1, SKSSQS);
            #endregion

        }

        /// <summary>
        /// 加载20302010
        /// </summary>
        private void LoadYYS20302010(SheetView sv)
        {
            #region 单元判断月季年
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SKSSQS = null;
            string sSKSSSpan = string.Empty;
            // Same period selection as the 20302009 loader; a value outside 1 to 3 falls back to
            // MonthString.
            switch (YJNBZ)
            {
                case 1://月报
                    SKSSQS = TS_SB_Date.MonthString;
                    sSKSSSpan = TS_SB_Date.MonthSpanString;
                    break;
                case 2://季报
                    SKSSQS = TS_SB_Date.SeasonString;
                    sSKSSSpan = TS_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    SKSSQS = TS_SB_Date.YearString;
                    sSKSSSpan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SKSSQS = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称（章）：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");

            #region 加载
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302010, SKSSQS);//表首与表体
            if (model != null)
            {
                AddRow_20302010();

                //如果有 ，加载
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are read through the 20302009 business layer, keyed by this report's
                // BXH.
                IList<TS_YYS_20302009> zbmodels = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model.BXH);
                // Columns 0 to 6 go to row index + 5, but columns 7 and 8 go to row index + 7. For
                // record 0, dm lands in row 5 and sqzrfc in row 7. The last record is skipped, as
                // in the 20302009 loader.
                for (int index = 0; index < zbmodels.Count - 1; index++)
                {

                    sv.Cells[index + 5, 0].Text = zbmodels[index].dm.ToString();
                    sv.Cells[index + 5, 1].Text = zbmodels[index].hbmc.ToString();
                    sv.Cells[index + 5, 2].Text = zbmodels[index].zhl.ToString();
                    sv.Cells[index + 5, 3].Text = zbmodels[index].zmcj.ToString();
                    sv.Cells[index + 5, 4].Text = zbmodels[index].zmrj.ToString();
                    sv.Cells[index + 5, 5].Text = zbmodels[index].jc.ToString();
                    sv.Cells[index + 5, 6].Text = zbmodels[index].zrmbjc.ToString();
                    sv.Cells[index + 7, 7].Text = zbmodels[index].sqzrfc.ToString();
                    sv.Cells[index + 7, 8].Text = zbmodels[index].jcye.ToString();
                }
                //重新计算表合计行 
                SumColumns678TotalsVariant();
            }
            else
            {
                // 没有， 不加载，计算
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Refreshes profitValues from the active sheet, with the same arguments as the other
            // loaders.
            profitValues = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            FpSOperater.DisplayBBZT(fpSpread1, SKSSQS);
            #endregion

        }

        /// <summary>
        /// 加载20302011
        /// </summary>
        private void LoadYYS20302011(SheetView sv)
        {
            #region 单元判断月季年
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SKSSQS = null;
            string sSKSSSpan = string.Empty;
            // Period selection matches the other loaders; an unlisted CW_YJNBZ value gives
            // MonthString.
            switch (YJNBZ)
            {
                case 1://月报
                    SKSSQS = TS_SB_Date.MonthString;
                    sSKSSSpan = TS_SB_Date.MonthSpanString;
                    break;
                case 2://季报
                    SKSSQS = TS_SB_Date.SeasonString;
                    sSKSSSpan = TS_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    SKSSQS = TS_SB_Date.YearString;
                    sSKSSSpan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SKSSQS = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 头
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称（章）：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // On this sheet the fill date goes in column 1 of row 2.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            #endregion

            #region 加载
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302011, SKSSQS);//表首与表体
            if (model != null)
            {

                AddRow_20302011();
                //如果有 ，加载
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows again come from the 20302009 business layer, using this report's
                // BXH.
                IList<TS_YYS_20302009> zbmodels = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model.BXH);
                // The bound <= Count - 2 is the same as < Count - 1. For example, 4 records copy
                // records 0 to 2. Columns 0 to 3 start at row 5, and the last two columns start
                // two rows lower, at row 7.
                for (int index = 0; index <= zbmodels.Count - 2; index++)
                {

                    sv.Cells[index + 5, 0].Text = zbmodels[index].hbmc.ToString();
                    sv.Cells[index + 5, 1].Text = zbmodels[index].zmcj.ToString();
                    sv.Cells[index + 5, 2].Text = zbmodels[index].zmrj.ToString();
                    sv.Cells[index + 5, 3].Text = zbmodels[index].jc.ToString();
                    sv.Cells[index + 7, 4].Text = zbmodels[index].sqzrfc.ToString();
                    sv.Cells[index + 7, 5].Text = zbmodels[index].jcye.ToString();
                }
                //重新计算表合计行 
                SumColumns1To5Totals();
            }
            else
            {
                // 没有， 不加载，计算
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Refreshes profitValues after the sheet is filled or switched to formula mode.
            profitValues = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            FpSOperater.DisplayBBZT(fpSpread1, SKSSQS);
            #endregion

        }

        /// <summary>
        /// 加载20302013
        /// </summary>
        private void LoadYYS20302013(SheetView sv)
        {
            #region 单元判断月季年
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SKSSQS = null;
            string sSKSSSpan = string.Empty;
            // Same period choice as the other loaders. Only cases 1 to 3 set the span string, so
            // an unlisted value leaves it empty.
            switch (YJNBZ)
            {
                case 1://月报
                    SKSSQS = TS_SB_Date.MonthString;
                    sSKSSSpan = TS_SB_Date.MonthSpanString;
                    break;
                case 2://季报
                    SKSSQS = TS_SB_Date.SeasonString;
                    sSKSSSpan = TS_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    SKSSQS = TS_SB_Date.YearString;
                    sSKSSSpan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SKSSQS = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 头
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称（章）：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The period span text goes into row 2, column 4. It is blank when the period came
            // from the default case.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sSKSSSpan;

            //填表日期
            fpSpread1.ActiveSheet.Cells[2, 6].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            #endregion
            #region 加载
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302013, SKSSQS);//表首与表体
            // This report has no row-adding call, so it relies on rows already in the sheet.
            if (model != null)
            {
                //如果有 ，加载
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_YYS_20302013> zbmodels = BLLInstance.CreateTS_YYS_20302013().GetModelList("BXH=" + model.BXH);
                // Every record is copied, starting at row 4 in columns 4 to 8. For example, 3
                // records fill rows 4 to 6. No total recomputation follows.
                for (int index = 0; index < zbmodels.Count; index++)
                {
                    sv.Cells[index + 4, 4].Text = zbmodels[index].lc.ToString();
                    sv.Cells[index + 4, 5].Text = zbmodels[index].bjs.ToString();
                    sv.Cells[index + 4, 6].Text = zbmodels[index].sntq.ToString();
                    sv.Cells[index + 4, 7].Text = zbmodels[index].bnlj.ToString();
                    sv.Cells[index + 4, 8].Text = zbmodels[index].sntqlj.ToString();

                }
            }
            else
            {
                // 没有， 不加载，计算
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Refreshes profitValues from the active sheet after either branch.
            profitValues = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            // Shows the report status for this period.
            FpSOperater.DisplayBBZT(fpSpread1, SKSSQS);
            #endregion

        }
        #endregion

    }
}
