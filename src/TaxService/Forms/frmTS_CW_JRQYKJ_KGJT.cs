/*
 * Edits and saves the statements of one financial report set in a FarPoint spreadsheet, with one
 * tab per statement and an int statement number (BDH) in each sheet's Tag. Shown builds
 * pubXMLFileLst from the catalogue and the taxpayer's selection, creates the sheets and loads the
 * first one. After that, a tab click arms bIsClickSheet so that ActiveSheetChanged loads the
 * template, the stored data (once per sheet), the help text and the declaration lock. Saving finds
 * or creates a header record (TS_BB_BSY) per statement and period, and its BXH keys the detail
 * rows, which are replaced as a whole. Save-all and export fake a tab click for every sheet so
 * that each one is loaded before it is checked, saved or written out, and CW_YJNBZ picks the
 * month, quarter or year period string used as the lookup key throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.IO;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;

using FarPoint.Win.Spread;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_JRQYKJ_KGJT : Form, IFormState, ITS_SB_DeclareState
    {
        #region 私用变量
        /// <summary>
        /// Start of the reporting period, set by init_var from CW_YJNBZ together with sq_stop; both
        /// are plain strings taken from TS_SB_Date.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";

        /// <summary>
        /// Decimal buffer that the constructor allocates with 100 slots, all zero until something
        /// writes to them.
        /// </summary>
        private Decimal[] srzc;
        /// <summary>
        /// Holds the string snapshot that init_str_model returns at the end of each loader.
        /// init_var first gives it 150 empty slots, and every later load replaces the whole array,
        /// so it reflects only the most recently loaded sheet.
        /// </summary>
        private string[] zcfzb;
        #endregion

        #region 公用变量
        /// <summary>
        /// Defaults to eNormal; the Load handler reads it through ModuleType to hide the declare
        /// and feedback buttons, so a caller has to set it before the form is shown for it to take
        /// effect.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.eNormal;
        /// <summary>
        /// One entry per statement in catalogue order, carrying the template path, the required and
        /// visible flags, and the IsLoadXML and IsLoadData flags. The FpSOperater helpers get this
        /// list together with a BDH to read and write per-sheet editing and formula state.
        /// tsbSelect_Click can replace the whole list object.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        #endregion

        #region 类初始化
        /// <summary>
        /// One-shot switch for ActiveSheetChanged: true means the next sheet change should load.
        /// Shown, SheetTabClick, Save_SB_All and tsbExport_Click set it, and only
        /// ActiveSheetChanged clears it.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// InitializeComponent runs first because the designer creates the controls; init_var then
        /// reads the period flag of PublicInfo.Sys_Comp, so the period strings are the ones in
        /// force when the form is built.
        /// </summary>
        public frmTS_CW_JRQYKJ_KGJT()
        {
            InitializeComponent();
            srzc = new Decimal[100];
            init_var();
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 模块类型属性，包括：Nomarl正常，FeedBack反馈
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        /// <summary>
        /// Public and repeatable: each call recomputes sq_start and sq_stop from the current
        /// CW_YJNBZ and replaces zcfzb with a new array of 150 null strings.
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ picks the period: 1 month, 2 quarter, 3 year; any other value falls back to
            // month, as in every other switch in this form.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            // Fresh array on every call, so any snapshot held in zcfzb is dropped when init_var
            // runs again.
            zcfzb = new string[150];
        }
        #endregion

        #region 界面初始化
        /// <summary>
        /// LoadTS_XMLFileInfo 加载财务报表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Rebuilds the statement list from the catalogue of form 934 sorted by OrderNo; this
            // order is the sheet order other loops rely on.
            pubXMLFileLst.Clear();
            // GetModelList(934) returns the catalogue rows that this form works from. OrderBy is a
            // stable sort, so rows with equal OrderNo keep the order the query returned them in.
            List<TS_BB_BXX> bbLst = BLLInstance.CreateTS_BB_BXX().GetModelList(934).OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < bbLst.Count; i++)
            {
                // Each entry's template path is the startup folder plus \TaxService\BBBY joined
                // with XmlPath; if XmlPath is already rooted, Path.Combine returns it unchanged.
                // IsVisible starts equal to IsMust, so required statements are shown and optional
                // ones wait for the selection below.
                TS_XMLFileInfoEx r = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = bbLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", bbLst[i].XmlPath),
                    IsMust = bbLst[i].IsMust == 1 ? true : false,
                    IsVisible = bbLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(r);
            }

            // Same period mapping as init_var, but this one yields the period label that the
            // stored selection is keyed by.
            string yjnbz = string.Empty;
            switch(PublicInfo.Sys_Comp.CW_YJNBZ)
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

            // Selections are looked up by taxpayer number, the same catalogue key 934 and the
            // period label. The loop below can only switch IsVisible on, so a required statement
            // stays visible whatever the selection holds.
            List<TS_BB_BXXSel> bxxSelLst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 934, yjnbz);
            // A selection whose BDH is not in the catalogue is ignored.
            for (int i = 0; i < bxxSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // BDH is the shared key between a selection row and a catalogue entry; the
                    // inner loop stops at the first catalogue entry with a matching BDH.
                    if (bxxSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs before Shown and touches only controls and layout; no statement data or sheets are
        /// loaded here.
        /// </summary>
        private void frmTS_CW_JRQYKJ_KGJT_Load(object sender, EventArgs e)
        {
            // Feedback mode hides the declare and feedback buttons. eNormal and any other value
            // leave the toolbar as the designer built it.
            switch (ModuleType)
            {
                case EnumModuleType.eNormal:
                    break;
                case EnumModuleType.eFeedBack:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Processes pending messages so the form paints before the lighter setup below.
            Application.DoEvents();

            // The lower panel (help text and result grids) starts collapsed. tsbTBSM toggles it,
            // and tsbDeclare opens it when there is something to show.
            scTBSM.Panel2Collapsed = true;
            // Integer division first: a height of 500 gives 500/3*2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With generation off, each grid shows only its designer columns when tsbDeclare binds
            // the report or result lists to it.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Hidden in every mode, so the eNormal case in the switch has no visible effect on
            // this button.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// Setup that needs the visible form: catalogue, sheets, then the first sheet's data, in
        /// that order.
        /// </summary>
        private void frmTS_CW_JRQYKJ_KGJT_Shown(object sender, EventArgs e)
        {
            // Has to come first, because LoadSpreadSheetEx creates one sheet per entry in
            // pubXMLFileLst.
            LoadTS_XMLFileInfo();
            // Sheets are built before the first load; the flag is set so the forced
            // ActiveSheetChanged call below actually loads the first sheet.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The hint is shown only when QYDM is 22, and only after the first sheet has loaded.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #region 加载界面数据
        /// <summary>
        /// 加载上期数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Stays a blank SheetView if no sheet carries this BDH; the loaders would then write
            // into an empty sheet.
            SheetView tagSheet = new SheetView();
            // Linear scan over every sheet with no break, so if two sheets had the same Tag the
            // later one would be used. A Tag that is not a boxed int makes the cast throw.
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    tagSheet = fpSpread1.Sheets[i];
                }
            }
            // The sheet's template must be loaded before data is filled, or row and column
            // positions would not exist.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Only an entry whose BDH matches is checked. A BDH that is not in pubXMLFileLst
                // passes this check and the next loop, and only reaches the dispatch below.
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new System.Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula settings are reapplied on every activation, but data is loaded only
                    // the first time, so switching tabs does not wipe unsaved edits.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData is set before loading, so if the load throws the sheet is not
                    // retried and stays partly filled.
                    if (pubXMLFileLst[i].IsLoadData) return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Each known BDH goes to its own loader. Any other value gets the formula setup above
            // and then no data.
            if (inBDH == 99151)
            {
                // Every loader writes its header cells through fpSpread1.ActiveSheet and its data
                // through the sheet passed in. The two are the same sheet only while the requested
                // statement is the active one, which ActiveSheetChanged ensures before calling
                // here.
                LoadCWBB1(tagSheet);
            }
            if (inBDH == 99152)
            {
                LoadCWBB2(tagSheet);
            }
            if (inBDH == 99153)
            {
                LoadCWBB3(tagSheet);
            }
            if (inBDH == 99154)
            {
                LoadCWBB4(tagSheet);
            }
            if (inBDH == 99155)
            {
                LoadCWBB5(tagSheet);
            }
            if (inBDH == 99156)
            {
                LoadCWBB6(tagSheet);
            }
            if (inBDH == 99157)
            {
                LoadCWBB7(tagSheet);
            }
        }
        /// <summary>
        /// Loads statement 99151: fills header cells, sets formula checking from the saved header
        /// record, then matches saved rows to cells by line number (LC).
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            // The same period switch appears in every loader: bblx is the stored period key, and
            // sssq is the span text shown in the header.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Today's date from the local clock goes into the header, not a date from the
            // reporting period.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) removes the first seven characters of the span text. A span shorter
            // than seven characters throws ArgumentOutOfRangeException, which leaves this method
            // before any data is filled.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sssq.ToString().Substring(7);
            // Taxpayer number and name fill rows 1 and 2 of column 2 on this statement; the other
            // statements use columns 1, 2 or 4.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by registration number, statement number and period label. SaveSheet1 looks up
            // the same key, so the loader finds the header that the last save wrote or updated.
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99151, bblx);
            if (q != null)
            {
                // SFGSJY=1 means formula checking was on when last saved; the state is restored so
                // the same checks apply now.
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly so the flag is written for this sheet even
                    // when Checked already held this value, because in that case setting it raises
                    // no CheckedChanged.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter string selects the details of this period's header only, so other
                // periods and statements never mix into the sheet.
                IList<TS_CW_JRQYKJ_KGJT_Zcfzb> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Zcfzb().GetModelList("BXH=" + q.BXH);
                // Rows 5–41 hold two statements side by side: line numbers in columns 1 and 5,
                // values in 2–3 and 6–7.
                for (int j = 5; j <= 41; j++)
                {
                    // Worked case: if row 10 shows 12 in column 1 and 45 in column 5, the record
                    // with LC 12 fills (10,2) and (10,3) and the record with LC 45 fills (10,6)
                    // and (10,7). Every row scans the whole list, and if two records share an LC
                    // the later one wins.
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text);
                    for (int k = 0; k < detailLst.Count; k++)
                    {
                        // A row whose line-number cell is empty or not a number converts to 0 (the
                        // save loops skip LC 0 the same way); such rows only match stored records
                        // with LC 0.
                        if (detailLst[k].LC == lc1)
                        {
                            // Values are written as decimal.ToString, so the stored scale is kept,
                            // and 100.00 appears as 100.00 rather than 100.
                            sv.Cells[j, 2].Text = detailLst[k].NCS.ToString();
                            sv.Cells[j, 3].Text = detailLst[k].NMS.ToString();
                        }
                        if (detailLst[k].LC == lc2)
                        {
                            sv.Cells[j, 6].Text = detailLst[k].NCS.ToString();
                            sv.Cells[j, 7].Text = detailLst[k].NMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record for the period, formula checking defaults to on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Snapshots the active sheet into zcfzb; with fixed arguments 3, 7, 34 for every
            // statement.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Shows the declared/saved state of the statement for this period.
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99152 the same way as LoadCWBB1, but the header goes into column 1 with
        /// the period at (1,4), there is no date cell, and each half has one amount, SE.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Same seven-character cut of the span text as in LoadCWBB1, with the same exception
            // if the text is shorter.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The header lookup differs from LoadCWBB1 only in the statement number, so each
            // statement keeps its own header and formula flag per period.
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99152, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Details are matched by line number, so the stored order does not matter for this
                // statement.
                IList<TS_CW_JRQYKJ_KGJT_Jbqkb> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Jbqkb().GetModelList("BXH=" + q.BXH);
                // Rows 4–20, two halves: line numbers in columns 1 and 4, amounts in 2 and 5.
                for (int j = 4; j <= 20; j++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 4].Text);
                    for (int k = 0; k < detailLst.Count; k++)
                    {
                        if (detailLst[k].LC == lc1)
                        {
                            // Left-half line number in column 1, amount in column 2; right-half
                            // line number in column 4, amount in column 5. A record fills
                            // whichever half has its LC, or both if both halves show the same LC.
                            sv.Cells[j, 2].Text = detailLst[k].SE.ToString();
                        }
                        if (detailLst[k].LC == lc2)
                        {
                            sv.Cells[j, 5].Text = detailLst[k].SE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Every loader ends the same way, so zcfzb and the status display always follow the
            // sheet that was loaded last.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99153 by line number, with two amount columns per half (SNS and BNS) and
        /// the header period at (1,6).
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The header layout matches LoadCWBB1 apart from the missing date cell.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99153, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Same BXH filter as the other loaders, pointing at this statement's own detail
                // table.
                IList<TS_CW_JRQYKJ_KGJT_Lrb> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Lrb().GetModelList("BXH=" + q.BXH);
                // Rows 4–18; line numbers in columns 1 and 5, the two amount columns of each half
                // at 2–3 and 6–7.
                for (int j = 4; j <= 18; j++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text);
                    for (int k = 0; k < detailLst.Count; k++)
                    {
                        if (detailLst[k].LC == lc1)
                        {
                            // SNS goes to the first amount column of the half and BNS to the
                            // second, the same columns SaveSheet3 reads them from.
                            sv.Cells[j, 2].Text = detailLst[k].SNS.ToString();
                            sv.Cells[j, 3].Text = detailLst[k].BNS.ToString();
                        }
                        if (detailLst[k].LC == lc2)
                        {
                            sv.Cells[j, 6].Text = detailLst[k].SNS.ToString();
                            sv.Cells[j, 7].Text = detailLst[k].BNS.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99154 by position instead of by line number, with four amounts per row
        /// and the header period at (1,4).
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[1, 4].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99154, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // With no detail records, the loop below does nothing and the template values stay
                // in place.
                IList<TS_CW_JRQYKJ_KGJT_Sjjshbxf> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Sjjshbxf().GetModelList("BXH=" + q.BXH);
                // Filled by position, not line number: record j goes to row j+4, so stored order
                // must match the row order the save used (rows 4–20).
                for (int j = 0; j <= detailLst.Count() - 1; j++)
                {
                    // Worked case: the third record (j = 2) goes to row 6 and fills columns 2 to 5
                    // with NCWJS, BNYINGJS, BNYIJS and NMWJS, the same columns SaveSheet4 reads.
                    sv.Cells[j + 4, 2].Text = detailLst[j].NCWJS.ToString();
                    sv.Cells[j + 4, 3].Text = detailLst[j].BNYINGJS.ToString();
                    sv.Cells[j + 4, 4].Text = detailLst[j].BNYIJS.ToString();
                    sv.Cells[j + 4, 5].Text = detailLst[j].NMWJS.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99155 by position from row 7, with nine BN values and nine SN values per
        /// row; the header period goes to (2,14) and the identity cells are in column 4.
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }
            // This header uses its own cell positions because the sheet is wider than the others.
            fpSpread1.ActiveSheet.Cells[2, 14].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99155, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Same BXH filter; no stored records means no cells are changed.
                IList<TS_CW_JRQYKJ_KGJT_Syzqy> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Syzqy().GetModelList("BXH=" + q.BXH);
                // Filled by position from row 7, one stored record per row, in the order the save
                // wrote them.
                for (int j = 0; j < detailLst.Count; j++)
                {
                    // Cells marked "--" are placeholders that take no value and are left as they
                    // are.
                    if (sv.Cells[j + 7, 2].Text.Contains("--") == false)
                    {
                        // BN1 to BN9 land in columns 2 to 10 and SN1 to SN9 in columns 11 to 19,
                        // matching the order SaveSheet5 reads them in.
                        sv.Cells[j + 7, 2].Text = detailLst[j].BN1.ToString();
                    }
                    if (sv.Cells[j + 7, 3].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 3].Text = detailLst[j].BN2.ToString();
                    }
                    if (sv.Cells[j + 7, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 4].Text = detailLst[j].BN3.ToString();
                    }
                    if (sv.Cells[j + 7, 5].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 5].Text = detailLst[j].BN4.ToString();
                    }
                    if (sv.Cells[j + 7, 6].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 6].Text = detailLst[j].BN5.ToString();
                    }
                    if (sv.Cells[j + 7, 7].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 7].Text = detailLst[j].BN6.ToString();
                    }
                    if (sv.Cells[j + 7, 8].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 8].Text = detailLst[j].BN7.ToString();
                    }
                    if (sv.Cells[j + 7, 9].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 9].Text = detailLst[j].BN8.ToString();
                    }
                    if (sv.Cells[j + 7, 10].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 10].Text = detailLst[j].BN9.ToString();
                    }
                    if (sv.Cells[j + 7, 11].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 11].Text = detailLst[j].SN1.ToString();
                    }
                    if (sv.Cells[j + 7, 12].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 12].Text = detailLst[j].SN2.ToString();
                    }
                    if (sv.Cells[j + 7, 13].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 13].Text = detailLst[j].SN3.ToString();
                    }
                    if (sv.Cells[j + 7, 14].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 14].Text = detailLst[j].SN4.ToString();
                    }
                    if (sv.Cells[j + 7, 15].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 15].Text = detailLst[j].SN5.ToString();
                    }
                    if (sv.Cells[j + 7, 16].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 16].Text = detailLst[j].SN6.ToString();
                    }
                    if (sv.Cells[j + 7, 17].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 17].Text = detailLst[j].SN7.ToString();
                    }
                    if (sv.Cells[j + 7, 18].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 18].Text = detailLst[j].SN8.ToString();
                    }
                    if (sv.Cells[j + 7, 19].Text.Contains("--") == false)
                    {
                        sv.Cells[j + 7, 19].Text = detailLst[j].SN9.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99156 by line number over rows 4 to 39, with one amount, JE, per half.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Header cells sit in column 1 with the period at (1,4), as on statements 99152 and
            // 99154.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99156, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Same BXH filter as the other loaders, against this statement's own detail table.
                IList<TS_CW_JRQYKJ_KGJT_Ywglmxb> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Ywglmxb().GetModelList("BXH=" + q.BXH);
                // Rows 4–39; line numbers in columns 1 and 4, amounts in 2 and 5.
                for (int j = 4; j <= 39; j++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 4].Text);
                    for (int k = 0; k < detailLst.Count; k++)
                    {
                        if (detailLst[k].LC == lc1)
                        {
                            // Column 2 takes the left half's JE and column 5 the right half's, as
                            // in LoadCWBB2.
                            sv.Cells[j, 2].Text = detailLst[k].JE.ToString();
                        }
                        if (detailLst[k].LC == lc2)
                        {
                            sv.Cells[j, 5].Text = detailLst[k].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Loads statement 99157 by position from row 5, with seven amounts per row; the header
        /// period goes to (1,7).
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            string sssq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    sssq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    sssq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    sssq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The identity cells are in column 2, as on statements 99151 and 99153.
            fpSpread1.ActiveSheet.Cells[1, 7].Text = sssq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99157, bblx);
            if (q != null)
            {
                if (q.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // An empty result leaves the template values in place.
                IList<TS_CW_JRQYKJ_KGJT_Zcjzzb> detailLst = BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Zcjzzb().GetModelList("BXH=" + q.BXH);
                // Filled by position from row 5, so stored order must match the save order (rows
                // 5–21).
                for (int j = 0; j <= detailLst.Count() - 1; j++)
                {
                    // Worked case: the first record fills row 5, with NCYE in column 2 through
                    // NMYE in column 8, in the same order SaveSheet7 reads them.
                    sv.Cells[j + 5, 2].Text = detailLst[j].NCYE.ToString();
                    sv.Cells[j + 5, 3].Text = detailLst[j].BNJT.ToString();
                    sv.Cells[j + 5, 4].Text = detailLst[j].HXHS.ToString();
                    sv.Cells[j + 5, 5].Text = detailLst[j].CXMC.ToString();
                    sv.Cells[j + 5, 6].Text = detailLst[j].JZHS.ToString();
                    sv.Cells[j + 5, 7].Text = detailLst[j].QTBH.ToString();
                    sv.Cells[j + 5, 8].Text = detailLst[j].NMYE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        #endregion
        #endregion

        #region 界面保存
        /// <summary>
        /// Balance check, applied only while formula checking is on: on statement 99151, row 41
        /// columns 2/3 must equal columns 6/7, i.e. both halves' totals agree for the opening and
        /// closing columns.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            //增加公式
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                // Only statement 99151 has a rule. For every other sheet, and for any formula flag
                // other than 1, the check returns true.
                if ((int)sv.Tag == 99151)
                {
                    // Cells are converted to decimal before comparing, so "100" and "100.00" count
                    // as equal.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text))
                    {
                        // Worked case: (41,2) = 500 and (41,6) = 500 pass, but (41,3) = 800
                        // against (41,7) = 790 fails, so the warning appears and false stops the
                        // caller before any write.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n26行数据不等于62行数据");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Checks and saves only the active sheet, then clears its editing flag; the other sheets
        /// keep their own flags.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its text is included in the check and the save.
            fpSpread1.StopCellEditing();

            try
            {
                // Only the active sheet is checked and saved here; other sheets keep their unsaved
                // edits and editing flags.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Separate ifs on the Tag, one per statement number, so each of the seven tags
                // reaches exactly one SaveSheet method.
                if ((int)fpSpread1.ActiveSheet.Tag == 99151)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99152)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99153)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99154)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99155)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99156)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99157)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                // The success message is shown before the editing flag is cleared.
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a successful save, so a failed save still
                // counts as unsaved for the declare check.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from the check or the save ends here: it is logged, the warning is
                // shown, and the editing flag stays set.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Logged after the try/catch, so the entry is written whether or not the save
            // succeeded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-金融企业-保存数据");
        }

        /// <summary>
        /// Saves statement 99151: creates the header record for this period if needed, then
        /// replaces all its detail rows.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The Tag is used to read this sheet's formula flag from pubXMLFileLst, both for a new
            // header and for updating an existing one.
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            // Same key as LoadCWBB1, so a save updates the header the loader read instead of
            // creating a second one.
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99151, bblx);
            // The header is read back after Add so q.BXH carries the key the database assigned;
            // detail rows are keyed by it.
            if (q == null)
            {
                // A new header records taxpayer number, statement number, period label, entry
                // time, empty QSSJ and JZSJ, the current formula flag and the registration number.
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99151,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99151, bblx);
            }
            // q stays null only if the read-back after Add finds nothing. In that case no details
            // are written, but the log entry and status refresh below still run.
            if (q != null)
            {
                //增加公式校验字段
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                // Header is updated outside the detail transaction, so a detail failure can leave
                // the new flag with the old rows.
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Zcfzb> detailLst = new List<TS_CW_JRQYKJ_KGJT_Zcfzb>();
                // Left half: item name from column 0, line number from column 1, NCS and NMS from
                // columns 2 and 3. For example, if 3 of these 37 rows have no line number, this
                // pass adds 34 records.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Zcfzb detail1 = new TS_CW_JRQYKJ_KGJT_Zcfzb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Zcfzb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Rows without a line number are headings or blanks and are not stored.
                    if (detail1.LC == 0) continue;

                    // Ends any cell edit before the record is kept; after the first call there is
                    // usually no edit left to end.
                    fpSpread1.StopCellEditing();
                    detailLst.Add(detail1);
                }
                // Second pass reads the right half (columns 4–7) of the same rows, so one list
                // holds both halves.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Zcfzb detail1 = new TS_CW_JRQYKJ_KGJT_Zcfzb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Zcfzb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst.Add(detail1);
                }

                // DeleteAddTran replaces all details for this BXH in one call, so rows no longer
                // on the sheet are removed.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Zcfzb().DeleteAddTran(q.BXH, detailLst);
            }
            // Each sheet save writes its own log entry, so save-all logs once per sheet and once
            // more for the batch.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-资产负债表-保存数据");
            // Refreshes the saved or declared status shown for the statement, now that the header
            // and details exist.
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99152 the same way as SaveSheet1: rows 4 to 20, left half in columns 0
        /// to 2 and right half in columns 3 to 5, one amount SE each.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99152, bblx);
            // Creating the header and reading it back gives the database-assigned BXH that the
            // details below are keyed by.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99152,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99152, bblx);
            }
            if (q != null)
            {
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                // The header update runs before the detail replacement and is not part of it.
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Jbqkb> detailLst1 = new List<TS_CW_JRQYKJ_KGJT_Jbqkb>();
                // Left half first and then the right half, so the stored order is all left rows
                // followed by all right rows; LoadCWBB2 matches by LC and does not depend on that
                // order.
                for (int i = 4; i <= 20; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Jbqkb detail1 = new TS_CW_JRQYKJ_KGJT_Jbqkb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Jbqkb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }
                for (int i = 4; i <= 20; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Jbqkb detail1 = new TS_CW_JRQYKJ_KGJT_Jbqkb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Jbqkb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        SE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }

                // Replaces every stored detail of this BXH with the list just built, so an empty
                // list leaves the statement with no details.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Jbqkb().DeleteAddTran(q.BXH, detailLst1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-基本情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99153 over rows 4 to 18, with two amounts per half: SNS and BNS from
        /// columns 2–3 and 6–7.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99153, bblx);
            // A missing header is created and then read back, as in SaveSheet1.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99153,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99153, bblx);
            }
            if (q != null)
            {
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Lrb> detailLst1 = new List<TS_CW_JRQYKJ_KGJT_Lrb>();
                // Left half: name in column 0, line number in column 1, amounts in 2 and 3; rows
                // without a line number are skipped.
                for (int i = 4; i <= 18; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Lrb detail1 = new TS_CW_JRQYKJ_KGJT_Lrb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Lrb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }
                // Right half: name in column 4, line number in column 5, amounts in 6 and 7.
                for (int i = 4; i <= 18; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Lrb detail1 = new TS_CW_JRQYKJ_KGJT_Lrb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Lrb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }

                // One call replaces the whole detail set for this header.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Lrb().DeleteAddTran(q.BXH, detailLst1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99154 in one pass over rows 4 to 20, with four amounts per row from
        /// columns 2 to 5.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99154, bblx);
            // Create and read back, as in the other save methods, to obtain BXH.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99154,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99154, bblx);
            }
            if (q != null)
            {
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Sjjshbxf> detailLst1 = new List<TS_CW_JRQYKJ_KGJT_Sjjshbxf>();
                // Records are added in row order, and that order is what LoadCWBB4 relies on when
                // it fills rows by position.
                for (int i = 4; i <= 20; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Sjjshbxf detail1 = new TS_CW_JRQYKJ_KGJT_Sjjshbxf();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Sjjshbxf()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCWJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNYINGJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BNYIJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        NMWJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }

                // Replaces the stored details of this header with the rows just read.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Sjjshbxf().DeleteAddTran(q.BXH, detailLst1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-税金及社会保险费用缴纳情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99155 in one pass over rows 7 to 35, with nineteen amounts per row.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99155, bblx);
            // Same find-or-create step for the header of statement 99155.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99155,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99155, bblx);
            }
            if (q != null)
            {
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Syzqy> detailLst1 = new List<TS_CW_JRQYKJ_KGJT_Syzqy>();
                // Rows 7–35 with nineteen value columns (2–19); the loader fills these positions
                // in record order.
                for (int i = 7; i <= 35; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Syzqy detail1 = new TS_CW_JRQYKJ_KGJT_Syzqy();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Syzqy()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        BN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        BN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        SN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        SN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text)
                    };
                    // A row is kept only if it has a line number, so heading rows inside 7 to 35
                    // produce no record.
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst1.Add(detail1);
                }

                // Replaces the stored details in a single call keyed by BXH.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Syzqy().DeleteAddTran(q.BXH, detailLst1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-所有者权益变动表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99156 over rows 4 to 39 in two passes, one amount JE per half from
        /// columns 2 and 5.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99156, bblx);
            // Same find-or-create step for the header of statement 99156.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99156,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99156, bblx);
            }
            if (q != null)
            {
                //增加公式校验标志
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Ywglmxb> detailLst = new List<TS_CW_JRQYKJ_KGJT_Ywglmxb>();
                // Left half: name, line number and JE from columns 0, 1 and 2.
                for (int i = 4; i <= 39; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Ywglmxb detail1 = new TS_CW_JRQYKJ_KGJT_Ywglmxb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Ywglmxb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst.Add(detail1);
                }
                // Right half: name, line number and JE from columns 3, 4 and 5.
                for (int i = 4; i <= 39; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Ywglmxb detail1 = new TS_CW_JRQYKJ_KGJT_Ywglmxb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Ywglmxb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst.Add(detail1);
                }

                // Replaces the stored detail set for this header.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Ywglmxb().DeleteAddTran(q.BXH, detailLst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-业务及管理费与营业外收支明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }
        /// <summary>
        /// Saves statement 99157 in one pass over rows 5 to 21, with seven amounts from columns 2
        /// to 8.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int tagInt = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99157, bblx);
            // Same find-or-create step for the header of statement 99157.
            if (q == null)
            {
                TS_BB_BSY q1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99157,
                    SSSQ = bblx,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(q1);

                q = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99157, bblx);
            }
            if (q != null)
            {
                //增加公式标志
                q.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tagInt);
                BLLInstance.CreateTS_BB_BSY().Update(q);
                //先删除再添加
                List<TS_CW_JRQYKJ_KGJT_Zcjzzb> detailLst = new List<TS_CW_JRQYKJ_KGJT_Zcjzzb>();
                // Rows 5–21 with value columns 2–8; order must stay in step with LoadCWBB7's
                // positional fill.
                for (int i = 5; i <= 21; i++)
                {
                    TS_CW_JRQYKJ_KGJT_Zcjzzb detail1 = new TS_CW_JRQYKJ_KGJT_Zcjzzb();
                    detail1 = new TS_CW_JRQYKJ_KGJT_Zcjzzb()
                    {
                        BXH = q.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNJT = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        HXHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        CXMC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QTBH = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        NMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                    };
                    if (detail1.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    detailLst.Add(detail1);
                }

                // One call replaces the stored details for this BXH.
                BLLInstance.CreateTS_CW_JRQYKJ_KGJT_Zcjzzb().DeleteAddTran(q.BXH, detailLst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融控股集团公司类-资产减值准备（呆账准备）明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, bblx);
        }

        /// <summary>
        /// Enter moves on like Tab, so row-by-row entry goes across the sheet.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Keys other than Enter pass through unchanged.
            if (e.KeyData == Keys.Enter)
            {
                // SendWait blocks until the Tab has been handled, so the key order stays the same.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Runs the heavy sheet load only once per tab click: bIsClickSheet is set by SheetTabClick
        /// (or by callers that fake one) and cleared here, so programmatic ActiveSheet changes that
        /// do not set it first are ignored.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // ActiveSheet can be null while the spread has no sheets, and then there is nothing to
            // load.
            if (fpSpread1.ActiveSheet == null) return;
            if (!bIsClickSheet) return;
            // Cleared before loading so that any ActiveSheetChanged raised while the sheet is
            // being built returns early instead of reloading.
            bIsClickSheet = false; 
            // Has to run before Load_SB_Data, which throws when the template of the active BDH is
            // not marked as loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // The sheet Tag holds the statement number (BDH); every load, save and lock call keys
            // off it, so each sheet must carry an int Tag or the casts throw.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //填报说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            // Same period mapping as elsewhere; the label decides which declaration record the
            // lock below is checked against.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            // Applies the declared-state lock for declaration type 4 and the current period after
            // the data has been filled, so filled cells end up locked too.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), bblx);
        }

        /// <summary>
        /// Only arms the flag; the loading happens in ActiveSheetChanged. The flag stays set until
        /// the next ActiveSheetChanged clears it.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        #region 判断是否有修改，如果没有保存，提示用户。
        /// <summary>
        /// Combines the per-sheet editing flags that EditChange and tsbFormula_Click set and that
        /// the save paths clear.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Marks only the active sheet as edited; the flag is stored per BDH in pubXMLFileLst.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }
        #endregion
        #endregion

        #region 四个工具按钮的处理: toolStripButton
        /// <summary>
        /// 重填按钮。
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The period label used to ask whether this statement is already declared.
            int yjnbz1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = string.Empty;
            switch (yjnbz1)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            // Clearing is refused once the statement is declared for this period; IfCanEditMsg
            // also shows the message.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, bblx))
            {
                return;
            }
            // Only an OK answer clears; any other result leaves the sheet as it is.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Ends the current edit first so the cell being typed in is cleared too.
                fpSpread1.StopCellEditing();
                // Clears only the displayed cells; nothing is deleted from the database until the
                // sheet is saved.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }
        /// <summary>
        /// tsbResetDeclar重置申报。
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // The period label the declaration record is looked up by.
            int yjnbz1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblx = null;
            switch (yjnbz1)
            {
                case 1:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration record is looked up by registration number, declaration type 4 and
            // period string; with no record there is nothing to reset.
            DeclarationInfo q = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, 4.ToString(), bblx);
            if (q != null)
            {
                // The delete happens only after the user confirms with OK.
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deleting the declaration record is what unlocks editing; the loop below only
                    // restores the look of the active sheet.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(q.BXH);
                    // Refreshes the status display once the declaration record is gone.
                    FpSOperater.DisplayBBZT(fpSpread1, bblx);
                    // Only the active sheet is unlocked visually; other sheets keep their locked
                    // look until reloaded through ActiveSheetChanged.
                    for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
                    {
                        for (int col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                        {
                            // Ends any edit before each cell's focus and colour change, since the
                            // active cell cannot be changed while it is being edited.
                            fpSpread1.StopCellEditing();
                            // Every cell of the active sheet, labels included, becomes focusable
                            // and gets black text.
                            fpSpread1.ActiveSheet.Cells[row, col].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[row, col].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Without a declaration record, only the warning is shown and nothing changes.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }
        #endregion

        #region 七个工具按钮的处理: toolStripButton
        /// <summary>
        /// Ends the current edit so the typed value is part of what gets checked and saved.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// Works in three phases: load every sheet, check every loaded sheet, then save every sheet
        /// and clear its editing flag. A check failure in the second phase returns before anything
        /// is written.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress pro = new frmProgress();
            try
            {
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done, e.g. sheet 3 of 7 gives 3*100/7 = 42.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Assumes pubXMLFileLst and the sheets are in the same order and count; a
                    // mismatch shows the wrong name or throws, which the outer catch turns into
                    // the error message.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // Looked up by the sheet's Tag; bWasLoaded records whether the data was
                    // already loaded before this pass.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Simulates a tab click for each sheet so ActiveSheetChanged actually
                        // loads it; without this the guard skips every sheet that was never opened
                        // and its data would not be saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exi)
                    {
                        Log.Error(exi);
                        // A sheet loaded for the first time in this pass gets IsLoadData set back
                        // to false, so a later activation tries again. The rethrow then ends the
                        // whole save through the outer catch.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                // Closes the first progress form before the checks run.
                pro.Close();

                TS_XMLFileInfoEx temp;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // FirstOrDefault returns null if a sheet's Tag has no matching entry, which
                    // would throw on the next line.
                    temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets never loaded are not checked; their cells hold only the template, not
                    // saved values.
                    if (!temp.IsLoadData) continue;
                    // Validation runs for all loaded sheets before any save, so one failing sheet
                    // stops the whole batch with nothing written, and the user is moved to that
                    // sheet.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A new progress form is shown for the save phase.
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                pro.Show();

                // Saves every sheet, loaded or not; the loop above is what makes sure each one
                // holds loaded data first.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // With 7 sheets the bar shows 0, 14, 28 and so on up to 6*100/7 = 85, so it
                    // never reaches 100 before closing.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == 99151)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99152)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99153)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99154)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99155)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99156)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99157)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    // The flag is cleared as each sheet is saved, so if a later sheet throws, the
                    // sheets saved earlier stay marked as saved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                pro.Close();
                // Brings this form back to the front after the progress form closes.
                Activate();

                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ep)
            {
                // The progress form is closed on failure as well, then the error is logged and
                // reported.
                pro.Close();

                Log.Error(ep);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // The batch log entry is written whether the save succeeded, failed or stopped at a
            // check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业财务决算报表的金融控股集团公司类-金融企业-全部保存数据");
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring needs every sheet saved; the editing flags come from EditChange and are
            // cleared on save.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The dialog is told to work on the financial statement category (XGCWBB).
            frmTS_SB_Declare frmTS_SB_Declare1 = new frmTS_SB_Declare();
            frmTS_SB_Declare1.EnumTS_SB_SZ = EnumTS_SB_SZLB.XGCWBB;
            // ShowDialog blocks until the dialog closes, so LstReport and LstResult are read only
            // after the declaration attempt.
            frmTS_SB_Declare1.ShowDialog();
            // Lists required statements the declaration dialog reports as unsaved; opened in the
            // 表信息 tab.
            List<TS_SB_SBReport> lstReport = frmTS_SB_Declare1.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstReport.Count > 0)
            {
                // Binding a list to a grid that has no generated columns shows only the designer
                // columns.
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }
            // If both lists have entries the audit results tab wins because it is selected last.
            if (frmTS_SB_Declare1.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmTS_SB_Declare1.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Opens the lower panel and checks tsbTBSM so that the toggle button matches the
            // panel.
            if (lstReport.Count > 0 || frmTS_SB_Declare1.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Re-locks the sheet after the dialog closes, since the declaration state may have
            // changed.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1://月度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2://季度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3://年度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default://月度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //记录增加的报表
            List<TS_XMLFileInfoEx> temp = new List<TS_XMLFileInfoEx>();

            // The period label handed to the selection dialog.
            string yjnbz = string.Empty;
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
            frmTS_BB_SelEx fun = new frmTS_BB_SelEx(yjnbz);
            // Reloads the list so the dialog starts from the stored selection, not from in-memory
            // changes.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog gets the freshly rebuilt list and hands back its own list in
            // pubXMLFileInfoLst.
            fun.pubXMLFileInfoLst = pubXMLFileLst;
            fun.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.XGCWBB;
            if (fun.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> c = fun.pubXMLFileInfoLst;
                for (int i = 0; i < c.Count; i++)
                {
                    // Only statements the dialog left visible are compared.
                    if (!c[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        // Compares by short name, but the visibility test uses index i from the
                        // dialog's list; the temp list is not used afterwards.
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == c[i].TS_BB_BXX.BJC &&
                            pubXMLFileLst[i].IsVisible == false)
                        {
                            //增加此报表
                            temp.Add(c[i]);
                            break;
                        }
                    }
                }
                // The dialog's list replaces the form's list, so later index-based lookups follow
                // its order.
                pubXMLFileLst = c;
                // Rebuilds the sheets without the first-load flag; loaded-data flags come from the
                // new list.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the previous list object comes back, so the load and editing flags of
                // the sheets already open are kept.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Toggling the formula check counts as an edit, so the changed flag must be saved before
        /// declaring.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any cell edit before the toggle so that the edit is not lost when the formulas
            // change.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Also called directly by the loaders to apply the restored state; it writes the flag for
        /// the active sheet, so the sheet being loaded must be the active one.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the flag first so that EnableFormula reads the new value for this sheet.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // Red text on the button shows that formula checking is on, and black shows that it is
            // off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The panel state follows the button, so the two cannot get out of step through this
            // button.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            if (tsbTBSM.Checked)
            {
                scTBSM.Panel2Collapsed = false;
            }
            else
            {
                scTBSM.Panel2Collapsed = true;
            }
        }

        #region 导出EXCEL
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Unlike the first phase of Save_SB_All, this progress form is shown while the sheets
            // load.
            frmProgress pro = new frmProgress();
            try
            {
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The name comes from pubXMLFileLst by index, so it is correct only while the
                    // list and the sheets share the same order.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Same forced load as in Save_SB_All, so the export holds data from the
                        // database rather than blank templates.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // The forced load sets IsLoadData for each sheet it reaches, so a later
                        // click on those tabs does not reload them from the database.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exi)
                    {
                        // A failing sheet is logged and the loop carries on with the next one.
                        Log.Error(exi);
                    }
                }
                pro.Close();

            }
            catch (Exception exi)
            {
                // Only a failure outside the per-sheet try ends here, and then no export takes
                // place.
                pro.Close();
                Log.Error(exi);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // Runs only when the loading loop did not throw; per-sheet failures are logged and
            // skipped, so those sheets may export unfilled.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion
        #region 全屏操作
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull receives the button along with the form, so one click handler switches
            // both ways.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion

        #region 批量数据导入
        /// <summary>
        /// 模板下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ep)
            {
                // The exception's Message is added to the warning text.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ep.Message);
            }
        }
        /// <summary>
        /// 模板下载
        /// </summary>
        private void ExcelDownload()
        {

        }
        /// <summary>
        /// 批量数据导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ep)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ep.Message);
            }
        }

        /// <summary>
        /// 批量数据导入
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The filter offers only .xls files, the legacy binary format that HSSFWorkbook reads.
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The file stream is opened but never closed, so the file stays locked until the
                // form is collected.
                System.IO.FileStream fs = new System.IO.FileStream(dialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
            }
        }
        #endregion

        #region 数据反馈
        /// <summary>
        /// 数据反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result dialog is modal, so this form waits until it closes.
            frmTS_SB_Result result = new frmTS_SB_Result();
            result.ShowDialog();
        }
        #endregion
        #endregion

        #region 修改报表申报状态
        /// <summary>
        /// Public entry that reapplies the declaration lock for the current period, using the same
        /// period mapping as tsbDeclare_Click.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1://月度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2://季度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3://年度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default://月度申报
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion
    }
}
