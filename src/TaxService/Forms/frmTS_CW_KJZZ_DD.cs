/*
 * Lets a user fill in, check, save and declare four financial statement sheets held in one
 * FarPoint spread, each identified by an integer Tag matched against EnumTS_SB_UISZDM values. The
 * Shown handler builds pubXMLFileLst, which has one entry per table read from the database plus
 * session flags such as IsLoadXML, IsLoadData and the editing state, and passes it to FpSOperater
 * to build the sheets. Data loads lazily: a sheet's stored values are read only the first time it
 * becomes active through a tab click, which sets bIsClickSheet for ActiveSheetChanged. The load,
 * save, clear, reset and lock paths choose the period string SSSQ from
 * PublicInfo.Sys_Comp.CW_YJNBZ: 1 is month, 2 is season, 3 is year, and anything else is month.
 * Saving finds or creates a TS_BB_BSY header row for the taxpayer, sheet and period, then sends
 * all of that sheet's line rows under the header's BXH, and declaring, resetting and UpdateSBState
 * keep the spread's lock state in step with the declaration record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZZ_DD : Form, IFormState, ITS_SB_DeclareState
    {

        //申请启动日期
        private string sq_start = "";
        //申请终止日期
        private string sq_stop = "";

        //模块类型
        private EnumModuleType pubModuleType = EnumModuleType.SheBao;

        //表XML文件
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        //是否点击Sheet
        private bool bIsClickSheet = false;

        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }

        /// <summary>
        /// 资产合计
        /// </summary>
        private decimal[] srzc;

        /// <summary>
        /// 资产负债表
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// Builds the controls, allocates the 100-slot srzc array and then runs init_var, so
        /// sq_start, sq_stop and the 150-slot zcfzb array are set before any event handler can run.
        /// Nothing is read from the database here; pubXMLFileLst stays empty until the Shown event.
        /// </summary>
        public frmTS_CW_KJZZ_DD()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// Sets sq_start and sq_stop to the start and end strings of the current month, season or
        /// year from TS_SB_Date, chosen by CW_YJNBZ. Any value other than 2 or 3, including 0,
        /// falls back to the month pair, the same fallback the SSSQ switches elsewhere use. The
        /// method is public, so calling it again re-reads CW_YJNBZ and also replaces zcfzb with a
        /// fresh empty array.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
                case 2: sq_start = TS_SB_Date.SeasonStartString; sq_stop = TS_SB_Date.SeasonEndString; break;
                case 3: sq_start = TS_SB_Date.YearStartString; sq_stop = TS_SB_Date.YearEndString; break;
                default: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
            }

            zcfzb = new string[150];
        }

        /// <summary>
        /// 加载财务报表相关信息
        /// date:2015-3-23
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first is needed because the method fills the current list in place; without
            // it a second call on the same list would append a duplicate entry for every table.
            pubXMLFileLst.Clear();

            // Reads the table definitions for this statement group and sorts them by OrderNo, so
            // pubXMLFileLst holds the tables in that order.
            List<TS_BB_BXX> BXXList = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW);
            BXXList = BXXList.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < BXXList.Count; i++)
            {
                // Each entry starts with both load flags false. Path.Combine joins the program's
                // BBBY folder with XmlPath, and returns XmlPath unchanged if it is an absolute
                // path. Required tables (IsMust == 1) start visible; any other value, such as 0,
                // starts hidden until the selection step below shows it.
                TS_XMLFileInfoEx fileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = BXXList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", BXXList[i].XmlPath),
                    IsMust = (BXXList[i].IsMust == 1 ? true : false),
                    IsVisible = (BXXList[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(fileInfo);
            }

            // The period key for the selection lookup follows the same CW_YJNBZ rule as init_var:
            // 2 gives the season string, 3 the year string, and anything else the month string.
            string SSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Fetches the tables this taxpayer (by NSRSBH) has chosen for the period and makes
            // each matching entry visible. Matching is by BDH and stops at the first hit. A
            // selected BDH with no entry in the list is ignored, and nothing here hides a required
            // table. Example: an optional table with IsMust 0 becomes visible only when its BDH
            // appears in BXXSelList.
            List<TS_BB_BXXSel> BXXSelList = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW, SSSQ);
            for (int i = 0; i < BXXSelList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (BXXSelList[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 填报界面加载
        /// Date:2015-3-23
        /// </summary>
        private void frmTS_CW_KJZZ_DD_Load(object sender, EventArgs e)
        {
            // In audit mode the declare and feedback buttons are hidden, while saving and viewing
            // stay available.
            if (ModuleType == EnumModuleType.ShenHe) //审核
            {
                tsbDeclare.Visible = false;
                tsbFeedback.Visible = false;
            }

            // Lets pending window messages run before the layout changes below.
            Application.DoEvents();

            // The lower info panel starts hidden. The splitter is set to two thirds of the
            // container height with integer division: a height of 509 gives 509 / 3 = 169, and 169
            // * 2 = 338.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With column generation off, the grids keep only their designer-defined columns when
            // tsbDeclare_Click assigns a list as DataSource.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Hidden for every module type and after the audit-mode check above, so the feedback
            // button does not show once Load has run.
            tsbFeedback.Visible = false; // 注释反馈功能按钮
        }

        /// <summary>
        /// 界面显示事件
        /// date:2015-3-23
        /// </summary>
        private void frmTS_CW_KJZZ_DD_Shown(object sender, EventArgs e)
        {
            // The list is built here rather than in Load, so the form is already on screen when
            // the database reads run. The list must be filled before LoadSpreadSheetEx receives
            // it.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // ActiveSheetChanged does nothing unless bIsClickSheet is set, so the flag is raised
            // and the handler is called directly. This loads the first active sheet's data,
            // filling instructions and lock state.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // A reminder shown only when the company's QYDM is 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载申报数据
        /// Date:2015-3-23
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals inBDH. If several sheets match, the last one wins;
            // if none matches, svCurrent stays a new empty SheetView that is not part of
            // fpSpread1.
            SheetView svCurrent = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    svCurrent = fpSpread1.Sheets[i];
                }
            }

            // Refuses to load data for a table whose entry is not marked IsLoadXML. The exception
            // goes to the caller, such as ActiveSheetChanged or the force-load loop in
            // Save_SB_All.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Load_FormulaEn runs on every activation, so the formula-check state for this table
            // is applied again even when its data is already loaded. IsLoadData makes the database
            // read happen once per entry. The flag is set before the loader runs, so a loader that
            // throws is not retried for that entry; only replacing pubXMLFileLst, as
            // tsbSelect_Click does, starts over with fresh flags.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        //如果数据已经加载，就退出，不再加载；否则进入加载数据程序
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }


            // Dispatches on the table code. A BDH matching none of the four codes gets its flag
            // set but no data. The loaders write header cells through fpSpread1.ActiveSheet and
            // line values through sv; these are the same sheet when the call comes from
            // ActiveSheetChanged.
            if (inBDH == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ)
            {
                LoadCW_KJZZ_DD_ZCFZ(svCurrent);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb)
            {
                LoadCW_KJZZ_DD_Lrb(svCurrent);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb)
            {
                LoadCW_KJZZ_DD_Xjllb(svCurrent);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy)
            {
                LoadCW_KJZZ_DD_Syzqy(svCurrent);
            }
        }

        /// <summary>
        /// 加载资产负债表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_DD_ZCFZ(SheetView sv)
        {
            // CW_YJNBZ chooses both the period key SSSQ for the database lookup and the span text
            // shown on the sheet: 1 is month, 2 is season, 3 is year, and anything else is month.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            string strTime = string.Empty;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    strTime = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    strTime = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Fills the header cells with the current date in year, month and day form with
            // Chinese markers, and puts the span text from its eighth character onward in [2,6].
            // Substring(7) throws if the text is shorter than seven characters. The taxpayer
            // number goes in [1,2] and the taxpayer name in [2,2].
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 6].Text = strTime.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header record by registration number G3_djxh, table code and period;
            // its BXH is the key for the line records.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ, SSSQ);
            if (bsy != null)
            {
                // Setting Checked raises CheckedChanged only when the value actually changes. The
                // handler is therefore also called directly, so its work runs even when the button
                // already held the stored SFGSJY value.
                if (bsy.SFGSJY == 1)//勾选
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Line records are fetched with a filter string built from the header's BXH.
                IList<TS_CW_KJZZ_DD_Zcfzb> zcfzbLst = BLLInstance.CreateTS_CW_KJZZ_DD_Zcfzb().GetModelList("BXH=" + bsy.BXH);

                // Rows 5 to 26 hold two column groups: a line number in column 1 with amounts in
                // columns 2 and 3, and a second line number in column 5 with amounts in columns 6
                // and 7. Each record is matched by LC against both line numbers. Example: if row
                // 10 shows 5 in column 1 and a record has LC 5, QMYE 100 and NCYE 80, cells [10,2]
                // and [10,3] become 100 and 80. If two records share an LC, the later one wins.
                int row;
                for (row = 5; row <= 26; row++) // 初始化指定数据
                {
                    int rowNo1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[row, 1].Text);
                    int rowNo5 = TS_DataConvert.GetInt32FromCellText(sv.Cells[row, 5].Text);
                    for (int i = 0; i < zcfzbLst.Count; i++)
                    {
                        if (zcfzbLst[i].LC == rowNo1)
                        {
                            sv.Cells[row, 2].Text = zcfzbLst[i].QMYE.ToString();
                            sv.Cells[row, 3].Text = zcfzbLst[i].NCYE.ToString();
                        }

                        if (zcfzbLst[i].LC == rowNo5)
                        {
                            sv.Cells[row, 6].Text = zcfzbLst[i].QMYE.ToString();
                            sv.Cells[row, 7].Text = zcfzbLst[i].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no header record yet, formula checking defaults to on and the template is
                // left unfilled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Replaces zcfzb with what frmTS_SB_Extract.init_str_model returns for the active
            // sheet with arguments 3, 7 and 34, called after the cells are filled.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status display for the period; each of the four loaders and
            // four savers ends with this call.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 利润表数据加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_DD_Lrb(SheetView sv)
        {
            // Same period mapping as the balance-sheet loader, giving the lookup key and the span
            // text.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            string strTime = string.Empty;

            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    strTime = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    strTime = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Sets only the span text at [3,2] and the taxpayer number and name. Unlike the
            // balance sheet, this sheet gets no date cell.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = strTime.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header record for this table and period; its SFGSJY drives the
            // formula-check button as in the balance-sheet loader.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb, SSSQ);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)//勾选
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_KJZZ_DD_Lrb> lrbLst = BLLInstance.CreateTS_CW_KJZZ_DD_Lrb().GetModelList("BXH=" + bsy.BXH);

                // Rows 5 to 34 carry one line number in column 1. A record with a matching LC puts
                // BQJE into column 2 and SQJE into column 3. An empty list leaves the template
                // untouched. These are the same rows SaveSheet2 reads back.
                if (lrbLst.Count > 0)
                {
                    int row;
                    for (row = 5; row <= 34; row++) // 初始化指定数据
                    {
                        int LC = TS_DataConvert.GetInt32FromCellText(sv.Cells[row, 1].Text);
                        for (int i = 0; i < lrbLst.Count; i++)
                        {
                            if (lrbLst[i].LC == LC)
                            {
                                sv.Cells[row, 2].Text = lrbLst[i].BQJE.ToString();
                                sv.Cells[row, 3].Text = lrbLst[i].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // With no header record, formula checking is switched on and no values are filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 加载现金流量表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_DD_Xjllb(SheetView sv)
        {
            // Same period mapping as the other loaders.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            string strTime = string.Empty;

            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    strTime = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    strTime = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Same header cells as the income sheet: span text at [3,2], taxpayer number and name
            // below it in column 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = strTime.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header for this table and period; without one, formula checking
            // defaults to on.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb, SSSQ);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)//勾选
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_KJZZ_DD_Xjllb> xjllbLst = BLLInstance.CreateTS_CW_KJZZ_DD_Xjllb().GetModelList("BXH=" + bsy.BXH);

                if (xjllbLst.Count > 0)
                {
                    int row;
                    // Same LC matching as the income sheet, but over rows 6 to 41, which is the
                    // range SaveSheet3 reads back.
                    for (row = 6; row <= 41; row++) // 初始化指定数据
                    {
                        int LC = TS_DataConvert.GetInt32FromCellText(sv.Cells[row, 1].Text);
                        for (int i = 0; i < xjllbLst.Count; i++)
                        {
                            if (xjllbLst[i].LC == LC)
                            {
                                sv.Cells[row, 2].Text = xjllbLst[i].BQJE.ToString();
                                sv.Cells[row, 3].Text = xjllbLst[i].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 加载所有者权益数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_DD_Syzqy(SheetView sv)
        {
            // Same period mapping as the other loaders.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            string strTime = string.Empty;

            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    strTime = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    strTime = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    strTime = TS_SB_Date.MonthSpanString;
                    break;
            }

            // This sheet's layout differs from the others: the span text goes to [2,8], and the
            // taxpayer number and name go to column 1 instead of column 2.
            fpSpread1.ActiveSheet.Cells[2, 8].Text = strTime.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header for this table and period; its SFGSJY sets the formula-check
            // button before the rows are filled.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy, SSSQ);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)//勾选
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // SaveSheet4 writes rows 5 to 38 as 34 records with LC = row + 1. A list returned
                // in that LC order therefore puts each record back on the row it came from. A
                // shorter list leaves the lower rows as they were.
                IList<TS_CW_KJZZ_DD_Syzqy> syzqyLst = BLLInstance.CreateTS_CW_KJZZ_DD_Syzqy().GetModelList("BXH=" + bsy.BXH);

                // Rows line up by position in the list, not by LC. List item k goes to grid row
                // k+5, and every item in the list is written back.
                // Cells that contain "--" are template placeholders and are left alone.
                for (int row = 0; row < syzqyLst.Count; row++)
                {
                    if (!sv.Cells[row + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 2].Text = syzqyLst[row].BN1.ToString();
                    }
                    if (!sv.Cells[row + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 3].Text = syzqyLst[row].BN2.ToString();
                    }
                    if (!sv.Cells[row + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 4].Text = syzqyLst[row].BN3.ToString();
                    }
                    if (!sv.Cells[row + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 5].Text = syzqyLst[row].BN4.ToString();
                    }
                    if (!sv.Cells[row + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 6].Text = syzqyLst[row].BN5.ToString();
                    }
                    if (!sv.Cells[row + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 7].Text = syzqyLst[row].BN6.ToString();
                    }
                    if (!sv.Cells[row + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 8].Text = syzqyLst[row].SN1.ToString();
                    }
                    if (!sv.Cells[row + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 9].Text = syzqyLst[row].SN2.ToString();
                    }
                    if (!sv.Cells[row + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 10].Text = syzqyLst[row].SN3.ToString();
                    }
                    if (!sv.Cells[row + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 11].Text = syzqyLst[row].SN4.ToString();
                    }
                    if (!sv.Cells[row + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 12].Text = syzqyLst[row].SN5.ToString();
                    }
                    if (!sv.Cells[row + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[row + 5, 13].Text = syzqyLst[row].SN6.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Status display refresh, reached whether or not a header record existed.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        #region 保存相关方法
        /// <summary>
        /// 保存数据合法性检查
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // The balance rule is enforced only while formula checking is on, and the button's
            // current state is used for whichever sheet is passed in. For the balance sheet, row
            // 26 must agree across the two column groups: column 2 with column 6 and column 3 with
            // column 7. Example: 1000 in [26,2] and 999.5 in [26,6] fails with a warning naming
            // the sheet. Every other sheet passes.
            if (tsbFormula.Checked)
            {
                if (Convert.ToInt32(sv.Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "16行数据不等于37行数据");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 保存按钮点击
        /// Date:2015-3-23
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any in-cell edit first, so the cell Text read by Check_Data and the savers
            // includes a value still being typed.
            fpSpread1.StopCellEditing();

            try
            {
                // A failed check returns before saving and before the operation log entry is
                // written.
                if (!Check_Data(fpSpread1.ActiveSheet)) return;

                // Only the active sheet is saved, and its Tag picks one of the four savers. A
                // sheet with another Tag saves nothing but still shows the success message.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved flag only after a save completes without an exception, so a
                // failed save still counts as unsaved for IsEditing and tsbDeclare_Click.
                FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), false);
            }
            catch (Exception err)
            {
                // Any failure in checking or saving is logged and reported to the user as a
                // warning rather than escaping the click handler.
                Log.Error(err);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after both a successful save and a caught error.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-保险公司-保存数据");
        }

        /// <summary>
        /// 资产负债表保存
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The BDH from the sheet's Tag is used to read this table's formula-check flag from
            // pubXMLFileLst.
            int BDH = Convert.ToInt32(sheet.Tag);

            // Period key for the header lookup, using the same CW_YJNBZ mapping as the loaders.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Finds or creates the header record. When none exists for this registration number,
            // table and period, a new one is added with empty QSSJ and JZSJ and then read back,
            // because BXH is not set on the new model and the line records need it.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ, SSSQ);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                {
                    model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    model.BDH = (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ;
                    model.SSSQ = SSSQ;
                    model.LRSJ = DateTime.Now;
                    model.QSSJ = string.Empty;
                    model.JZSJ = string.Empty;
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); //是否公式校验
                    model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                }
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ, SSSQ);
            }

            if (bsy != null)
            {
                // On both paths SFGSJY is refreshed from the current formula-check setting and
                // written, so a save also stores a change to the check alone.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Reads the left column group for rows 5 to 26: the line number from column 1 and
                // the amounts from columns 2 and 3. Rows whose line-number cell converts to 0 are
                // skipped.
                IList<TS_CW_KJZZ_DD_Zcfzb> zcfzbLst = new List<TS_CW_KJZZ_DD_Zcfzb>();
                for (int row = 5; row <= 26; row++)
                {
                    TS_CW_KJZZ_DD_Zcfzb zcfzb = new TS_CW_KJZZ_DD_Zcfzb();
                    {
                        zcfzb = new TS_CW_KJZZ_DD_Zcfzb()
                        {
                            BXH = bsy.BXH,
                            LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[row, 1].Text),
                            QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                            NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text)
                        };
                        if (zcfzb.LC == 0) continue;
                        fpSpread1.StopCellEditing();
                        zcfzbLst.Add(zcfzb);
                    }
                }
                // A second pass over the same rows reads the right group from columns 5, 6 and 7,
                // so the list holds all left-side lines before the right-side ones.
                for (int row = 5; row <= 26; row++)
                {
                    TS_CW_KJZZ_DD_Zcfzb zcfzb = new TS_CW_KJZZ_DD_Zcfzb();
                    {
                        zcfzb = new TS_CW_KJZZ_DD_Zcfzb()
                        {
                            BXH = bsy.BXH,
                            LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[row, 5].Text),
                            QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                            NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text)
                        };
                        if (zcfzb.LC == 0) continue;
                        fpSpread1.StopCellEditing();
                        zcfzbLst.Add(zcfzb);
                    }
                }
                // The full set of lines for this header is passed in one call together with BXH,
                // not only the cells that changed.
                BLLInstance.CreateTS_CW_KJZZ_DD_Zcfzb().DeleteAddTran(bsy.BXH, zcfzbLst);
            }

            // Writes the operation log entry and refreshes the status display once the lines have
            // been sent.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-典当公司-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 利润表保存
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // BDH from the sheet's Tag selects the formula-check flag saved into SFGSJY.
            int BDH = Convert.ToInt32(sheet.Tag);

            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Same find-or-create of the header record as SaveSheet1, for the income table code.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb, SSSQ);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                {
                    model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    model.BDH = (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb;
                    model.SSSQ = SSSQ;
                    model.LRSJ = DateTime.Now;
                    model.QSSJ = string.Empty;
                    model.JZSJ = string.Empty;
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); //是否公式校验
                    model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                }
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb, SSSQ);
            }

            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                IList<TS_CW_KJZZ_DD_Lrb> lrb = new List<TS_CW_KJZZ_DD_Lrb>();
                {
                    // Reads rows 5 to 34, the same range LoadCW_KJZZ_DD_Lrb fills. LC comes from
                    // column 1, BQJE from column 2 and SQJE from column 3; rows with LC 0 are
                    // skipped.
                    for (int row = 5; row <= 34; row++)
                    {
                        TS_CW_KJZZ_DD_Lrb lrbModel = new TS_CW_KJZZ_DD_Lrb();
                        {
                            lrbModel = new TS_CW_KJZZ_DD_Lrb()
                            {
                                BXH = bsy.BXH,
                                LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[row, 1].Text),
                                BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                                SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text)
                            };
                            if (lrbModel.LC == 0) continue;
                            fpSpread1.StopCellEditing();
                            lrb.Add(lrbModel);
                        }
                    }
                    // Sends every collected line for this BXH in a single call.
                    BLLInstance.CreateTS_CW_KJZZ_DD_Lrb().DeleteAddTran(bsy.BXH, lrb);
                }
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 现金流量表保存
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // BDH from the sheet's Tag selects the formula-check flag saved into SFGSJY.
            int BDH = Convert.ToInt32(sheet.Tag);

            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Same find-or-create of the header record as SaveSheet1, for the cash-flow table
            // code.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb, SSSQ);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                {
                    model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    model.BDH = (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb;
                    model.SSSQ = SSSQ;
                    model.LRSJ = DateTime.Now;
                    model.QSSJ = string.Empty;
                    model.JZSJ = string.Empty;
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); //是否公式校验
                    model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                }
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb, SSSQ);
            }

            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                IList<TS_CW_KJZZ_DD_Xjllb> xjllbLst = new List<TS_CW_KJZZ_DD_Xjllb>();
                {
                    // Reads rows 6 to 41 to match the loader's range, with the same column layout
                    // and LC 0 skip as SaveSheet2.
                    for (int row = 6; row <= 41; row++)
                    {
                        TS_CW_KJZZ_DD_Xjllb xjllb = new TS_CW_KJZZ_DD_Xjllb();
                        {
                            xjllb = new TS_CW_KJZZ_DD_Xjllb()
                            {
                                BXH = bsy.BXH,
                                LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[row, 1].Text),
                                BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                                SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text)
                            };
                            if (xjllb.LC == 0) continue;
                            fpSpread1.StopCellEditing();
                            xjllbLst.Add(xjllb);
                        }
                    }
                    // Sends every collected line for this BXH in a single call.
                    BLLInstance.CreateTS_CW_KJZZ_DD_Xjllb().DeleteAddTran(bsy.BXH, xjllbLst);
                }
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 所有者权益(或股东权益)变动表
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            // BDH from the sheet's Tag selects the formula-check flag saved into SFGSJY.
            int BDH = Convert.ToInt32(sheet.Tag);

            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Same find-or-create of the header record as SaveSheet1, for the equity table code.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy, SSSQ);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                {
                    model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    model.BDH = (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy;
                    model.SSSQ = SSSQ;
                    model.LRSJ = DateTime.Now;
                    model.QSSJ = string.Empty;
                    model.JZSJ = string.Empty;
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); //是否公式校验
                    model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                }
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy, SSSQ);
            }

            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                IList<TS_CW_KJZZ_DD_Syzqy> syzqy = new List<TS_CW_KJZZ_DD_Syzqy>();
                {
                    // Unlike the other savers, LC is not read from the sheet but derived from the
                    // row index: row 5 becomes LC 6 and row 38 becomes LC 39, so every row in the
                    // range is stored, 34 records in all. Columns 2 to 7 go to BN1 through BN6,
                    // and columns 8 to 13 go to SN1 through SN6.
                    for (int row = 5; row <= 38; row++)
                    {
                        TS_CW_KJZZ_DD_Syzqy xjllb = new TS_CW_KJZZ_DD_Syzqy();
                        {
                            xjllb = new TS_CW_KJZZ_DD_Syzqy()
                            {
                                BXH = bsy.BXH,
                                LC = row + 1,
                                BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                                BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                                BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                                BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                                BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                                BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                                SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                                SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                                SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                                SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                                SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                                SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 13].Text)
                            };
                            if (xjllb.LC == 0) continue;
                            fpSpread1.StopCellEditing();
                            syzqy.Add(xjllb);
                        }
                    }
                    // Sends all 34 lines for this BXH in a single call.
                    BLLInstance.CreateTS_CW_KJZZ_DD_Syzqy().DeleteAddTran(bsy.BXH, syzqy);
                }
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        #endregion

        /// <summary>
        /// 按键事件，在Spread中回车后向右移动光标
        /// date:2015-3-23
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Pressing Enter in the spread is turned into a Tab keystroke sent with SendWait, so
            // the cursor moves to the next cell to the right.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 加载申报数据
        /// Date:2015-3-25
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Loads a sheet only when bIsClickSheet was raised by a tab click or by code that sets
            // it first; other changes of the active sheet are ignored. The flag is cleared before
            // any work, so a sheet change raised during loading does not start a second load.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;
            bIsClickSheet = false;

            // The template step runs before Load_SB_Data, which requires the entry to be marked
            // IsLoadXML and otherwise throws.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data(Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            // Shows the filling instructions for this table in the lower text box.
            TS_BB_TBSM.LoadTBSM(txtTBSM, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = string.Empty;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Applies the declaration lock for this tax category and period, so the lock state is
            // checked again each time a sheet is loaded.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), SSSQ);
        }

        /// <summary>
        /// 控制属于切换sheet的状态
        /// Date:2015-3-25
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Marks the coming sheet change as one that should load data; ActiveSheetChanged
            // depends on this flag being set before it runs. Save_SB_All and tsbExport_Click call
            // this with null arguments to get the same effect.
            bIsClickSheet = true;
        }

        #region 实现了IFormState的IsEditing方法
        /// <summary>
        /// 是否有正在编辑的数据
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Answers the IFormState query from the editing flags kept in pubXMLFileLst and the
            // spread.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any in-cell edit marks the active sheet's entry as unsaved. tsbFormula_Click also
            // calls this so a toggled check setting counts as unsaved. A completed save clears the
            // flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), true);
        }
        #endregion

        /// <summary>
        /// Spread改变事件
        /// date:2015-3-24
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
        }

        /// <summary>
        /// 重填
        /// date:2015-3-24
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Period key for the edit-permission check, using the same CW_YJNBZ mapping.
            string SSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // IfCanEditMsg decides, for this table and period, whether editing is allowed; when it
            // returns false nothing is cleared.
            if (!TS_SB_Declare.IfCanEditMsg(Convert.ToInt32(fpSpread1.ActiveSheet.Tag), SSSQ)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Clears the active sheet only. Nothing reaches the database until a save, and the
                // editing flag is not set here.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报重置
        /// date:2015-3-24
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yj)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // The declaration record is looked up by registration number, tax category code and
            // period. Without one, the user is told there is no declaration to reset.
            DeclarationInfo model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), SSSQ);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the declaration record by its BXH and refreshes the status display.
                    // It then makes every cell of the active sheet focusable again with black
                    // text, which takes rows times columns steps. Other sheets are not touched
                    // here; DeclareLocked runs again for them the next time ActiveSheetChanged
                    // loads a sheet.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(model.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, SSSQ);

                    //填报界面可以修改
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits any in-cell edit before the save-all run starts.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 企业会计制度保存所有
        /// Date:2015-3-24
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress formProgress = new frmProgress();
            try
            {
                // A progress window object tracks the first pass; a new one is created for the
                // save pass further down.
                formProgress = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                // 强制加载所有表，保留现场
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The first pass forces every sheet through ActiveSheetChanged, so sheets that
                    // were never opened get their stored data before they are checked and saved.
                    // Progress is i * 100 / count with integer division, so 4 sheets give 0, 25,
                    // 50 and 75. The caption indexes pubXMLFileLst by sheet position, so the list
                    // needs at least as many entries as there are sheets.
                    formProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    formProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Raising the click flag before switching sheets is what lets
                        // ActiveSheetChanged load the sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A failure while loading any sheet is logged and rethrown, which aborts
                        // the whole save through the outer catch.
                        throw;
                    }
                }
                formProgress.Close();

                // 校验
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The second pass validates only sheets whose data has been loaded. The first
                    // failing sheet is made active, and the method returns before anything is
                    // saved and without writing the operation log.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(p => p.TS_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    if (!temp.IsLoadData) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // 进行保存操作
                formProgress = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // The third pass saves each sheet through the saver picked by its Tag and then
                // clears its unsaved flag. Each saver does its own header find-or-create and line
                // write, so an error partway through leaves the earlier sheets saved.
                formProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    formProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    formProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_ZCFZ)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Lrb)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Xjllb)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW_Syzqy)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.Sheets[i].Tag), false);
                }
                formProgress.Close();
                // Brings this form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // On error the progress window is closed first so it does not stay open behind the
                // message, then the exception is logged.
                formProgress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after success and after a caught error, but not
            // after a failed check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-典当公司-全部保存数据");
        }

        /// <summary>
        /// 申报
        /// date:2015-3-24
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any entry in pubXMLFileLst is flagged as edited, so the
            // user must save first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The declare dialog runs modally for this tax category; its LstReport and LstResult
            // are read after it closes.
            frmTS_SB_Declare form = new frmTS_SB_Declare();
            form.EnumTS_SB_SZ = EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS;
            form.ShowDialog();

            // Required reports that are not yet saved are listed in the table-info grid, and check
            // results fill the result grid. When both lists have rows, the result tab ends up
            // selected because it is set last.
            List<TS_SB_SBReport> lstReport = form.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstReport.Count > 0)
            {
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }

            if (form.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = form.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // Opens the lower panel and checks the instructions button, so the next tsbTBSM_Click
            // toggle stays in step with the panel.
            if (lstReport.Count > 0 || form.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Applies the declaration lock again after the dialog closes, with the period chosen
            // by the same CW_YJNBZ mapping as elsewhere.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// 打印当前sheet
        /// date:2015-3-24
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
            return;
        }

        /// <summary>
        /// 报表选择
        /// date:2015-3-24
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstAddDelete = new List<TS_XMLFileInfoEx>();

            // Period key passed to the selection dialog, using the same CW_YJNBZ mapping.
            string SSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // The selection dialog receives the period and works on the freshly built list
            // described below.
            frmTS_BB_SelEx form = new frmTS_BB_SelEx(SSSQ);
            // The file list is rebuilt from the database into a new list before the dialog opens.
            // The current list, with its session flags, is kept and restored if the dialog is cancelled.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            form.pubXMLFileInfoLst = pubXMLFileLst;
            form.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TSYB_CKJZZ_DD_CW;
            // On OK, the dialog's list replaces pubXMLFileLst and the sheets are rebuilt from it
            // with false as the last argument, where the Shown handler passes true. Because the
            // list was rebuilt, its IsLoadData flags start false, and sheet data is read from the
            // database again on the next activation.
            if (form.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> listX = form.pubXMLFileInfoLst;
                for (int i = 0; i < listX.Count; i++)
                {
                    if (!listX[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == listX[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAddDelete.Add(listX[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = listX;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel, the earlier list and all its session flags come back unchanged.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 公式校验
        /// date:2015-3-24
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends in-cell editing, then flips the check; because the value changes, this raises
            // tsbFormula_CheckedChanged through the designer wiring. The sheet is then marked
            // unsaved, since SFGSJY is only stored when the sheet is saved.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验
        /// date:2015-3-24
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the button state in the active sheet's entry, where the savers read it back
            // through Get_FormulaEn to fill SFGSJY. The entries are then passed to EnableFormula
            // for the active sheet. The loaders call this handler directly after setting Checked
            // from the stored header.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            // Red text marks checking as on, black as off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 填报说明
        /// date:2015-3-24
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the check and collapses the lower panel when it is unchecked, so the button
            // state and panel visibility stay matched.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出
        /// Date:2015-3-24
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Forces every sheet through ActiveSheetChanged, as Save_SB_All does, so unopened
            // sheets are filled before export. A failure on one sheet is only logged and the loop
            // moves on to the next.
            frmProgress formProgress = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                formProgress.Show();

                // 强制加载所有表，保留现场
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    formProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    formProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                formProgress.Close();
            }
            catch (Exception err)
            {
                formProgress.Close();
                Log.Error(err);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // Exports the whole spread, passing the form's title as the name. This is reached only
            // when the loading loop ended without an outer exception.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 全屏切换
        /// date:2015-3-24
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        #region Excel导入导出

        /// <summary>
        /// Excel按钮点击事件：下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            // Any exception from ExcelDownload, including an unknown table code, is shown as a
            // warning with its message.
            try
            {
                ExcelDownload();
            }
            catch (Exception err)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + err.Message);
            }
        }

        /// <summary>
        /// Excel的文件下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            // The default file content is a short text encoded with Encoding.Default, the system's
            // ANSI code page. The switch on the active sheet's Tag sets the dialog title and file
            // name, and one case swaps in a resource's bytes. Tags not listed throw before the
            // dialog opens.
            byte[] bytes = Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            switch (Convert.ToInt32(fpSpread1.ActiveSheet.Tag))
            {
                case (int)EnumTS_SB_UISZDM.TSYB_NMZYHZS_CW_ZCFZ:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-资产负债表";
                    break;
                case (int)EnumTS_SB_UISZDM.TSYB_NMZYHZS_CW_CYQYBD:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    break;
                case (int)EnumTS_SB_UISZDM.TSYB_NMZYHZS_CW_YYFP:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    bytes = TaxService.Forms.Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Creates the chosen file, or overwrites it, and writes all the bytes in one call.
                FileStream stream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
            }
        }

        /// <summary>
        /// Excel按钮点击事件：导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any exception from ExcelImport, such as a file NPOI cannot parse, is shown as a
            // warning with its message.
            try
            {
                ExcelImport();
            }
            catch (Exception err)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + err.Message);
            }
        }

        /// <summary>
        /// Excel的导入
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Excel 文件(*.xls)|*.xls";

            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // Opens the chosen .xls for reading and parses it with NPOI's HSSFWorkbook, taking
                // its first sheet.
                FileStream file = new FileStream(dlgOpen.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);
            }
        }
        #endregion

        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the declaration result dialog modally.
            new frmTS_SB_Result().ShowDialog();
        }

        #region 来自ITS_SB_DeclareState的方法
        /// <summary>
        /// 更新申报相关控件的状态
        /// </summary>
        public void UpdateSBState()
        {
            // Lets code holding the form as ITS_SB_DeclareState apply the declaration lock again
            // for the current period; the switch gives the same period strings as the other
            // CW_YJNBZ mappings.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SY_QYJZZZDFXDM_DDGS).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion
    }
}
