/*
 * Runs the whole entry cycle for the eight school report sheets. The Shown handler reads report
 * definitions and stored selections into pubXMLFileLst and builds the spread. Each sheet then gets
 * its layout and stored figures the first time it is activated while bIsClickSheet is raised.
 * Load_SB_Data and both save paths dispatch on the Int32 report number in each sheet's Tag, and
 * each LoadCWBBn has a SaveSheetn partner that must use the same record key and the same cell
 * positions. Sheets 99031 to 99034 are keyed by the period string that CW_YJNBZ selects, while
 * 99035 to 99038 use the current calendar year.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.Model;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Entry form for the primary and secondary school report set (report numbers 99031 to 99038).
    /// Sheets load lazily on activation, saved figures are keyed by taxpayer, report number and
    /// period, and the form tracks unsaved edits per sheet.
    /// </summary>
    public class frmTS_CW_KJZZ_ZXXX : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Filled by init_var from the same CW_YJNBZ cycle rule that the loaders use. It holds an
        /// empty string only until the constructor has called init_var.
        /// </summary>
        private string sq_start = "";   //所属期起始日期
        /// <summary>
        /// Filled together with sq_start in init_var, from the end-of-period string that matches
        /// the chosen cycle.
        /// </summary>
        private string sq_stop = "";    //所属期结束日期

        /// <summary>
        /// Allocated with 100 entries in the constructor, before init_var runs. Nothing else in the
        /// form writes to it.
        /// </summary>
        private decimal[] srzc;
        /// <summary>
        /// Replaced when the first sheet loads, with a string copy of its cells.
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// Defaults to SB. A form whose ModuleType is never set matches neither case in the Load
        /// handler's switch, so no button is hidden by that switch.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.SB;
        /// <summary>
        /// Holds one entry per report of group 922, in OrderNo order. Each entry carries the load,
        /// visibility and must-fill flags, and it is passed with a report number to the FpSOperater
        /// helpers for formula and editing state. tsbSelect_Click swaps in a new list object, so a
        /// reference kept from before that call can point to a list the form no longer uses.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 模块类型，用于区分是申报模块还是业务查询
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            // The value must be set before the form's Load event, because the Load handler reads
            // it only once to decide which toolbar buttons stay visible.
            set
            {
                pubModuleType = value;
            }
        }

        /// <summary>
        /// Set by a tab click or by code that activates sheets. It allows exactly one following
        /// ActiveSheetChanged to load the sheet.
        /// </summary>
        private bool bIsClickSheet = false;

        #region 初试化
        /// <summary>
        /// Only the controls and the in-memory defaults are built here. The report list, the sheets
        /// and any database reads wait for the Shown handler.
        /// </summary>
        public frmTS_CW_KJZZ_ZXXX()
        {
            InitializeComponent();
            // Sized for 100 values. No code in this form indexes it.
            srzc = new decimal[100];
            // init_var reads the company's reporting cycle, so PublicInfo.Sys_Comp must already be
            // set up when the form is constructed.
            init_var();
        }

        /// <summary>
        /// 加载变量
        /// </summary>
        public void init_var()
        {
            // The reporting cycle (1 month, 2 quarter, 3 year) selects the period bounds. Any
            // other value is treated as monthly, the same as in every other switch on this field
            // in the form.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:     //月
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:     //季
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:     //年
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            // Gives zcfzb 150 empty slots. LoadCWBB1 later replaces the whole array with the one
            // init_str_model returns, so this size does not limit that copy.
            zcfzb = new string[150];
        }

        /// <summary>
        /// 加载报表信息，加载ts_xmlfile中的信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clear keeps the same list object. tsbSelect_Click assigns a new, empty list before
            // it calls this method, so the list it kept as a backup is not cleared.
            pubXMLFileLst.Clear();
            // Reads the report definitions for group 922. Each carries BDH, the report number
            // matched against sheet tags, together with OrderNo, XmlPath, IsMust and BJC. BJC is
            // the short name shown in the progress captions of Save_SB_All and tsbExport_Click.
            var lstBXXInfo = BLLInstance.CreateTS_BB_BXX().GetModelList(922);
            // Sorting by OrderNo fixes the sheet order. Save_SB_All and tsbExport_Click rely on
            // that order when they index this list by sheet position.
            lstBXXInfo = lstBXXInfo.OrderBy(r => r.OrderNo).ToList();
            // Builds exactly one wrapper per definition, so the list has as many entries as the
            // group has reports, whether or not they end up visible.
            for (int i = 0; i < lstBXXInfo.Count; i++)
            {
                // Both load flags start false. The first activation of the sheet therefore loads
                // its layout and then its data. Mandatory reports start visible, and optional ones
                // stay hidden unless a stored selection below turns them on. PathAbsolute joins
                // the application start-up folder, the TaxService\BBBY subfolder and the
                // definition's XmlPath.
                var xmlFileInfoEx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXXInfo[i],
                    PathAbsolute = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxService\\BBBY", lstBXXInfo[i].XmlPath),
                    IsMust = lstBXXInfo[i].IsMust == 1,
                    IsVisible = lstBXXInfo[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(xmlFileInfoEx);
            }

            // Builds the period string for the selection lookup with the same cycle rule as
            // init_var. For CW_YJNBZ = 2 the quarter string is used, and a value such as 0 or 4
            // falls back to the month string.
            String yjnbz = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    yjnbz = TS_SB_Date.MonthString;
                    break;
                case 2:
                    yjnbz = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    yjnbz = TS_SB_Date.YearString;
                    break;
                default:
                    yjnbz = TS_SB_Date.MonthString;
                    break;
            }

            // Selections are stored per taxpayer, report group 922 and period string. Changing the
            // cycle changes which selections apply.
            var lstBXXSel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 922, yjnbz);
            // Each stored selection is checked against every report. A selection can only make a
            // report visible, never hide a mandatory one, because IsVisible is never set to false
            // here.
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Selections are matched to reports by BDH. A selection whose BDH is not in
                    // the group is ignored.
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        //原本XMLFile信息中不可见
                        pubXMLFileLst[j].IsVisible = true;
                        // The inner loop stops at the first report with a matching BDH. If two
                        // definitions shared a BDH, only the earlier one in OrderNo order would be
                        // made visible.
                        break;
                    }
                }
            }
        }
        #endregion

        #region 窗口事件
        /// <summary>
        /// Runs before the Shown handler. It only adjusts buttons, grid settings and the split
        /// layout, and no sheet exists yet at this point.
        /// </summary>
        private void frmTS_CW_KJZZ_ZXXX_Load(object sender, EventArgs e)
        {
            #region 模块控制按钮显示和隐藏
            // In the report query mode the declare and feedback buttons are hidden. In the
            // declaration query mode all buttons stay.
            switch (ModuleType)
            {
                // SBCX leaves every button as it is, and so does the default SB mode, which has no
                // case.
                case EnumModuleType.SBCX:
                    break;
                case EnumModuleType.BGCX:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            #endregion

            // Pending messages are handled so that the controls have their final size before the
            // splitter is set from the panel height.
            Application.DoEvents(); //刷新所有界面

            // The lower panel holds the help text, the list of missing reports and the review
            // results. It starts collapsed and is opened by tsbTBSM_Click, or by tsbDeclare_Click
            // when the declaration returns something to show.
            scTBSM.Panel2Collapsed = true;
            // The spread gets two thirds of the height. For example, a height of 509 gives 509 / 3
            // * 2 = 338 in integer steps.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2; //填报说明界面为最小化界面

            // Both grids have designer columns bound through DataPropertyName. With
            // auto-generation on, binding a list would also add a column for every public property
            // of its items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Feedback is hidden in every mode, after the mode switch above.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Shown is raised after the form is first displayed. The report list and the spread are
        /// therefore built while the window is already on screen, after the Load handler has set up
        /// the layout.
        /// </summary>
        private void frmTS_CW_KJZZ_ZXXX_Shown(object sender, EventArgs e)
        {
            // The report list must be filled before the spread is built from it.
            LoadTS_XMLFileInfo();
            // The final argument differs from the reload after report selection, which passes
            // false.
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, true);
            // A sheet that is set in code never passes through SheetTabClick. The flag is raised
            // here and the handler is called directly so that the first sheet gets its data.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Only for this region code, a notice explains how to switch the report category.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }   
        }
        #endregion

        #region 各行情况
        /// <summary>
        /// 根据申报表的报表id加载申报表的数据
        /// </summary>
        /// <param name="inBDH">报表ID</param>
        private void Load_SB_Data(int inBDH)
        {
            //根据表页类型不同，调用不同的方法
            SheetView sv = new SheetView();

            //寻找表页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Sheet.Tag must hold a boxed Int32 report number. The cast throws for any other
                // type.
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // The loop does not stop at a match, so if two sheets carried the same tag,
                    // the last one would be used. If none matches, sv stays the detached SheetView
                    // created above and the loader writes its detail cells there.
                    sv = fpSpread1.Sheets[i];
                }
            }

            // This pass only checks that the layout of the requested report is in place. It does
            // not stop at the match and changes no state.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // A sheet whose layout has not been loaded cannot be filled. The exception
                    // stops the data load for that sheet.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The exception goes to the caller. In ActiveSheetChanged it is not
                        // caught, while the loops in Save_SB_All and tsbExport_Click log it and go
                        // on to the next sheet.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // The second pass applies the formula state and decides whether this is the first data
            // load for the report.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula state is applied on every activation, including when the data is
                    // already loaded. A sheet's formula switch therefore follows the sheet rather
                    // than the last sheet viewed.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    // Saved figures are read from the database only on the first activation. Later
                    // activations return here, so values the user has typed are not overwritten by
                    // stored ones.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the data is read. If the LoadCWBB call below
                        // throws, the sheet still counts as loaded, except that save-all skips a
                        // sheet whose load throws during its own preload.
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    // Leaves the loop after the matching entry, so the loader dispatch below runs
                    // at most once per call.
                    break;
                }
            }

            // The report numbers 99031 to 99038 pick the sheet loader. Save dispatch in
            // tsbSave_Click and Save_SB_All uses the same numbers, so a new sheet needs an entry
            // in all three places.
            if (inBDH == 99031)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == 99032)
            {
                LoadCWBB2(sv);
            }
            if (inBDH == 99033)
            {
                LoadCWBB3(sv);
            }
            if (inBDH == 99034)
            {
                LoadCWBB4(sv);
            }
            if (inBDH == 99035)
            {
                LoadCWBB5(sv);
            }
            if (inBDH == 99036)
            {
                LoadCWBB6(sv);
            }
            if (inBDH == 99037)
            {
                LoadCWBB7(sv);
            }
            if (inBDH == 99038)
            {
                LoadCWBB8(sv);
            }
        }

        /// <summary>
        /// 加载表1：资产负债表
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            // CW_YJNBZ selects two values: NSSQ, the period key for the saved record, and
            // strNSrqQ, the period-span text shown in the header. A value outside 1 to 3 is
            // treated as monthly for both.
            int fsector = PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The fill date is always today's date, not a date from the declaration period.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Only the text from the eighth character of the period-span string onward is written
            // into the header cell.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = strNSrqQ.ToString().Substring(7);
            // The taxpayer number and name are written from the company settings on every load.
            // They are not stored in the detail records and are not read back by SaveSheet1.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Monthly, quarterly and yearly filers store their header record under different
            // period strings. The NSSQ chosen above must match the one SaveSheet1 uses, or saved
            // data will not be found again.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99031, NSSQ);
            // A header record exists for this key only after a save for the same report and
            // period. Without one, no detail rows are read and the cells keep the template
            // content.
            if (mBB_BSY != null)
            {
                // The saved SFGSJY value (1 means on) restores the sheet's formula switch. When no
                // record exists for the period, the switch defaults to on.
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // CheckedChanged is called explicitly. Setting Checked to the value it already
                    // holds does not raise the event, and the per-sheet formula state must still
                    // be written for this sheet.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows belong to the header record through its BXH key.
                var lstZcfzb = BLLInstance.CreateTS_CW_ZXXX_Zcfzb().GetModelList("BXH=" + mBB_BSY.BXH);
                // Rows 5 to 30 each hold two lines side by side. Column 1 holds the left line
                // number and column 5 the right one. Saved NCS/QMS values go back to columns 2-3
                // or 6-7, matched by line number rather than by position.
                for (int i = 5; i <= 30; i++)
                {
                    // Line numbers are read from the template cells themselves. A row whose line
                    // cell holds no number matches no stored record and stays empty.
                    var inLC = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // When several stored records share an LC, each overwrites the matching cells
                    // in turn, so the last one in the list wins. A record whose LC matches neither
                    // side of any row is never shown.
                    var outLC = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // The whole stored list is scanned for every row. Rows 5 to 30 are 26 rows, so
                    // the loop makes 26 passes over the records, each checking both sides.
                    for (int j = 0; j < lstZcfzb.Count; j++)
                    {
                        if (lstZcfzb[j].LC == inLC)
                        {
                            // Stored decimals go back as decimal ToString text in the current
                            // culture. For example, a stored 1234.50 is written as the text
                            // "1234.50".
                            sv.Cells[i, 2].Text = lstZcfzb[j].NCS.ToString();
                            sv.Cells[i, 3].Text = lstZcfzb[j].QMS.ToString();
                        }
                        if (lstZcfzb[j].LC == outLC)
                        {
                            sv.Cells[i, 6].Text = lstZcfzb[j].NCS.ToString();
                            sv.Cells[i, 7].Text = lstZcfzb[j].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // A period with no saved header turns the formula switch on, so Check_Data applies
                // to the first entry of the period. CheckedChanged is called explicitly for the
                // same reason as in the branch above.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // This keeps a string copy of the active sheet's cells for rows 3 to 34 (column 7
            // passed as the bound). The first sheet must be the active one when this runs.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // DisplayBBZT gets the same period key that was used for the record lookup above.
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表二：收入支出表（月报）
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            // Follows the same cycle rule as LoadCWBB1. This sheet writes no fill date, only the
            // period span, the taxpayer number and the name.
            int fsector = PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Only the text from the eighth character onward is written, as on the first sheet.
            // The span string must therefore be at least seven characters long, or Substring
            // throws.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = strNSrqQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The record is keyed by report 99032 and the period string. SaveSheet2 writes under
            // the same pair, so figures saved under one cycle setting are not found after the
            // cycle changes.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99032, NSSQ);
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The monthly table stores LC as the sheet row index (5 to 15, see SaveSheet2).
                // Entry i is written back to row i + 5, so the records must come back in row order
                // for the figures to land in the right rows.
                var lstSrzcb = BLLInstance.CreateTS_CW_ZXXX_Srzcb_yb().GetModelList("BXH=" + mBB_BSY.BXH);
                // An empty detail list leaves every cell with its template content. The formula
                // switch has already been restored from the header record.
                if (lstSrzcb.Count > 0)
                {
                    // Entries have no LC check. Entry 3, which is row 8, has no branch at all, so
                    // that row keeps its template content whatever is stored for it.
                    for (int i = 0; i < lstSrzcb.Count(); i++)
                    {
                        // Each branch writes only the columns that are open for input on that row.
                        // Columns left out of a branch keep their template content. For example,
                        // entry 1 fills income, expense and balance columns, while entry 0 fills
                        // income only.
                        if (i == 0)
                        {
                            sv.Cells[(i+5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i+5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                        }
                        else if (i == 1)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 2)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                        }
                        else if (i == 4 || i == 5)
                        {
                            // Entries 4, 5, 7 and 8, which are rows 9, 10, 12 and 13, get income
                            // and expense figures. Their balance columns 7 and 8 keep the template
                            // content.
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                        }
                        else if (i == 6)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 7 || i == 8)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                        }
                        else if (i >= 9)
                        {
                            // SaveSheet2 stores 11 entries, so this branch handles entries 9 and
                            // 10. They go to rows 14 and 15, with all six figure columns written.
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                    }
                }
            }
            else
            {
                // A missing header for this period turns the switch on, the same as on the other
                // sheets.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表三：收入支出表（年报）
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            // Uses the same cycle rule as the monthly table. The annual table is still keyed by
            // the period string, not by the calendar year.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The period span goes to row 2, column 6, the same header cell as on the first two
            // sheets.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = strNSrqQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // The key is report 99033 with the cycle-dependent period string, the same pair that
            // SaveSheet3 writes under.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99033, NSSQ);
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Same layout rule as the monthly table. Entry i goes to row i + 5 (rows 5 to 21),
                // and each branch touches only the columns that row accepts.
                var lstSrzcb = BLLInstance.CreateTS_CW_ZXXX_Srzcb_nb().GetModelList("BXH=" + mBB_BSY.BXH);
                if (lstSrzcb.Count > 0)
                {
                    // Entry i goes to row i + 5. For example, entry 3 (row 8) gets only the income
                    // columns 1 and 2, while entry 14 (row 19) gets all six figure columns.
                    for (int i = 0; i < lstSrzcb.Count(); i++)
                    {
                        if (i == 0)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 1)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 2)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 3)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            // Entry 3 takes income only, so the expense and balance cells of row 8
                            // keep the template content.
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                        }
                        else if (i == 4)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i >= 5 && i <= 6)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                        }
                        else if (i >= 7 && i <= 8)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 9)
                        {
                            // Entry 9 sets only the balance columns. Its income and expense cells
                            // are left as the template defines them.
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 10)
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i >= 11 && i <= 13)
                        {
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i == 14 )
                        {
                            sv.Cells[(i + 5), 1].Text = lstSrzcb[i].SR_BYS.ToString();
                            sv.Cells[(i + 5), 2].Text = lstSrzcb[i].SR_BNLJ.ToString();
                            sv.Cells[(i + 5), 4].Text = lstSrzcb[i].ZC_BYS.ToString();
                            sv.Cells[(i + 5), 5].Text = lstSrzcb[i].ZC_BNLJ.ToString();
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                        else if (i >= 15)
                        {
                            // SaveSheet3 writes 17 entries, so this branch handles entries 15 and
                            // 16 (rows 20 and 21). Only their balance columns are restored.
                            sv.Cells[(i + 5), 7].Text = lstSrzcb[i].JZ_BYS.ToString();
                            sv.Cells[(i + 5), 8].Text = lstSrzcb[i].JZ_BNLJ.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表四：财政补助收入支出表
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            // This sheet shows the period span in row 3, column 2, where the first three sheets
            // use row 2, column 6.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:    //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Takes the text from the eighth character of the span string, as on the other
            // period-keyed sheets.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = strNSrqQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // The key is report 99034 with the period string, the pair SaveSheet4 writes under.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99034, NSSQ);
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var lstSrzcb = BLLInstance.CreateTS_CW_ZXXX_Czbzsrzcb().GetModelList("BXH=" + mBB_BSY.BXH);
                // The rows are matched by line number, not by list position, so the order in which
                // the records come back does not matter here.
                if (lstSrzcb.Count > 0)
                {
                    // Rows 5 to 51 are searched by line number. Lines 15 to 40 carry both the
                    // current-year and prior-year amounts, and every other line carries only the
                    // current-year amount in column 2.
                    for (int i = 5; i <= 51; i++)
                    {
                        var LC = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        if (LC >= 15 && LC <= 40)
                        {
                            for (int j = 0; j < lstSrzcb.Count; j++)
                            {
                                if (lstSrzcb[j].LC == LC)
                                {
                                    // For example, a row whose line cell reads 20 falls in 15 to
                                    // 40 and gets BNS in column 2 and SNS in column 3. A row
                                    // numbered 41 gets only BNS, and its column 3 keeps the
                                    // template content.
                                    sv.Cells[i, 2].Text = lstSrzcb[j].BNS.ToString();
                                    sv.Cells[i, 3].Text = lstSrzcb[j].SNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            // Rows outside 15 to 40 get only the current-year amount, even though
                            // SaveSheet4 stores SNS for them too.
                            for (int j = 0; j < lstSrzcb.Count; j++)
                            {
                                if (lstSrzcb[j].LC == LC)
                                {
                                    sv.Cells[i, 2].Text = lstSrzcb[j].BNS.ToString();
                                }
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
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表五：事业单位会计报表--审计报告
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            // The cycle switch only feeds the status call at the end of this method. For a
            // CW_YJNBZ outside 1 to 3, strNSrqQ stays empty, and no cell on this sheet uses it.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Sheets 99035 to 99038 are keyed by the current calendar year, not by the declaration
            // period. The year written here and the key in the query below both come from
            // DateTime.Now, so the data moves to a new record when the year changes.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            // On this layout the taxpayer number is in row 1, column 1, and the name is in row 1,
            // column 3. These are different cells from the period-keyed sheets.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // This uses the same year key as SaveSheet5. A different key here would fail to find
            // the saved audit report.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99035, DateTime.Now.ToString("yyyy"));
            // The record exists only after a save in the same calendar year. From 1 January a new
            // year starts with the template and the formula switch on.
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The detail rows hang off the year's header record by BXH.
                var lstSJBG = BLLInstance.CreateTS_CW_ZXXX_SJBG().GetModelList("BXH=" + mBB_BSY.BXH);
                if (lstSJBG.Count > 0)
                {
                    // Only the first record is used. SaveSheet5 always writes exactly one record,
                    // with LC = 1.
                    sv.Cells[2, 1].Text = lstSJBG[0].BSND.ToString();
                    sv.Cells[3, 1].Text = lstSJBG[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = lstSJBG[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = lstSJBG[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = lstSJBG[0].ZCKJSQZ.ToString();
                    // The report text goes to row 5, column 0. Check_Data requires this cell, and
                    // SaveSheet5 reads it back as BZ.
                    sv.Cells[5, 0].Text = lstSJBG[0].BZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display uses the period string, while the data above is keyed by year.
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表六：会计附注
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            // The period switch only feeds the status call. This sheet's record is keyed by the
            // calendar year.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The year in row 2, column 1 is written on every load and then read back by
            // SaveSheet6 as BSND.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // The key is the current calendar year, as for the audit report sheet.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99036, DateTime.Now.ToString("yyyy"));
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Only the first record is read. SaveSheet6 always writes exactly one record, with
                // LC = 1.
                var lstKJFZ = BLLInstance.CreateTS_CW_ZXXX_KJFZ().GetModelList("BXH=" + mBB_BSY.BXH);
                if (lstKJFZ.Count > 0)
                {
                    // The eight note texts sit in every second row, from row 5 to row 19, in
                    // column 0. SaveSheet6 reads V1 to V8 from the same cells.
                    sv.Cells[5, 0].Text = lstKJFZ[0].V1;
                    sv.Cells[7, 0].Text = lstKJFZ[0].V2;
                    sv.Cells[9, 0].Text = lstKJFZ[0].V3;
                    sv.Cells[11, 0].Text = lstKJFZ[0].V4;
                    sv.Cells[13, 0].Text = lstKJFZ[0].V5;
                    sv.Cells[15, 0].Text = lstKJFZ[0].V6;
                    sv.Cells[17, 0].Text = lstKJFZ[0].V7;
                    sv.Cells[19, 0].Text = lstKJFZ[0].V8;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表七：负债和净资产变动表
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            // The period switch only feeds the status call. The record lookup below uses the
            // calendar year.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // All three header cells are in column 7: the taxpayer number in row 1, the name in
            // row 2 and the year in row 3. SaveSheet7 reads BSND back from row 3, column 7.
            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // The key is the current calendar year, matching SaveSheet7.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99037, DateTime.Now.ToString("yyyy"));
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Record i goes to row i + 8 in columns 10 to 56, in the same column order that
                // SaveSheet7 reads. If there are more records than template rows, the writes go
                // past the last row.
                var lstFZZHZBzb = BLLInstance.CreateTS_CW_ZXXX_FZZHZB_ZB().GetModelList("BXH=" + mBB_BSY.BXH);
                if (lstFZZHZBzb.Count > 0)
                {
                    // Records are placed by list position, not by LC. They must therefore come
                    // back in LC order to reach their rows, and SaveSheet7 numbers LC from 1 at
                    // row 8.
                    for (int i = 0; i < lstFZZHZBzb.Count(); i++)
                    {
                        // Columns 10 to 56 take the 47 figure fields in a fixed order. The item
                        // name in column 1 is not written back, so the template's names stay in
                        // place.
                        sv.Cells[(i + 8), 10].Text = lstFZZHZBzb[i].COL1_1.ToString();
                        sv.Cells[(i + 8), 11].Text = lstFZZHZBzb[i].COL1_2.ToString();
                        sv.Cells[(i + 8), 12].Text = lstFZZHZBzb[i].COL1_3.ToString();
                        sv.Cells[(i + 8), 13].Text = lstFZZHZBzb[i].COL2_1.ToString();
                        sv.Cells[(i + 8), 14].Text = lstFZZHZBzb[i].COL2_2.ToString();
                        sv.Cells[(i + 8), 15].Text = lstFZZHZBzb[i].COL2_3.ToString();
                        sv.Cells[(i + 8), 16].Text = lstFZZHZBzb[i].COL2_4.ToString();
                        sv.Cells[(i + 8), 17].Text = lstFZZHZBzb[i].COL2_5.ToString();
                        sv.Cells[(i + 8), 18].Text = lstFZZHZBzb[i].COL2_6.ToString();
                        sv.Cells[(i + 8), 19].Text = lstFZZHZBzb[i].COL2_7.ToString();
                        sv.Cells[(i + 8), 20].Text = lstFZZHZBzb[i].COL2_8.ToString();
                        sv.Cells[(i + 8), 21].Text = lstFZZHZBzb[i].COL3_1.ToString();
                        sv.Cells[(i + 8), 22].Text = lstFZZHZBzb[i].COL3_2.ToString();
                        sv.Cells[(i + 8), 23].Text = lstFZZHZBzb[i].COL4_1.ToString();
                        sv.Cells[(i + 8), 24].Text = lstFZZHZBzb[i].COL4_2.ToString();
                        sv.Cells[(i + 8), 25].Text = lstFZZHZBzb[i].COL4_3.ToString();
                        sv.Cells[(i + 8), 26].Text = lstFZZHZBzb[i].COL5_1.ToString();
                        sv.Cells[(i + 8), 27].Text = lstFZZHZBzb[i].COL5_2.ToString();
                        sv.Cells[(i + 8), 28].Text = lstFZZHZBzb[i].COL5_3.ToString();
                        sv.Cells[(i + 8), 29].Text = lstFZZHZBzb[i].COL5_4.ToString();
                        sv.Cells[(i + 8), 30].Text = lstFZZHZBzb[i].COL6_1.ToString();
                        sv.Cells[(i + 8), 31].Text = lstFZZHZBzb[i].COL6_2.ToString();
                        sv.Cells[(i + 8), 32].Text = lstFZZHZBzb[i].COL6_3.ToString();
                        sv.Cells[(i + 8), 33].Text = lstFZZHZBzb[i].COL6_4.ToString();
                        sv.Cells[(i + 8), 34].Text = lstFZZHZBzb[i].COL6_5.ToString();
                        sv.Cells[(i + 8), 35].Text = lstFZZHZBzb[i].COL6_6.ToString();
                        sv.Cells[(i + 8), 36].Text = lstFZZHZBzb[i].COL6_7.ToString();
                        sv.Cells[(i + 8), 37].Text = lstFZZHZBzb[i].COL6_8.ToString();
                        sv.Cells[(i + 8), 38].Text = lstFZZHZBzb[i].COL6_9.ToString();
                        sv.Cells[(i + 8), 39].Text = lstFZZHZBzb[i].COL6_10.ToString();
                        sv.Cells[(i + 8), 40].Text = lstFZZHZBzb[i].COL6_11.ToString();
                        sv.Cells[(i + 8), 41].Text = lstFZZHZBzb[i].COL6_12.ToString();
                        sv.Cells[(i + 8), 42].Text = lstFZZHZBzb[i].COL6_13.ToString();
                        sv.Cells[(i + 8), 43].Text = lstFZZHZBzb[i].COL6_14.ToString();
                        sv.Cells[(i + 8), 44].Text = lstFZZHZBzb[i].COL6_15.ToString();
                        sv.Cells[(i + 8), 45].Text = lstFZZHZBzb[i].COL6_16.ToString();
                        sv.Cells[(i + 8), 46].Text = lstFZZHZBzb[i].COL6_17.ToString();
                        sv.Cells[(i + 8), 47].Text = lstFZZHZBzb[i].COL6_18.ToString();
                        sv.Cells[(i + 8), 48].Text = lstFZZHZBzb[i].COL6_19.ToString();
                        sv.Cells[(i + 8), 49].Text = lstFZZHZBzb[i].COL6_20.ToString();
                        sv.Cells[(i + 8), 50].Text = lstFZZHZBzb[i].COL6_21.ToString();
                        sv.Cells[(i + 8), 51].Text = lstFZZHZBzb[i].COL7_0.ToString();
                        sv.Cells[(i + 8), 52].Text = lstFZZHZBzb[i].COL7_1.ToString();
                        sv.Cells[(i + 8), 53].Text = lstFZZHZBzb[i].COL8_0.ToString();
                        sv.Cells[(i + 8), 54].Text = lstFZZHZBzb[i].COL8_1.ToString();
                        sv.Cells[(i + 8), 55].Text = lstFZZHZBzb[i].COL9_0.ToString();
                        sv.Cells[(i + 8), 56].Text = lstFZZHZBzb[i].COL9_1.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            } 
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 加载表八：分支机构汇总表
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {
            // The period switch only feeds the status call. The record lookup below uses the
            // calendar year.
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            string strNSrqQ = string.Empty;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    strNSrqQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    strNSrqQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    strNSrqQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The year in row 3, column 2 is read back by SaveSheet8 as BSND. The taxpayer number
            // and name are in rows 1 and 2 of the same column.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
            // The key is the current calendar year, matching SaveSheet8.
            var mBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99038, DateTime.Now.ToString("yyyy"));
            if (mBB_BSY != null)
            {
                if (mBB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Records are placed by list position from row 8, so they must come back in LC
                // order for the rows to keep their sequence.
                var lstFZZHZBfb = BLLInstance.CreateTS_CW_ZXXX_FZZHZB_FB().GetModelList("BXH=" + mBB_BSY.BXH);
                if (lstFZZHZBfb.Count > 0)
                {
                    for (int i = 0; i < lstFZZHZBfb.Count(); i++)
                    {
                        // The template already has one data row at row 8. Each further record
                        // first appends a row through Add_Line. Add_Line works on the active
                        // sheet, so sv must be the active sheet here.
                        if (i > 0)
                        {
                            Add_Line();
                        }
                        // Text columns 1 to 9 carry the project name, project number, research
                        // form, expense type, project state, the two related-party answers, the
                        // result and the certificate number. Columns 10 to 56 carry figures in the
                        // same order that SaveSheet8 reads them.
                        sv.Cells[(i + 8), 1].Text = lstFZZHZBfb[i].XMMC.ToString();
                        sv.Cells[(i + 8), 2].Text = lstFZZHZBfb[i].XMBH.ToString();
                        sv.Cells[(i + 8), 3].Text = lstFZZHZBfb[i].YFXS.ToString();
                        sv.Cells[(i + 8), 4].Text = lstFZZHZBfb[i].ZBHFYHZC.ToString();
                        sv.Cells[(i + 8), 5].Text = lstFZZHZBfb[i].XMSSZT.ToString();
                        sv.Cells[(i + 8), 6].Text = lstFZZHZBfb[i].WTYSTSFCZGL.ToString();
                        sv.Cells[(i + 8), 7].Text = lstFZZHZBfb[i].SFWTJW.ToString();
                        sv.Cells[(i + 8), 8].Text = lstFZZHZBfb[i].YFCG.ToString();
                        sv.Cells[(i + 8), 9].Text = lstFZZHZBfb[i].YFCGZSH.ToString();
                        sv.Cells[(i + 8), 10].Text = lstFZZHZBfb[i].COL1_1.ToString();
                        sv.Cells[(i + 8), 11].Text = lstFZZHZBfb[i].COL1_2.ToString();
                        sv.Cells[(i + 8), 12].Text = lstFZZHZBfb[i].COL1_3.ToString();
                        sv.Cells[(i + 8), 13].Text = lstFZZHZBfb[i].COL2_1.ToString();
                        sv.Cells[(i + 8), 14].Text = lstFZZHZBfb[i].COL2_2.ToString();
                        sv.Cells[(i + 8), 15].Text = lstFZZHZBfb[i].COL2_3.ToString();
                        sv.Cells[(i + 8), 16].Text = lstFZZHZBfb[i].COL2_4.ToString();
                        sv.Cells[(i + 8), 17].Text = lstFZZHZBfb[i].COL2_5.ToString();
                        sv.Cells[(i + 8), 18].Text = lstFZZHZBfb[i].COL2_6.ToString();
                        sv.Cells[(i + 8), 19].Text = lstFZZHZBfb[i].COL2_7.ToString();
                        sv.Cells[(i + 8), 20].Text = lstFZZHZBfb[i].COL2_8.ToString();
                        sv.Cells[(i + 8), 21].Text = lstFZZHZBfb[i].COL3_1.ToString();
                        sv.Cells[(i + 8), 22].Text = lstFZZHZBfb[i].COL3_2.ToString();
                        sv.Cells[(i + 8), 23].Text = lstFZZHZBfb[i].COL4_1.ToString();
                        sv.Cells[(i + 8), 24].Text = lstFZZHZBfb[i].COL4_2.ToString();
                        sv.Cells[(i + 8), 25].Text = lstFZZHZBfb[i].COL4_3.ToString();
                        sv.Cells[(i + 8), 26].Text = lstFZZHZBfb[i].COL5_1.ToString();
                        sv.Cells[(i + 8), 27].Text = lstFZZHZBfb[i].COL5_2.ToString();
                        sv.Cells[(i + 8), 28].Text = lstFZZHZBfb[i].COL5_3.ToString();
                        sv.Cells[(i + 8), 29].Text = lstFZZHZBfb[i].COL5_4.ToString();
                        sv.Cells[(i + 8), 30].Text = lstFZZHZBfb[i].COL6_1.ToString();
                        sv.Cells[(i + 8), 31].Text = lstFZZHZBfb[i].COL6_2.ToString();
                        sv.Cells[(i + 8), 32].Text = lstFZZHZBfb[i].COL6_3.ToString();
                        sv.Cells[(i + 8), 33].Text = lstFZZHZBfb[i].COL6_4.ToString();
                        sv.Cells[(i + 8), 34].Text = lstFZZHZBfb[i].COL6_5.ToString();
                        sv.Cells[(i + 8), 35].Text = lstFZZHZBfb[i].COL6_6.ToString();
                        sv.Cells[(i + 8), 36].Text = lstFZZHZBfb[i].COL6_7.ToString();
                        sv.Cells[(i + 8), 37].Text = lstFZZHZBfb[i].COL6_8.ToString();
                        sv.Cells[(i + 8), 38].Text = lstFZZHZBfb[i].COL6_9.ToString();
                        sv.Cells[(i + 8), 39].Text = lstFZZHZBfb[i].COL6_10.ToString();
                        sv.Cells[(i + 8), 40].Text = lstFZZHZBfb[i].COL6_11.ToString();
                        sv.Cells[(i + 8), 41].Text = lstFZZHZBfb[i].COL6_12.ToString();
                        sv.Cells[(i + 8), 42].Text = lstFZZHZBfb[i].COL6_13.ToString();
                        sv.Cells[(i + 8), 43].Text = lstFZZHZBfb[i].COL6_14.ToString();
                        sv.Cells[(i + 8), 44].Text = lstFZZHZBfb[i].COL6_15.ToString();
                        sv.Cells[(i + 8), 45].Text = lstFZZHZBfb[i].COL6_16.ToString();
                        sv.Cells[(i + 8), 46].Text = lstFZZHZBfb[i].COL6_17.ToString();
                        sv.Cells[(i + 8), 47].Text = lstFZZHZBfb[i].COL6_18.ToString();
                        sv.Cells[(i + 8), 48].Text = lstFZZHZBfb[i].COL6_19.ToString();
                        sv.Cells[(i + 8), 49].Text = lstFZZHZBfb[i].COL6_20.ToString();
                        sv.Cells[(i + 8), 50].Text = lstFZZHZBfb[i].COL6_21.ToString();
                        sv.Cells[(i + 8), 51].Text = lstFZZHZBfb[i].COL7_0.ToString();
                        sv.Cells[(i + 8), 52].Text = lstFZZHZBfb[i].COL7_1.ToString();
                        sv.Cells[(i + 8), 53].Text = lstFZZHZBfb[i].COL8_0.ToString();
                        sv.Cells[(i + 8), 54].Text = lstFZZHZBfb[i].COL8_1.ToString();
                        sv.Cells[(i + 8), 55].Text = lstFZZHZBfb[i].COL9_0.ToString();
                        sv.Cells[(i + 8), 56].Text = lstFZZHZBfb[i].COL9_1.ToString();
                    }

                    // The state of the result column is set after all rows are filled. "未完成"
                    // clears column 8, locks it and greys it out; "已完成" unlocks it with a white
                    // background. Any other state leaves the cell as loaded.
                    for (int i = 0; i < lstFZZHZBfb.Count(); i++)
                    {
                        if(lstFZZHZBfb[i].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[(i + 8), 8].Text = "";
                            sv.Cells[(i + 8), 8].Locked = true;
                            sv.Cells[(i + 8), 8].BackColor = Color.FromArgb(Int32.Parse("238"), Int32.Parse("238"), Int32.Parse("238"));
                        } 
                        else if (lstFZZHZBfb[i].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[(i + 8), 8].Locked = false;
                            sv.Cells[(i + 8), 8].BackColor = Color.FromArgb(Int32.Parse("255"), Int32.Parse("255"), Int32.Parse("255"));
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            } 
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }
        #endregion

        #region 表单数据校验与保存
        /// <summary>
        /// 保存前判断
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // All checks apply only while the formula switch is on. With the switch off, any sheet
            // passes and is saved as it is.
            if (tsbFormula.Checked == true)
            {
                // The totals in row 30 must agree between the left block (columns 2/3) and the
                // right block (columns 6/7), for both opening and closing figures. The message
                // refers to these rows by their printed line numbers 14 and 38.
                if ((Int32)sv.Tag == 99031)
                {
                    //验证第一栏的期初数、资产负债表的期初数，相应的期末数必须一致
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 6].Text) || TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n14行数据不等于38行数据");
                        return false;
                    }
                }
                // Each report number has its own block. A sheet matches at most one block, except
                // 99038, which has two blocks run one after the other.
                if ((Int32)sv.Tag == 99035)
                {
                    // The checks run in cell order. The first empty cell stops the check, gets
                    // focus, and is the only one reported.
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    // A field counts as missing when its text is empty after Trim. The two halves
                    // of each condition are the same test, so text made only of spaces also fails.
                    if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计会计师事务所不允许为空！");
                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    if (sv.Cells[4, 1].Text.Trim() == "" || sv.Cells[4, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n报告编号不允许为空！");
                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    if (sv.Cells[4, 3].Text.Trim() == "" || sv.Cells[4, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n签字注册会计师不允许为空！");
                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计报告内容不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }
                // The eight note cells are checked top to bottom. The message is the same for
                // each, and the focused cell shows which one is empty.
                if ((Int32)sv.Tag == 99036)
                {
                    // Rows 5 to 19 are checked in steps of two, the same cells that SaveSheet6
                    // stores as V1 to V8.
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                }
                // On the 99037 sheet only rows 8 to 13 are required, from column 10 to the last
                // column.
                if ((Int32)sv.Tag == 99037)
                {
                    // The scan goes row by row and left to right within a row, so row 8, column 10
                    // is checked before row 9, column 10. Rows from 14 on are not checked,
                    // although SaveSheet7 stores them.
                    for (int i = 8; i <= 13; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }
                // On the 99038 sheet every data row from 8 to the end must have all amount columns
                // filled. Add_Line and the reset fill these columns with "0.00", so a new row
                // passes this check.
                if ((Int32)sv.Tag == 99038)
                {
                    // The rows run up to RowCount, so rows added with Add_Line are included. For a
                    // sheet with rows 8 to 10, all three rows are checked.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }
                // This second pass over the same rows runs only if every amount cell was filled.
                // Gaps in amounts are therefore reported before gaps in the text columns.
                if ((Int32)sv.Tag == 99038)
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 1].Text.Trim() == "" || sv.Cells[i, 1].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目名称存在空值，请填写！");
                            sv.SetActiveCell(i, 1);
                            return false;
                        }
                        if (sv.Cells[i, 2].Text.Trim() == "" || sv.Cells[i, 2].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目编号存在空值，请填写！");
                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                        if (sv.Cells[i, 3].Text.Trim() == "" || sv.Cells[i, 3].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发形式存在空值，请填写！");
                            sv.SetActiveCell(i, 3);
                            return false;
                        }
                        if (sv.Cells[i, 4].Text.Trim() == "" || sv.Cells[i, 4].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资本化、费用化支出选项存在空值，请填写！");
                            sv.SetActiveCell(i, 4);
                            return false;
                        }
                        if (sv.Cells[i, 5].Text.Trim() == "" || sv.Cells[i, 5].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目实施状态存在空值，请填写！");
                            sv.SetActiveCell(i, 5);
                            return false;
                        }
                        // The two related-party questions are required only when the research form
                        // is "委托研发". This matches the choice lists that are set in
                        // fpSpread1_CellClick.
                        if (sv.Cells[i, 3].Text.Trim() == "委托研发")
                        {
                            if (sv.Cells[i, 6].Text.Trim() == "" || sv.Cells[i, 6].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n委托方与受托方是否存在关联关系选项存在空值，请填写！");
                                sv.SetActiveCell(i, 6);
                                return false;
                            }
                            if (sv.Cells[i, 7].Text.Trim() == "" || sv.Cells[i, 7].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n是否委托境外选项存在空值，请填写！");
                                sv.SetActiveCell(i, 7);
                                return false;
                            }
                        }
                        // A research result is required only for completed projects. For "未完成"
                        // rows the column is kept locked and empty.
                        if (sv.Cells[i, 5].Text.Trim() == "已完成")
                        {
                            if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                sv.SetActiveCell(i, 8);
                                return false;
                            }
                        }
                        // The certificate number is required for every row, whatever the project
                        // state. Rows marked "未完成" must still give one.
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                    }
                }
            }
            // This point is reached when no rule failed, when the switch is off, or for 99032,
            // 99033 and 99034, which have no checks.
            return true;
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Committing the cell being edited puts its value into Cell.Text before the check and
            // the save read it.
            this.fpSpread1.StopCellEditing();

            // The try covers both the check and the save. An exception inside Check_Data, such as
            // a tag that is not an Int32, is logged and reported the same way as a failed save.
            try
            {
                // A failed check returns at once. Nothing is saved, the sheet stays flagged as
                // edited, and no operation log is written.
                if (!Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only one branch can match, since the tag holds a single report number. A tag
                // outside 99031 to 99038 saves nothing, yet the success message still appears and
                // the edited flag is still cleared.
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99031)
                {
                    SaveSheet1(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99032)
                {
                    SaveSheet2(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99033)
                {
                    SaveSheet3(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99034)
                {
                    SaveSheet4(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99035)
                {
                    SaveSheet5(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99036)
                {
                    SaveSheet6(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99037)
                {
                    SaveSheet7(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)this.fpSpread1.ActiveSheet.Tag == 99038)
                {
                    SaveSheet8(this.fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The edited flag is cleared only after a successful save. After an exception the
                // sheet stays flagged, so the declaration keeps asking for a save.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The log entry is written after a successful save and after a failed one, but not
            // when the check rejects the data.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-中小学校-保存数据");
        }

        /// <summary>
        /// 保存表1：资产负债表
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // xh is the report number from the tag. It selects this sheet's formula flag when the
            // header is created or updated.
            int xh = (Int32)sheet.Tag;
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The lookup key is G3_djxh, the report number and the period string, the same three
            // values LoadCWBB1 uses.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99031, NSSQ);
            // The first save for a period creates the header record. It is then read back so that
            // bSY carries the BXH key the detail rows point to.
            if (bSY == null)
            { 
                // The new header carries the taxpayer number, report number, period, entry time
                // and current formula flag. QSSJ and JZSJ are stored as empty strings.
                TS_BB_BSY bsy = new TS_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 99031,
                        SSSQ = NSSQ.ToString(),
                        LRSJ = DateTime.Now,
                        QSSJ = String.Empty,
                        JZSJ = String.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                        DJXH = PublicInfo.Sys_Comp.G3_djxh
                    };
                    BLLInstance.CreateTS_BB_BSY().Add(bsy);
                    // If the re-read still returns null, the block below is skipped. In that case
                    // only the operation log and the status call run, and no detail rows are
                    // written.
                    bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99031, NSSQ);
            }
            if (bSY != null)
            {
                // The formula switch is stored on every save, so reloading restores the state that
                // was last saved.
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                // The header update runs before the detail replace. If the detail call throws, the
                // new formula flag is already stored while the old figures remain.
                BLLInstance.CreateTS_BB_BSY().Update(bSY);
    
                List<TS_CW_ZXXX_Zcfzb> lstZcFzb = new List<TS_CW_ZXXX_Zcfzb>();
                // The left-hand lines are collected first (columns 0-3), then the right-hand lines
                // (columns 4-7). Both are stored as flat records told apart only by LC, which is
                // how LoadCWBB1 matches them back.
                for (int i = 5; i <= 30; i++)
                {
                    TS_CW_ZXXX_Zcfzb mZcFzb = new TS_CW_ZXXX_Zcfzb();
                    mZcFzb = new TS_CW_ZXXX_Zcfzb()
                    {
                        BXH = bSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    // Rows whose line cell gives 0 are left out. These are the rows without a line
                    // number, which the loader also skips.
                    if (mZcFzb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // The right-hand lines cover the same row range. With every row numbered on both
                // sides, that gives at most 26 + 26 = 52 records in one list.
                for (int i = 5; i <= 30; i++)
                {
                    TS_CW_ZXXX_Zcfzb mZcFzb = new TS_CW_ZXXX_Zcfzb();
                    mZcFzb = new TS_CW_ZXXX_Zcfzb()
                    {
                        BXH = bSY.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (mZcFzb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // All detail rows for this BXH are handed over as one list together with the key.
                // The list is meant to replace what is stored for that header.
                BLLInstance.CreateTS_CW_ZXXX_Zcfzb().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            // This log entry is written in addition to the one that tsbSave_Click or Save_SB_All
            // writes after it.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表2：收入支出表（月报）
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // The tag gives xh, which picks this sheet's formula flag. The period key below
            // follows the same cycle rule as LoadCWBB2.
            int xh = (Int32)sheet.Tag;
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The header is found by G3_djxh, 99032 and the period, and it is created on the first
            // save of the period.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99032, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99032,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99032, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_Srzcb_yb> lstZcFzb = new List<TS_CW_ZXXX_Srzcb_yb>();
                // Here LC is the sheet row index (5 to 15) and not a printed line number. Every
                // row is stored, including label-only rows, so that LoadCWBB2 can put entry i back
                // at row i + 5.
                for (int i = 5; i <= 15; i++)
                {
                    TS_CW_ZXXX_Srzcb_yb mZcFzb = new TS_CW_ZXXX_Srzcb_yb();
                    // The label cells in columns 0, 3 and 6 are stored without Trim. Every amount
                    // cell goes through GetDecimalFromCellText, including cells the loader never
                    // writes back for that row.
                    mZcFzb = new TS_CW_ZXXX_Srzcb_yb()
                    {
                        BXH = bSY.BXH,
                        LC = i,
                        SR_XM = sheet.Cells[i, 0].Text,
                        SR_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        SR_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        ZC_XM = sheet.Cells[i, 3].Text,
                        ZC_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        ZC_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZ_XM = sheet.Cells[i, 6].Text,
                        JZ_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        JZ_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // The key and the full list of eleven records, one per row 5 to 15, are handed
                // over together.
                BLLInstance.CreateTS_CW_ZXXX_Srzcb_yb().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表3：收入支出表（年报）
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // The period key must match the one in LoadCWBB3, or the annual figures saved here
            // will not be found on the next load.
            int xh = (Int32)sheet.Tag;
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The header is found by G3_djxh, 99033 and the period, and it is created on the first
            // save.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99033, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99033,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99033, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_Srzcb_nb> lstZcFzb = new List<TS_CW_ZXXX_Srzcb_nb>();
                // Rows 5 to 21 are stored with LC equal to the row index. The count of 17 matches
                // the highest index (16) that LoadCWBB3 handles.
                for (int i = 5; i <= 21; i++)
                {
                    TS_CW_ZXXX_Srzcb_nb mZcFzb = new TS_CW_ZXXX_Srzcb_nb();
                    // Has the same field layout as SaveSheet2, over rows 5 to 21, with LC set to
                    // the row index from 5 to 21.
                    mZcFzb = new TS_CW_ZXXX_Srzcb_nb()
                    {
                        BXH = bSY.BXH,
                        LC = i,
                        SR_XM = sheet.Cells[i, 0].Text,
                        SR_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        SR_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        ZC_XM = sheet.Cells[i, 3].Text,
                        ZC_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        ZC_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZ_XM = sheet.Cells[i, 6].Text,
                        JZ_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        JZ_BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // Seventeen records are handed over with the header key.
                BLLInstance.CreateTS_CW_ZXXX_Srzcb_nb().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-收入支出表-年报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表4：财政补助收入支出表
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            // The period key follows the same cycle rule as LoadCWBB4.
            int xh = (Int32)sheet.Tag;
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string NSSQ = null;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The header is found by G3_djxh, 99034 and the period, and it is created on the first
            // save.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99034, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99034,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99034, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_Czbzsrzcb> lstZcFzb = new List<TS_CW_ZXXX_Czbzsrzcb>();
                // Rows 5 to 51 are stored by printed line number, and rows without one are
                // skipped. Every line stores both BNS and SNS, even though LoadCWBB4 reads SNS
                // back only for lines 15 to 40.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_ZXXX_Czbzsrzcb mZcFzb = new TS_CW_ZXXX_Czbzsrzcb();
                    // XM is trimmed here, while the income tables store their labels as they are.
                    // LC comes from the printed line number in column 1.
                    mZcFzb = new TS_CW_ZXXX_Czbzsrzcb()
                    {
                        BXH = bSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (mZcFzb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // Only numbered rows are in the list, so the stored record count equals the number
                // of template rows that carry a line number.
                BLLInstance.CreateTS_CW_ZXXX_Czbzsrzcb().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-财政补助收入支出表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表五：事业单位会计报表--审计报告
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            // xh only selects the formula flag. The record key is built from the clock on the next
            // line, not from the declaration period.
            int xh = (Int32)sheet.Tag;
            // The key is the calendar year, the same key LoadCWBB5 uses. The declaration period is
            // used only for the status display.
            string NSSQ = DateTime.Now.ToString("yyyy");
            // The lookup uses the year string as the period key, for example the text of the
            // current four-digit year.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99035, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99035,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99035, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_SJBG> lstZcFzb = new List<TS_CW_ZXXX_SJBG>();
                TS_CW_ZXXX_SJBG mZcFzb = new TS_CW_ZXXX_SJBG();
                // The audit report is stored as a single record with LC = 1.
                mZcFzb = new TS_CW_ZXXX_SJBG()
                {
                    BXH = bSY.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim(),
                };
                fpSpread1.StopCellEditing();
                // The list always holds this single record, and LoadCWBB5 reads back only its
                // first entry.
                lstZcFzb.Add(mZcFzb);
                BLLInstance.CreateTS_CW_ZXXX_SJBG().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-中小学校财务会计制度-会计报告审计报告-保存数据");
            // The status call here gets the year key, while LoadCWBB5 passes the cycle period
            // string to the same call.
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }


        /// <summary>
        /// 保存表六：会计附注
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int xh = (Int32)sheet.Tag;
            // The key is the current year, the same key LoadCWBB6 uses.
            string NSSQ = DateTime.Now.ToString("yyyy");
            // The header is found by G3_djxh, 99036 and the year, and it is created on the first
            // save in that year.
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99036, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99036,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99036, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_KJFZ> lstZcFzb = new List<TS_CW_ZXXX_KJFZ>();
                TS_CW_ZXXX_KJFZ mZcFzb = new TS_CW_ZXXX_KJFZ();
                // The declaration year is read from the header cell at row 2, column 1, which
                // LoadCWBB6 fills with the current year.
                mZcFzb = new TS_CW_ZXXX_KJFZ()
                {
                    BXH = bSY.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                    V8 = sheet.Cells[19, 0].Text.Trim(),
                };
                fpSpread1.StopCellEditing();
                lstZcFzb.Add(mZcFzb);
                // One note record replaces whatever was stored under this BXH.
                BLLInstance.CreateTS_CW_ZXXX_KJFZ().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-中小学校财务会计制度-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表七：负债和净资产变动表
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int xh = (Int32)sheet.Tag;
            // The key is the current year, the same key LoadCWBB7 uses.
            string NSSQ = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99037, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99037,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99037, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_FZZHZB_ZB> lstZcFzb = new List<TS_CW_ZXXX_FZZHZB_ZB>();
                // Data rows start at row 8. LC and XH number them from 1, so row 8 becomes 1 and
                // row 13 becomes 6. The row bound is taken from the sheet being saved.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_ZXXX_FZZHZB_ZB mZcFzb = new TS_CW_ZXXX_FZZHZB_ZB();
                    // Column 1 of each row is stored as XMMC, and columns 10 to 56 as figures.
                    // Columns 2 to 9 are not read for this sheet.
                    mZcFzb = new TS_CW_ZXXX_FZZHZB_ZB()
                    {
                        BXH = bSY.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // Every row from 8 to RowCount - 1 is in the list, including rows beyond the six
                // that Check_Data requires.
                BLLInstance.CreateTS_CW_ZXXX_FZZHZB_ZB().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-中小学校财务会计制度-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }

        /// <summary>
        /// 保存表八：分支机构汇总表
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {
            int xh = (Int32)sheet.Tag;
            // The key is the current year, the same key LoadCWBB8 uses.
            string NSSQ = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99038, NSSQ);
            if (bSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99038,
                    SSSQ = NSSQ.ToString(),
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                bSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99038, NSSQ);
            }
            if (bSY != null)
            {
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                BLLInstance.CreateTS_BB_BSY().Update(bSY);

                List<TS_CW_ZXXX_FZZHZB_FB> lstZcFzb = new List<TS_CW_ZXXX_FZZHZB_FB>();
                // Every row from 8 to the end is stored, including rows added with Add_Line. LC
                // and XH follow the row order, so deleting a row renumbers all the rows below it.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_ZXXX_FZZHZB_FB mZcFzb = new TS_CW_ZXXX_FZZHZB_FB();
                    // For example, with data rows 8 to 10 present, three records are written, with
                    // LC 1, 2 and 3 and XH "1", "2" and "3". Each row also carries the year from
                    // row 3, column 2.
                    mZcFzb = new TS_CW_ZXXX_FZZHZB_FB()
                    {
                        BXH = bSY.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 2].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        XMBH = sheet.Cells[i, 2].Text.Trim(),
                        YFXS = sheet.Cells[i, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[i, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[i, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[i, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[i, 7].Text.Trim(),
                        YFCG = sheet.Cells[i, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[i, 9].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstZcFzb.Add(mZcFzb);
                }
                // The list length follows the current row count, so rows removed with delete_lin
                // also disappear from the stored data.
                BLLInstance.CreateTS_CW_ZXXX_FZZHZB_FB().DeleteAddTran(bSY.BXH, lstZcFzb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-中小学校财务会计制度-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, NSSQ);
        }
        #endregion

        #region spread事件

        /// <summary>
        /// Enter键跳格
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // KeyData carries modifier bits, so only a plain Enter equals Keys.Return. Shift+Enter
            // or Ctrl+Enter keep their default handling.
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into Tab, so that confirming a cell moves to the next cell
                // instead of down the column.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 激活表页时，初始化当前表页显示的数值
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Nothing can load or be tagged without an active sheet, so the handler stops before
            // any cast of Tag.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // The handler does its work only after the flag is raised, by a tab click, by the
            // Shown handler, or by the save-all and export loops. Changes of ActiveSheet from any
            // other source return here without loading anything.
            if (!bIsClickSheet)
            {
                return;
            }
            // Only the 99038 sheet has a variable number of data rows, so the add-row and
            // delete-row buttons are shown only for that sheet.
            if ((Int32)fpSpread1.ActiveSheet.Tag == 99038)
            {
                add_lin.Visible = true;
                delete_lin.Visible = true;
            }
            else
            {
                add_lin.Visible = false;
                delete_lin.Visible = false;
            }

            // The flag is cleared before the sheet is loaded. Any ActiveSheetChanged raised while
            // the sheet loads then returns at the check above instead of loading the same sheet
            // again.
            bIsClickSheet = false;

            // The sheet layout must be in place before Load_SB_Data runs. Load_SB_Data throws when
            // the sheet's IsLoadXML is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //加载期初数、备用数...
            Load_SB_Data((Int32)fpSpread1.ActiveSheet.Tag);

            // The help text for the active sheet is loaded into the read-only box of the lower
            // panel, after its data.
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (Int32)fpSpread1.ActiveSheet.Tag);
            string NSSQ = string.Empty;
            // The period string for the lock follows the same cycle rule as the loaders.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Sheets load one at a time when first activated, so the declared-state lock is
            // applied again on every activation. A newly loaded sheet would otherwise stay
            // editable after a declaration.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), NSSQ);
        }

        /// <summary>
        /// Save_SB_All and tsbExport_Click also call this with null arguments before they switch to
        /// each sheet.
        /// </summary>
        void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only a click on a sheet tab, or code that calls this handler, allows the next
            // ActiveSheetChanged to load data.
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet holds unsaved edits. The host uses this before closing.
        /// </summary>
        public bool IsEditing()
        {
            // tsbDeclare_Click checks the same call and refuses to open the declaration while it
            // returns true.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 编辑单元格后，标记当前表页为编辑状态
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any keystroke in a cell marks the active sheet as edited. A save clears the mark
            // again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 更改数据后触发事件
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Change is raised after a cell value is committed. The condition e.Row > 7 limits the
            // reset to data rows from 8 on.
            SheetView sheet = this.fpSpread1.ActiveSheet;
            // Changing the research form clears both related-party answers, so that an answer
            // to the old form is not kept.
            if ((Int32)sheet.Tag == 99038 && e.Column == 3 && e.Row > 7)
            {
                // Both answers are cleared whenever column 3 changes, even if the new research
                // form is the same as the old one.
                sheet.Cells[e.Row, 6].Text = "";
                sheet.Cells[e.Row, 7].Text = "";
            }
        }
        #endregion

        #region 表单按钮事件
        /// <summary>
        /// 重填按钮
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The period string is used only to ask whether the active sheet may still be edited
            // in this period.
            string NSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Reset is refused for a sheet that can no longer be edited in this period, for
            // example after a declaration. IfCanEditMsg shows its own message.
            if (!TS_SB_Declare.IfCanEditMsg((Int32)this.fpSpread1.ActiveSheet.Tag, NSSQ))
            {
                return;
            }
            // Any answer other than OK leaves the sheet untouched.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();
                // The cells are cleared first. Afterwards the 99038 rows get their lock state and
                // choice lists back, because clearing leaves the result column and the questions
                // as they were.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                SheetView sheet = this.fpSpread1.ActiveSheet;
                List<string> cblist = new List<string> { };
                List<string> cbQMSlist = new List<string> { };

                if ((Int32)sheet.Tag == 99038)
                {
                    // Rows are walked from 8 to the end, so rows added with Add_Line are reset
                    // too.
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {

                        // Any state other than "已完成", including an empty state after clearing,
                        // locks and empties the result column.
                        if (sheet.Cells[i, 5].Text == "未完成")
                        {
                            sheet.Cells[i, 8].Text = "";
                            sheet.Cells[i, 8].Locked = true;
                            sheet.Cells[i, 8].BackColor = Color.FromArgb(Int32.Parse("238"), Int32.Parse("238"), Int32.Parse("238"));
                        }
                        else if (sheet.Cells[i, 5].Text == "已完成")
                        {
                            sheet.Cells[i, 8].Locked = false;
                            sheet.Cells[i, 8].BackColor = Color.FromArgb(Int32.Parse("255"), Int32.Parse("255"), Int32.Parse("255"));
                        }
                        else
                        {
                            sheet.Cells[i, 8].Text = "";
                            sheet.Cells[i, 8].Locked = true;
                            sheet.Cells[i, 8].BackColor = Color.FromArgb(Int32.Parse("238"), Int32.Parse("238"), Int32.Parse("238"));
                        }

                        // Rows with "委托研发" get the two yes/no style choice lists, and all other
                        // rows get a list with a single empty item. This matches
                        // fpSpread1_CellClick.
                        if (sheet.Cells[i, 3].Text == "委托研发")
                        {
                            cblist.Add("存在");
                            cblist.Add("不存在");
                            ComboBoxCellType CellType = new ComboBoxCellType();
                            CellType.Items = cblist.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = CellType;

                            cbQMSlist.Add("委托境内");
                            cbQMSlist.Add("委托境外");
                            ComboBoxCellType CellType1 = new ComboBoxCellType();
                            CellType1.Items = cbQMSlist.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = CellType1;
                        }
                        else
                        {
                            cblist.Add("");
                            ComboBoxCellType CellType = new ComboBoxCellType();
                            CellType.Items = cblist.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = CellType;

                            cbQMSlist.Add("");
                            ComboBoxCellType CellType1 = new ComboBoxCellType();
                            CellType1.Items = cbQMSlist.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = CellType1;
                        }
                    }
                }

                // The amount columns from column 10 on are set to "0.00" instead of being left
                // empty. The required-field check in Check_Data would otherwise reject every row.
                if (((int)sheet.Tag == 99037) || ((int)sheet.Tag == 99038))
                {
                    // For 99037 this fills every row from 8, not only the six rows that Check_Data
                    // requires.
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 10; j < sheet.ColumnCount; j++)
                        {
                            sheet.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 申报重置按钮
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // The period key follows the same cycle rule as DeclareLocked and tsbDeclare_Click, so
            // the reset finds the record those calls refer to.
            string NSSQ = null;
            int fsector = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (fsector)
            {
                case 1:     //月
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:     //季
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:     //年
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration record is looked up for the same tax type and period string that
            // DeclareLocked uses. Without a record there is nothing to reset.
            var mSBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), NSSQ);
            // The question is asked only when a declaration record exists. Otherwise the warning
            // below is shown and nothing changes.
            if (mSBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Only the declaration record is deleted. The saved sheet data stays.
                    new BLL.TS_SB_SBXX().Delete(mSBXX.BXH);
                    // The status is refreshed right after the delete, before the cells are made
                    // editable again.
                    FpSOperater.DisplayBBZT(fpSpread1, NSSQ);

                    // Only the active sheet gets focus and black text back. Other sheets are
                    // unlocked again by DeclareLocked on their next activation.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            // Every cell of the active sheet, header cells included, gets CanFocus
                            // back and black text.
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // The sheets are not touched when no declaration exists for the period.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 保存全部表页
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The value being typed is committed into its cell before Save_SB_All moves from sheet
            // to sheet.
            this.fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// 保存全部表页数据
        /// </summary>
        private void Save_SB_All()
        {
            // This first instance is replaced at once inside the try. The reference matters only
            // to the catch, which closes whichever progress form it holds at that moment.
            Pelbevio.eTax.Common.Utility.frmProgress frmC = new frmProgress();
            try
            {
                frmC = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                #region 加载本次操作过程中，加载过的表页
                // Each sheet is activated in turn, so that all sheets load their layout and data
                // before the check. A sheet that throws is only logged, and it is then skipped by
                // the check if its data did not load.
                List<int> lstLoadFailed = new List<int>();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer progress: with 8 sheets, sheet index 3 shows 3 * 100 / 8 = 37.
                    frmC.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption takes the report name from pubXMLFileLst by sheet index. This
                    // relies on the list matching the sheet order at least as far as the sheet
                    // count.
                    frmC.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // bWasLoaded records whether data had been read before this pass. A sheet that
                    // was already loaded and then throws during the pass is still checked and
                    // saved.
                    TS_XMLFileInfoEx xmlLoad = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = xmlLoad != null && xmlLoad.IsLoadData;
                    try
                    {
                        // Assigning ActiveSheet may itself raise ActiveSheetChanged. Whichever run
                        // comes first clears the flag, so each sheet is loaded once and the other
                        // run returns early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        if (!bWasLoaded)
                        {
                            lstLoadFailed.Add(i);
                        }
                    }
                }
                // The preload pass ends here. From now on the active sheet is the last one, unless
                // a failed check switches to another.
                frmC.Close();
                #endregion

                #region 验证表中数据是否正确
                // All sheets are checked before any is saved. The first failure switches to that
                // sheet and stops, so nothing at all is written.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // FirstOrDefault returns null for a sheet whose tag is not in the list.
                    // Reading IsLoadData would then throw, and the outer catch would report the
                    // error before anything is saved.
                    TS_XMLFileInfoEx xmlInfo = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    // Sheets that were never loaded hold no user data and are neither checked here
                    // nor counted as failures.
                    if (!xmlInfo.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion

                #region 所有表页进行保存
                frmC = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // The first progress form is never shown. Only this one, for the save phase, is
                // displayed.
                frmC.Show();
                // Progress is integer percent by sheet index. With 8 sheets the values run 0, 12,
                // 25, 37, 50, 62, 75, 87.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmC.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmC.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    TS_XMLFileInfoEx xmlSave = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    // A sheet is skipped when it has no list entry, never loaded its data, or
                    // failed during this pass's preload.
                    if (xmlSave == null || !xmlSave.IsLoadData || lstLoadFailed.Contains(i))
                    {
                        continue;
                    }

                    if ((Int32)fpSpread1.Sheets[i].Tag == 99031)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99032)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99033)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99034)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99035)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99036)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99037)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99038)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
       
                    // The edited flag is cleared per sheet as each one is saved. If a later sheet
                    // throws, the sheets saved before it are already marked clean.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.Sheets[i].Tag, false);
                }
                frmC.Close();
                // Closing the progress form can leave another window in front, so the form is
                // activated again before the message.
                Activate();
                #endregion

                MessageEx.ShowOkMsg("保存成功！");

            }
            catch (Exception ex)
            {
                // frmC refers to the progress form created last, so the visible one is the one
                // that gets closed.
                frmC.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // A failed check returns inside the try, so this log line is reached only after a
            // completed save or a caught exception.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }

        /// <summary>
        /// 申报按钮事件
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //完成上一步
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // The declaration dialog is not opened while any sheet is flagged as edited.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            //传入填报界面所需要的参数
            frmTS_SB_Declare mDeclare = new frmTS_SB_Declare();
            // The tax type set here is also the one used for the lock after the dialog closes.
            mDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.企业所得税;
            mDeclare.ShowDialog();
            #region   //填报界面窗体传值
            // After the declaration dialog closes, any mandatory report that was not saved is
            // listed. Review results take the selected tab when both kinds are present, because
            // they are shown last.
            var lstNotSaved = mDeclare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            // The list keeps only reports that are mandatory and not saved. Optional reports that
            // are not saved are not listed.
            if (lstNotSaved.Count > 0)
            {
                dgvBXX.DataSource = lstNotSaved;
                tcInfo.SelectedTab = tpBXX;
            }
            // The review results are bound after the missing-report list, so their tab becomes the
            // selected one when both are present.
            if (mDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = mDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel is opened only when there is something to show, and the help button
            // is kept in step with it.
            if (lstNotSaved.Count > 0 || mDeclare.LstResult.Count > 0)
            {
                // Opening the panel and checking the help button together keeps tsbTBSM_Click's
                // toggle in step with the panel.
                this.scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            #endregion

            //申报后锁定以前数据并更改状态
            string NSSQ = null;
            // The period string follows the same cycle rule as tsbResetDeclare_Click, so a reset
            // and a lock refer to the same declaration record.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    NSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    NSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    NSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The sheets are locked after the dialog, because it may have created a declaration
            // record for this period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(),NSSQ);
        }
        
        /// <summary>
        /// 打印按钮
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is printed. Other sheets need to be activated first.
            FpSOperater.PrintFPActiveSheet(fpSpread1);            
        }

        /// <summary>
        /// 添加表页
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            String yjnbz = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    yjnbz = TS_SB_Date.MonthString;
                    break;
                case 2:
                    yjnbz = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    yjnbz = TS_SB_Date.YearString;
                    break;
                default:
                    yjnbz = TS_SB_Date.MonthString;
                    break;
            }

            // The period string passed to the dialog is the same one that LoadTS_XMLFileInfo uses
            // to read the stored selections.
            frmTS_BB_SelEx mSelEx = new frmTS_BB_SelEx(yjnbz);
            // The list is reloaded from the database before the selection dialog, so that the
            // dialog starts from the stored selection and not from the state on screen.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is created so that oldPubFileLst still holds the list that matches
            // the spread if the dialog is cancelled.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog edits this freshly loaded list, not the one behind the current sheets.
            mSelEx.pubXMLFileInfoLst = pubXMLFileLst;
            mSelEx.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.RGJYKJZZQY;
            if (mSelEx.ShowDialog() == DialogResult.OK)
            {
                var lstXMLInfoEx = mSelEx.pubXMLFileInfoLst;
                // On OK the dialog's list replaces the form's list, and the spread is rebuilt from
                // it. Sheets opened before are loaded again by that rebuild.
                pubXMLFileLst = lstXMLInfoEx;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the old list comes back unchanged, with its load and editing flags,
                // and the spread is not rebuilt.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 执行公式校验
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The edit in progress is committed before the switch changes, so it is checked under
            // the new setting.
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores the new state for the active
            // sheet and applies it.
            tsbFormula.Checked = !tsbFormula.Checked;
            // Toggling the formula switch marks the sheet as edited, because the switch itself is
            // stored on save.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式执行按钮CheckedChanged
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The per-sheet flag must be written before EnableFormula, which reads it back for
            // this sheet.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);
            // Red text marks the switch as on, and black marks it as off.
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
        /// 填报按钮
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button state drives the panel, so the two cannot get out of step.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // Checked here means the lower panel is open.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress form is shown for the preload only. The export itself runs after the
            // form is closed.
            Pelbevio.eTax.Common.Utility.frmProgress frmC = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                // Unlike the first progress form in Save_SB_All, this one is shown at once.
                frmC.Show();
                #region 加载本次操作过程中，加载过的表页
                // Every sheet is loaded before export. Sheets that were never opened would
                // otherwise go into the Excel file without their saved figures.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // This is the same preload loop as in Save_SB_All, but failures are not
                    // tracked, because nothing is saved.
                    frmC.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmC.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                frmC.Close();
                #endregion
            }
            catch (Exception ex)
            {
                frmC.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // When loading fails as a whole, the export is skipped. Failures on single sheets
                // are only logged, and the export still goes ahead.
                return;
            }
            // The whole spread is exported, with the form caption passed along as the second
            // argument.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion
       
        #region 菜单：‘Excel’

        /// <summary>
        /// 模板下载按钮
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is shown to the user with its message and is not logged.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {

        }

        /// <summary>
        /// 导入按钮
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening or reading the file is shown with its message and is
                // not logged.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        private void ExcelImport()
        {
            // Only .xls files are offered, which matches the HSSF workbook class used below. That
            // class reads the older binary Excel format.
            OpenFileDialog ofdLoc = new OpenFileDialog();            
            ofdLoc.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofdLoc.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only, and the first worksheet of the workbook is taken.
                FileStream stream = new FileStream(ofdLoc.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(stream);
                HSSFSheet sheet = ((HSSFSheet)workbook.GetSheetAt(0));            
            }

        }

        #endregion

        #region 菜单：‘帮助’

        /// <summary>
        /// 反馈按钮
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result dialog opens modally. The button that calls this is hidden in every mode
            // by the Load handler.
            frmTS_SB_Result frmS = new frmTS_SB_Result();
            frmS.ShowDialog();
        }

        /// <summary>
        /// Called from outside through the declare-state interface. It applies the same period rule
        /// as the rest of the form to lock the sheets after a declaration.
        /// </summary>
        public void UpdateSBState()
        {
            // The four branches differ only in the period string passed to DeclareLocked.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:     //月
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:     //季
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:     //年
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.企业所得税).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 单元格单击事件
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The lists and the cell type are created on every click, so choice lists are never
            // shared between rows.
            List<string> cblist = new List<string> { };
            List<string> cbQMSlist = new List<string> { };
            ComboBoxCellType CellType = new ComboBoxCellType();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            // Only the 99038 sheet has per-row choice lists and a result column that depends on
            // the state.
            if ((Int32)sheet.Tag == 99038)
            {
                // Rows above 8 are header rows. The choice lists are rebuilt on click, so they
                // always follow the current research form of the row.
                if ((e.Column == 6 || e.Column == 7) && e.Row > 7)
                {
                    if (sheet.Cells[e.Row, 3].Text == "委托研发")
                    {
                        cblist.Add("存在");
                        cblist.Add("不存在");
                        CellType = new ComboBoxCellType();
                        CellType.Items = cblist.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = CellType;

                        cbQMSlist.Add("委托境内");
                        cbQMSlist.Add("委托境外");
                        CellType = new ComboBoxCellType();
                        CellType.Items = cbQMSlist.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = CellType;
                    }
                    else
                    {
                        // Any other research form, including an empty one, gets lists with a
                        // single empty item, so no answer can be picked.
                        cblist.Add("");
                        CellType = new ComboBoxCellType();
                        CellType.Items = cblist.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = CellType;

                        cbQMSlist.Add("");
                        CellType = new ComboBoxCellType();
                        CellType.Items = cbQMSlist.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = CellType;
                    }
                }



                // The lock state of the result column is refreshed on a click in any other column
                // of the row. This picks up a project-state change made in column 5 once the user
                // moves on.
                if (e.Column != 5 && e.Row > 7)
                {
                    // A click in column 5 itself does not refresh the lock. The result column
                    // follows the state only after a click in another column of the row.
                    if (sheet.Cells[e.Row, 5].Text == "未完成")
                    {
                        sheet.Cells[e.Row, 8].Text = "";
                        sheet.Cells[e.Row, 8].Locked = true;
                        sheet.Cells[e.Row, 8].BackColor = Color.FromArgb(Int32.Parse("238"), Int32.Parse("238"), Int32.Parse("238"));
                    }
                    else if (sheet.Cells[e.Row, 5].Text == "已完成")
                    {
                        sheet.Cells[e.Row, 8].Locked = false;
                        sheet.Cells[e.Row, 8].BackColor = Color.FromArgb(Int32.Parse("255"), Int32.Parse("255"), Int32.Parse("255"));
                    }
                }
            }
        }

        

        //增加行
        private void Add_Line()
        {
            // Works on the active sheet, whichever it is. The button is visible only for 99038,
            // but LoadCWBB8 calls this while filling that sheet too.
            SheetView sheet = this.fpSpread1.ActiveSheet;

            // The new row is inserted before the last row, and the last row is then copied into
            // it, so the formatting is kept. The last row is then blanked. For example, with data
            // rows 8 and 9, the insert at 9 moves the old row 9 to 10, the copy restores it at 9,
            // and row 10 becomes the new empty row.
            sheet.AddRows(sheet.RowCount - 1, 1);//增加行
            // The inserted row takes the last row's content, including its cell types, which keeps
            // the choice lists and formatting in the new position.
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);//添加垂直行

            //清空前几列的数据
            for (int i = 1; i <= 9; i++)
            {
                // Text columns 1 to 9 are emptied, and amount columns from 10 on get "0.00", so
                // the new row passes the required-amount check.
                sheet.Cells[sheet.RowCount - 1, i].Text = "";
            }
            //清空后几列的数据
            for (int i = 10; i < sheet.ColumnCount; i++)
            {
                // Column 0, the row number, is not set here. The loop below refills it for all
                // rows.
                sheet.Cells[sheet.RowCount - 1, i].Text = "0.00";
            }

            // The row numbers in column 0 are rebuilt from 1 at row 8 after every insert, so the
            // numbering stays continuous.
            int rowNo = 1;
            for (int i = 8; i < sheet.RowCount; i++)
            {
                sheet.Cells[i, 0].Text = rowNo.ToString();
                rowNo++;
            }
        }

        private void add_lin_Click(object sender, EventArgs e)
        {
            // Each click appends exactly one row at the end of the data rows.
            Add_Line();
        }

        private void delete_lin_Click(object sender, EventArgs e)
        {
            // The edit in the active cell is committed before its row index is read and the row
            // may be removed.
            fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;

            // A row can be deleted only if it is a data row (index 8 or more) and at least two
            // data rows remain (row count above 9). The single template row at 8 can never be
            // removed.
            if (sheet.RowCount > 9 && sheet.ActiveCell.Row.Index <= sheet.RowCount - 1 && sheet.ActiveCell.Row.Index >= 8)
            {
                // Only the row of the active cell is removed, even if a range is selected.
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);//删除行
                // Deleting shifts the rows up, so the numbering is rebuilt the same way as in
                // Add_Line.
                int rowNo = 1;
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    sheet.Cells[i, 0].Text = rowNo.ToString();
                    rowNo++;
                }
            }
            else
            {
                // The same message appears for a click on a header row and for an attempt to
                // remove the last remaining data row.
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and only
            // base.Dispose runs, which disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar on top and a horizontal split below it, with the spread above and
        /// the help, missing-report and review tabs underneath, and wires every event handler named
        /// in this form. The template-download and formula buttons start hidden, and the formula
        /// button starts checked, which the loaders later overwrite per sheet.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_KJZZ_ZXXX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.add_lin = new System.Windows.Forms.ToolStripButton();
            this.delete_lin = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbResetDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.add_lin,
            this.delete_lin,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbResetDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1022, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // add_lin
            // 
            this.add_lin.Image = Properties.Resources._13;
            this.add_lin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.add_lin.Name = "add_lin";
            this.add_lin.Size = new System.Drawing.Size(68, 24);
            this.add_lin.Text = "增加行";
            this.add_lin.Click += new System.EventHandler(this.add_lin_Click);
            // 
            // delete_lin
            // 
            this.delete_lin.Image = Properties.Resources._14;
            this.delete_lin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delete_lin.Name = "delete_lin";
            this.delete_lin.Size = new System.Drawing.Size(68, 24);
            this.delete_lin.Text = "删除行";
            this.delete_lin.Click += new System.EventHandler(this.delete_lin_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbResetDeclare
            // 
            this.tsbResetDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbResetDeclare.Image")));
            this.tsbResetDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResetDeclare.Name = "tsbResetDeclare";
            this.tsbResetDeclare.Size = new System.Drawing.Size(80, 24);
            this.tsbResetDeclare.Text = "申报重置";
            this.tsbResetDeclare.Click += new System.EventHandler(this.tsbResetDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(1022, 509);
            this.scTBSM.SplitterDistance = 288;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1022, 288);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(1022, 217);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1014, 191);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(1008, 185);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1014, 191);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1008, 185);
            this.dgvBXX.TabIndex = 30;
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(1014, 191);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(1008, 185);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_CW_KJZZ_ZXXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 536);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_KJZZ_ZXXX";
            this.Text = "适用执行中小学校会计制度的单位";
            this.Load += new System.EventHandler(this.frmTS_CW_KJZZ_ZXXX_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_KJZZ_ZXXX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        /// <summary>
        /// Hidden in the designer. Its Checked state is restored per sheet by each loader and
        /// stored per sheet on save.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Each sheet's Tag must hold a boxed Int32 report number, because every dispatch in the
        /// form casts it.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;
        private System.Windows.Forms.ToolStripButton tsbClear;
        /// <summary>
        /// Shown only while the 99038 sheet is active, and hidden again when another sheet is
        /// activated through the flag.
        /// </summary>
        private System.Windows.Forms.ToolStripButton add_lin;
        private System.Windows.Forms.ToolStripButton delete_lin;

        #endregion

    }
}
