/*
 * Edits, checks, saves and declares a set of financial schedules for units under the
 * higher-education accounting system, with one FarPoint sheet per schedule and the schedule's BDH
 * in the sheet Tag. When the form is shown, it builds pubXMLFileLst from the schedule catalog plus
 * the taxpayer's selections and builds the sheets. After that, every flagged activation loads that
 * sheet's layout, restores its stored values once, shows its fill-in notes and applies the
 * declaration lock. Saving checks a sheet with Check_Data, gets or creates a header record keyed
 * by taxpayer, BDH and period, and replaces all detail rows stored under the header's BXH.
 * pubXMLFileLst holds the per-sheet state that every step shares (layout loaded, data loaded,
 * editing, formula check), and bIsClickSheet must be set before an activation will load anything.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using NPOI.HSSF.UserModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

    /// <summary>
    /// A data-entry form for the period statements and annual reports of units under the
    /// higher-education accounting system. Each sheet's Tag is the schedule's BDH, and load, check
    /// and save all dispatch on it.
    /// </summary>
    public class frmTS_CW_KJZZ_GDXX : Form, IFormState, ITS_SB_DeclareState
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbExport;
        private ToolStripButton tsbFullScreen;
        private SplitContainer scTBSM;
        private FpSpread fpSpread1;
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
        private ToolStripButton tsbExcelDownload;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbResetDeclare;
        private IContainer components = null;
        /// <summary>
        /// Start of the filing period for the configured cadence, filled by init_var together with
        /// sq_stop. Both stay empty strings until the constructor calls init_var.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Defaults to Edit. The Load handler hides the declare and feedback buttons only when a
        /// caller has set Query before the form loads.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Edit;
        /// <summary>
        /// One entry per schedule, in OrderNo order. Each entry holds the per-sheet flags that
        /// loading, saving, formula checking and declaring read and write. Accepting a new schedule
        /// selection replaces the list rather than editing it.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;
        private ToolStripButton tsbClear;
        private decimal[] srzc;
        /// <summary>
        /// Starts false, so ActiveSheetChanged events raised while Shown builds the sheets load no
        /// data. Shown, SheetTabClick and the save-all and export loops set it just before an
        /// activation that should load.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// Toolbar button that appends a row to the variable-length schedule. ActiveSheetChanged
        /// switches its visibility per sheet.
        /// </summary>
        private ToolStripButton add_lin;
        private string[] zcfzb;
        private ToolStripButton delete_lin;

        /// <summary>
        /// InitializeComponent must run first because init_var and every handler rely on the
        /// controls it creates. The period bounds are then set once for the life of the form.
        /// </summary>
        public frmTS_CW_KJZZ_GDXX()
        {
            this.InitializeComponent();
            this.srzc = new decimal[100];
            this.init_var();
        }

        /// <summary>
        /// Only the Load handler reads this, so a caller has to set it between construction and
        /// Show for it to have any effect.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return this.pubModuleType;
            }
            set
            {
                this.pubModuleType = value;
            }
        }

        /// <summary>
        /// Public, so a caller can recompute the period bounds. Each call also replaces zcfzb with
        /// a new array of 0x96 (150) null strings, dropping whatever LoadCWBB1 stored there.
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ selects the filing cadence: 1 is monthly, 2 quarterly and 3 yearly. Any
            // other value falls back to monthly, and every period switch in this form uses the
            // same mapping.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;

                case 2:
                    this.sq_start = TS_SB_Date.SeasonStartString;
                    this.sq_stop = TS_SB_Date.SeasonEndString;
                    break;

                case 3:
                    this.sq_start = TS_SB_Date.YearStartString;
                    this.sq_stop = TS_SB_Date.YearEndString;
                    break;

                default:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            this.zcfzb = new string[0x96];
        }

        /// <summary>
        /// Builds the schedule list that drives sheet creation. Required schedules are visible from
        /// the start, and an optional one becomes visible when the taxpayer's saved selection for
        /// the current period names its BDH. Every entry starts with IsLoadXML and IsLoadData
        /// false, so each sheet built from a fresh list reloads its layout and data on first
        /// activation.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is rebuilt from scratch and ordered by OrderNo. Sheets built from it follow
            // that order.
            this.pubXMLFileLst.Clear();
            // The same catalog key is passed to the selection query below, so the schedules and
            // the selections are read under one key.
            List<TS_BB_BXX> list = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(0x39b);
            // OrderBy is a stable sort, so schedules that share an OrderNo keep the order in which
            // the catalog query returned them.
            list = list.OrderBy<TS_BB_BXX, int>(r => r.OrderNo).ToList<TS_BB_BXX>();
            for (int i = 0; i < list.Count; i++)
            {
                // PathAbsolute joins the startup folder's TaxService\BBBY subfolder with the
                // schedule's XmlPath. If XmlPath were itself rooted, Path.Combine would return it
                // unchanged. IsVisible starts equal to IsMust, so an entry with IsMust 0 stays
                // hidden unless the selection loop below finds its BDH.
                TS_XMLFileInfoEx ex = new TS_XMLFileInfoEx {
                    TS_BB_BXX = list[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", list[i].XmlPath),
                    IsMust = list[i].IsMust == 1,
                    IsVisible = list[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                this.pubXMLFileLst.Add(ex);
            }
            // Selections are stored per period, so the lookup uses the plain period string for the
            // cadence rather than the start and end strings that init_var keeps.
            string ssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            // Selections are fetched by the taxpayer registration number (NSRSBH), whereas the
            // header records later in this form are looked up by G3_djxh.
            List<TS_BB_BXXSel> list2 = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 0x39b, ssq);
            for (int j = 0; j < list2.Count; j++)
            {
                // Visibility is matched on BDH. A selected BDH with no matching schedule entry is
                // ignored.
                for (int k = 0; k < this.pubXMLFileLst.Count; k++)
                {
                    if (list2[j].BDH == this.pubXMLFileLst[k].TS_BB_BXX.BDH)
                    {
                        this.pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the form is visible and only adjusts the toolbar and panels. Building the
        /// sheets is left to Shown.
        /// </summary>
        private void frmTS_CW_KJZZ_GDXX_Load(object sender, EventArgs e)
        {
            switch (this.ModuleType)
            {
                case EnumModuleType.Query:
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }
            // DoEvents lets pending window messages run before the split container is resized
            // below.
            Application.DoEvents();
            // With Panel2 collapsed, the notes, table-info and result tabs stay hidden until
            // tsbTBSM or a declare result opens them. For a 509-pixel-high container, 509 / 3 is
            // 169 with integer division, and times 2 gives 338 pixels for the spread.
            this.scTBSM.Panel2Collapsed = true;
            // The bottom info panel starts collapsed. The splitter is preset to two-thirds of the
            // height so the panel has room when it opens.
            this.scTBSM.SplitterDistance = (this.scTBSM.Height / 3) * 2;
            // With AutoGenerateColumns off, binding a list in tsbDeclare_Click shows only the
            // columns created in InitializeComponent, each matched to a property by its
            // DataPropertyName.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            // This runs after the mode switch, so the feedback button ends up hidden in every
            // mode, not only in Query.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is on screen. It builds the list, then every sheet, then forces the
        /// first load, in that order, because the activation handler needs the list entries and the
        /// sheet Tags to exist.
        /// </summary>
        private void frmTS_CW_KJZZ_GDXX_Shown(object sender, EventArgs e)
        {
            this.LoadTS_XMLFileInfo();
            // Sheets are built in Shown rather than Load, so the form is already on screen while
            // the spread loads.
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            this.bIsClickSheet = true;
            // The first sheet is loaded by calling the handler directly, since no tab click has
            // happened yet.
            this.fpSpread1_ActiveSheetChanged(null, null);
            // The hint about switching report categories appears only for the QYDM value tested
            // here. Any other value shows nothing.
            if (PublicInfo.Sys_Comp.QYDM == 0x16)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Loads one sheet's stored values the first time that sheet is activated. It finds the
        /// sheet by Tag, requires that the XML layout is in place, reapplies the formula-check
        /// flag, and then dispatches to the one LoadCWBBn that matches the Tag. Every Tag cast
        /// assumes an int was stored, so a sheet whose Tag holds anything else makes the cast
        /// throw.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this Tag, the loaders below write into a detached, empty
            // SheetView and the visible spread is left unchanged.
            SheetView sheet = new SheetView();
            // The loop does not stop at the first match, so if two sheets carried the same Tag,
            // the later one would be the target.
            for (int k = 0; k < this.fpSpread1.Sheets.Count; k++)
            {
                if (((int) this.fpSpread1.Sheets[k].Tag) == inBDH)
                {
                    sheet = this.fpSpread1.Sheets[k];
                }
            }
            // A sheet must have its XML layout loaded before any data is poured into it. Loading
            // first would write into cells that do not exist yet, so this throws instead.
            for (int j = 0; j < this.pubXMLFileLst.Count; j++)
            {
                if (this.pubXMLFileLst[j].TS_BB_BXX.BDH == inBDH)
                {
                    if (!this.pubXMLFileLst[j].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // The formula setting is restored on every activation. The data itself is read only on
            // the first activation of each sheet, and IsLoadData records that it has been done.
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Load_FormulaEn runs before the IsLoadData test, so the toolbar's formula
                    // state follows the active sheet even on activations that skip the data load.
                    FpSOperater.Load_FormulaEn(this.pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (this.pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so a loader that throws still leaves
                    // the sheet marked as loaded, and the next activation does not retry it.
                    this.pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Each Tag value maps to exactly one loader. A Tag not listed here marks the sheet as
            // loaded but fills nothing.
            if (inBDH == 0x982c)
            {
                // The loaders write header cells through fpSpread1.ActiveSheet and values through
                // sv. These are the same sheet here only because this method runs for the sheet
                // that was just activated.
                this.LoadCWBB1(sheet);
            }
            if (inBDH == 0x982d)
            {
                this.LoadCWBB2(sheet);
            }
            if (inBDH == 0x982e)
            {
                this.LoadCWBB3(sheet);
            }
            if (inBDH == 0x982f)
            {
                this.LoadCWBB4(sheet);
            }
            if (inBDH == 0x9830)
            {
                this.LoadCWBB5(sheet);
            }
            if (inBDH == 0x9831)
            {
                this.LoadCWBB6(sheet);
            }
            if (inBDH == 0x9832)
            {
                this.LoadCWBB7(sheet);
            }
            if (inBDH == 0x9833)
            {
                this.LoadCWBB8(sheet);
            }
        }

        /// <summary>
        /// Restores the balance sheet. The cadence picks both the period key for the header lookup
        /// and the span text shown in the header. The header record found for G3_djxh, BDH 0x982c
        /// and that period decides the formula-check state and supplies BXH, the key of the stored
        /// line items.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Substring(7) drops a fixed 7-character prefix from the period span string. The span
            // string must be at least that long, or this throws.
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = ssqSpan.ToString().Substring(7);
            // The registration number and taxpayer name come from the company settings on every
            // load and overwrite any text the template had in those cells.
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // A null result means nothing has been saved for this period yet. The else branch then
            // only turns formula checking on and restores no values.
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982c, ssq);
            if (ts_bb_bsy != null)
            {
                // The stored SFGSJY flag decides whether formula checking is on for this sheet.
                // With no stored header, checking defaults to on.
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // The direct call makes sure the formula state is written and applied even
                    // when it does not.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The detail query is a filter string built from BXH, so every stored row of this
                // header comes back, for both halves of the sheet at once.
                IList<TS_CW_GDXX_Zcfzb> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_Zcfzb().GetModelList("BXH=" + ts_bb_bsy.BXH);
                // Values are placed by matching the line number in column 1 (left half) or column
                // 5 (right half), not by row position. Rows whose line number has no stored record
                // keep their template text.
                for (int i = 5; i <= 0x21; i++)
                {
                    // A label cell whose text reads as 0 can match only a record with LC 0.
                    // SaveSheet1 never stores such a record, so heading rows are left as the
                    // template shows them.
                    int leftLc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int rightLc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        if (modelList[j].LC == leftLc)
                        {
                            sv.Cells[i, 2].Text = modelList[j].NCS.ToString();
                            sv.Cells[i, 3].Text = modelList[j].QMS.ToString();
                        }
                        if (modelList[j].LC == rightLc)
                        {
                            sv.Cells[i, 6].Text = modelList[j].NCS.ToString();
                            sv.Cells[i, 7].Text = modelList[j].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // zcfzb is refilled from the active sheet after loading, and init_var sizes it to 0x96
            // entries. Nothing else in this form reads it.
            this.zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 0x22);
            // DisplayBBZT receives the configured period string, the same key that the header
            // lookup used.
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the schedule tagged 0x982d the same way LoadCWBB1 does, but with a single
        /// line-number column in column 1. BYS goes into column 2 and BNLJ into column 3.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;
            }
            // On this sheet the span goes to cell (3,2) and no report date is written. The same
            // 7-character cut applies as on the balance sheet.
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqSpan.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The header key pairs BDH 0x982d with the configured period, the same pair that
            // SaveSheet2 writes, so a save is found again for the same period.
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982d, ssq);
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_Srzcb_yb> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_Srzcb_yb().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    // Income statement rows 5 to 0x29 are matched on the line number in column 1.
                    // An empty stored list leaves the template untouched rather than blanking it.
                    for (int i = 5; i <= 0x29; i++)
                    {
                        // Rows 5 to 0x29 (41) are the range SaveSheet2 reads, so every line the
                        // save can store can also be restored.
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < modelList.Count; j++)
                        {
                            if (modelList[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = modelList[j].BYS.ToString();
                                sv.Cells[i, 3].Text = modelList[j].BNLJ.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the schedule tagged 0x982e, writing BNS into column 2 and SNS into column 3
        /// over rows 5 to 0x31 (49), the range SaveSheet3 writes. Unlike the other line-item
        /// loaders, it also restores each row's label.
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqSpan.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed by BDH 0x982e and the configured period, matching the header that SaveSheet3
            // creates.
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982e, ssq);
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_Srzcb_nb> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_Srzcb_nb().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 5; i <= 0x31; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < modelList.Count; j++)
                        {
                            if (modelList[j].LC == lc)
                            {
                                // On this sheet the stored item name also overwrites column 0, so
                                // the label comes from storage when a record exists.
                                sv.Cells[i, 0].Text = modelList[j].XM.ToString();
                                sv.Cells[i, 2].Text = modelList[j].BNS.ToString();
                                sv.Cells[i, 3].Text = modelList[j].SNS.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the schedule tagged 0x982f over rows 5 to 0x33 (51), the range SaveSheet4
        /// writes. Which columns come back depends on the row's line number, not on the row's
        /// position.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqSpan.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982f, ssq);
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_Czbzsrzcb> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_Czbzsrzcb().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 5; i <= 0x33; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        // Only line numbers greater than 14 and less than 0x29 restore both the
                        // current-year and prior-year columns. All other lines restore only the
                        // current-year column 3 is left as the template shows it.
                        if ((lc > 14) && (lc < 0x29))
                        {
                            for (int j = 0; j < modelList.Count; j++)
                            {
                                if (modelList[j].LC == lc)
                                {
                                    sv.Cells[i, 2].Text = modelList[j].BNS.ToString();
                                    sv.Cells[i, 3].Text = modelList[j].SNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int k = 0; k < modelList.Count; k++)
                            {
                                if (modelList[k].LC == lc)
                                {
                                    sv.Cells[i, 2].Text = modelList[k].BNS.ToString();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the single-record audit report tagged 0x9830. Its header is looked up by the
        /// current calendar year, while DisplayBBZT still receives the period string from the
        /// cadence mapping.
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    // The default case leaves ssqSpan empty. That is harmless here only because this
                    // loader never takes Substring of ssqSpan.
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            // The annual sheets show the current calendar year rather than the configured period.
            // That matches the key their saves use.
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            // On this sheet the registration number goes to (1,1) and the name to (1,3), a
            // different layout from the line-item sheets.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9830, DateTime.Now.ToString("yyyy"));
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_SJBG> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_SJBG().GetModelList("BXH=" + ts_bb_bsy.BXH);
                // Only the first record is read. SaveSheet5 stores exactly one record per header,
                // with LC 1.
                if (modelList.Count > 0)
                {
                    // BSND replaces the current year written above, so the cell shows the year
                    // that was in (2,1) when the record was saved.
                    sv.Cells[2, 1].Text = modelList[0].BSND.ToString();
                    sv.Cells[3, 1].Text = modelList[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = modelList[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = modelList[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = modelList[0].ZCKJSQZ.ToString();
                    // BZ fills the large cell at (5,0), which Check_Data requires to be non-empty
                    // while checking is on.
                    sv.Cells[5, 0].Text = modelList[0].BZ.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the notes sheet tagged 0x9831, nine free-text blocks from one stored record.
        /// The year cell at (2,1) is not restored from BSND, so it shows the current year on every
        /// load, even though SaveSheet6 stores that cell.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9831, DateTime.Now.ToString("yyyy"));
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_KJFZ> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_KJFZ().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    // Unlike the other loaders, the V values are assigned without ToString, so the
                    // stored text goes into the cells as it is.
                    sv.Cells[5, 0].Text = modelList[0].V1;
                    sv.Cells[7, 0].Text = modelList[0].V2;
                    sv.Cells[9, 0].Text = modelList[0].V3;
                    sv.Cells[11, 0].Text = modelList[0].V4;
                    sv.Cells[13, 0].Text = modelList[0].V5;
                    sv.Cells[15, 0].Text = modelList[0].V6;
                    sv.Cells[0x11, 0].Text = modelList[0].V7;
                    sv.Cells[0x13, 0].Text = modelList[0].V8;
                    sv.Cells[0x15, 0].Text = modelList[0].V9;
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the summary table tagged 0x9832. Its header fields sit in column 7, and the
        /// year written to (3,7) is the cell that SaveSheet7 reads back as BSND.
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9832, DateTime.Now.ToString("yyyy"));
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_FZZHZB_ZB> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_FZZHZB_ZB().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    // Stored rows are laid down in order from sheet row 8, one per record. More
                    // records than template rows would write past the sheet's last row.
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        // Columns 10 to 0x38 (56) map in order onto COL1_1 through COL9_1, 47
                        // amount fields in all, the same mapping that SaveSheet7 and SaveSheet8
                        // read. The project name in column 1 is saved by SaveSheet7 but not
                        // written back here, so that column keeps its template text.
                        sv.Cells[i + 8, 10].Text = modelList[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = modelList[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = modelList[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = modelList[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = modelList[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = modelList[i].COL2_3.ToString();
                        sv.Cells[i + 8, 0x10].Text = modelList[i].COL2_4.ToString();
                        sv.Cells[i + 8, 0x11].Text = modelList[i].COL2_5.ToString();
                        sv.Cells[i + 8, 0x12].Text = modelList[i].COL2_6.ToString();
                        sv.Cells[i + 8, 0x13].Text = modelList[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = modelList[i].COL2_8.ToString();
                        sv.Cells[i + 8, 0x15].Text = modelList[i].COL3_1.ToString();
                        sv.Cells[i + 8, 0x16].Text = modelList[i].COL3_2.ToString();
                        sv.Cells[i + 8, 0x17].Text = modelList[i].COL4_1.ToString();
                        sv.Cells[i + 8, 0x18].Text = modelList[i].COL4_2.ToString();
                        sv.Cells[i + 8, 0x19].Text = modelList[i].COL4_3.ToString();
                        sv.Cells[i + 8, 0x1a].Text = modelList[i].COL5_1.ToString();
                        sv.Cells[i + 8, 0x1b].Text = modelList[i].COL5_2.ToString();
                        sv.Cells[i + 8, 0x1c].Text = modelList[i].COL5_3.ToString();
                        sv.Cells[i + 8, 0x1d].Text = modelList[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = modelList[i].COL6_1.ToString();
                        sv.Cells[i + 8, 0x1f].Text = modelList[i].COL6_2.ToString();
                        sv.Cells[i + 8, 0x20].Text = modelList[i].COL6_3.ToString();
                        sv.Cells[i + 8, 0x21].Text = modelList[i].COL6_4.ToString();
                        sv.Cells[i + 8, 0x22].Text = modelList[i].COL6_5.ToString();
                        sv.Cells[i + 8, 0x23].Text = modelList[i].COL6_6.ToString();
                        sv.Cells[i + 8, 0x24].Text = modelList[i].COL6_7.ToString();
                        sv.Cells[i + 8, 0x25].Text = modelList[i].COL6_8.ToString();
                        sv.Cells[i + 8, 0x26].Text = modelList[i].COL6_9.ToString();
                        sv.Cells[i + 8, 0x27].Text = modelList[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = modelList[i].COL6_11.ToString();
                        sv.Cells[i + 8, 0x29].Text = modelList[i].COL6_12.ToString();
                        sv.Cells[i + 8, 0x2a].Text = modelList[i].COL6_13.ToString();
                        sv.Cells[i + 8, 0x2b].Text = modelList[i].COL6_14.ToString();
                        sv.Cells[i + 8, 0x2c].Text = modelList[i].COL6_15.ToString();
                        sv.Cells[i + 8, 0x2d].Text = modelList[i].COL6_16.ToString();
                        sv.Cells[i + 8, 0x2e].Text = modelList[i].COL6_17.ToString();
                        sv.Cells[i + 8, 0x2f].Text = modelList[i].COL6_18.ToString();
                        sv.Cells[i + 8, 0x30].Text = modelList[i].COL6_19.ToString();
                        sv.Cells[i + 8, 0x31].Text = modelList[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = modelList[i].COL6_21.ToString();
                        sv.Cells[i + 8, 0x33].Text = modelList[i].COL7_0.ToString();
                        sv.Cells[i + 8, 0x34].Text = modelList[i].COL7_1.ToString();
                        sv.Cells[i + 8, 0x35].Text = modelList[i].COL8_0.ToString();
                        sv.Cells[i + 8, 0x36].Text = modelList[i].COL8_1.ToString();
                        sv.Cells[i + 8, 0x37].Text = modelList[i].COL9_0.ToString();
                        sv.Cells[i + 8, 0x38].Text = modelList[i].COL9_1.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Restores the variable-length project schedule tagged 0x9833, with one sheet row per
        /// stored record starting at row 8. The header year goes to (3,2), which SaveSheet8 reads
        /// back as BSND.
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            string ssqSpan = string.Empty;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    ssqSpan = TS_SB_Date.MonthSpanString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    ssqSpan = TS_SB_Date.SeasonSpanString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    ssqSpan = TS_SB_Date.YearSpanString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9833, DateTime.Now.ToString("yyyy"));
            if (ts_bb_bsy != null)
            {
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_GDXX_FZZHZB_FB> modelList = BLLFactory.BLLInstance.CreateTS_CW_GDXX_FZZHZB_FB().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        // The template holds one data row, so each record after the first calls
                        // Add_Line before it is written. Add_Line works on the active sheet, which
                        // is this sheet during a load.
                        if (i >= 1)
                        {
                            // Add_Line grows the sheet by one row each time. If the template ends
                            // at row 8, record i is written into the last row: for record 1 the
                            // sheet has 10 rows and row 9 receives it.
                            this.Add_Line();
                        }
                        // Columns 1 to 9 take the project text fields, and columns 10 onward take
                        // the same 47 amounts as the summary table.
                        sv.Cells[i + 8, 1].Text = modelList[i].XMMC.ToString();
                        sv.Cells[i + 8, 2].Text = modelList[i].XMBH.ToString();
                        sv.Cells[i + 8, 3].Text = modelList[i].YFXS.ToString();
                        sv.Cells[i + 8, 4].Text = modelList[i].ZBHFYHZC.ToString();
                        sv.Cells[i + 8, 5].Text = modelList[i].XMSSZT.ToString();
                        sv.Cells[i + 8, 6].Text = modelList[i].WTYSTSFCZGL.ToString();
                        sv.Cells[i + 8, 7].Text = modelList[i].SFWTJW.ToString();
                        sv.Cells[i + 8, 8].Text = modelList[i].YFCG.ToString();
                        sv.Cells[i + 8, 9].Text = modelList[i].YFCGZSH.ToString();
                        sv.Cells[i + 8, 10].Text = modelList[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = modelList[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = modelList[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = modelList[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = modelList[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = modelList[i].COL2_3.ToString();
                        sv.Cells[i + 8, 0x10].Text = modelList[i].COL2_4.ToString();
                        sv.Cells[i + 8, 0x11].Text = modelList[i].COL2_5.ToString();
                        sv.Cells[i + 8, 0x12].Text = modelList[i].COL2_6.ToString();
                        sv.Cells[i + 8, 0x13].Text = modelList[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = modelList[i].COL2_8.ToString();
                        sv.Cells[i + 8, 0x15].Text = modelList[i].COL3_1.ToString();
                        sv.Cells[i + 8, 0x16].Text = modelList[i].COL3_2.ToString();
                        sv.Cells[i + 8, 0x17].Text = modelList[i].COL4_1.ToString();
                        sv.Cells[i + 8, 0x18].Text = modelList[i].COL4_2.ToString();
                        sv.Cells[i + 8, 0x19].Text = modelList[i].COL4_3.ToString();
                        sv.Cells[i + 8, 0x1a].Text = modelList[i].COL5_1.ToString();
                        sv.Cells[i + 8, 0x1b].Text = modelList[i].COL5_2.ToString();
                        sv.Cells[i + 8, 0x1c].Text = modelList[i].COL5_3.ToString();
                        sv.Cells[i + 8, 0x1d].Text = modelList[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = modelList[i].COL6_1.ToString();
                        sv.Cells[i + 8, 0x1f].Text = modelList[i].COL6_2.ToString();
                        sv.Cells[i + 8, 0x20].Text = modelList[i].COL6_3.ToString();
                        sv.Cells[i + 8, 0x21].Text = modelList[i].COL6_4.ToString();
                        sv.Cells[i + 8, 0x22].Text = modelList[i].COL6_5.ToString();
                        sv.Cells[i + 8, 0x23].Text = modelList[i].COL6_6.ToString();
                        sv.Cells[i + 8, 0x24].Text = modelList[i].COL6_7.ToString();
                        sv.Cells[i + 8, 0x25].Text = modelList[i].COL6_8.ToString();
                        sv.Cells[i + 8, 0x26].Text = modelList[i].COL6_9.ToString();
                        sv.Cells[i + 8, 0x27].Text = modelList[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = modelList[i].COL6_11.ToString();
                        sv.Cells[i + 8, 0x29].Text = modelList[i].COL6_12.ToString();
                        sv.Cells[i + 8, 0x2a].Text = modelList[i].COL6_13.ToString();
                        sv.Cells[i + 8, 0x2b].Text = modelList[i].COL6_14.ToString();
                        sv.Cells[i + 8, 0x2c].Text = modelList[i].COL6_15.ToString();
                        sv.Cells[i + 8, 0x2d].Text = modelList[i].COL6_16.ToString();
                        sv.Cells[i + 8, 0x2e].Text = modelList[i].COL6_17.ToString();
                        sv.Cells[i + 8, 0x2f].Text = modelList[i].COL6_18.ToString();
                        sv.Cells[i + 8, 0x30].Text = modelList[i].COL6_19.ToString();
                        sv.Cells[i + 8, 0x31].Text = modelList[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = modelList[i].COL6_21.ToString();
                        sv.Cells[i + 8, 0x33].Text = modelList[i].COL7_0.ToString();
                        sv.Cells[i + 8, 0x34].Text = modelList[i].COL7_1.ToString();
                        sv.Cells[i + 8, 0x35].Text = modelList[i].COL8_0.ToString();
                        sv.Cells[i + 8, 0x36].Text = modelList[i].COL8_1.ToString();
                        sv.Cells[i + 8, 0x37].Text = modelList[i].COL9_0.ToString();
                        sv.Cells[i + 8, 0x38].Text = modelList[i].COL9_1.ToString();
                    }
                    // Column 8 is cleared and locked for projects marked 未完成 and unlocked for 已完成.
                    // This must follow the value fill, or the restored text would be cleared after
                    // locking.
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        // A state other than 未完成 or 已完成 leaves the column 8 cell as the template
                        // set it.
                        if (modelList[j].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[j + 8, 8].Text = "";
                            sv.Cells[j + 8, 8].Locked = true;
                            sv.Cells[j + 8, 8].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                        }
                        else if (modelList[j].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[j + 8, 8].Locked = false;
                            sv.Cells[j + 8, 8].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Every rule here applies only while formula checking is on. With it off, any sheet passes
        /// and is saved as entered.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // When the check is off, the method goes straight to returning true, which
            // tsbSave_Click and Save_SB_All both take as permission to save.
            if (this.tsbFormula.Checked)
            {
                // Each block tests one Tag, so a sheet is held only to its own rules, and a Tag
                // with no block passes. For example, left totals of 1,000.00 opening and 500.00
                // closing against right totals of 1,000.00 and 499.99 fail on the closing pair.
                if (((int) sv.Tag) == 0x982c)
                {
                    // Row 0x21 holds the two totals of the balance sheet. Both the opening and
                    // closing columns of the left half must equal those of the right half.
                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[0x21, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[0x21, 6].Text)) || (TS_DataConvert.GetDecimalFromCellText(sv.Cells[0x21, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[0x21, 7].Text)))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n21行数据不等于47行数据");
                        return false;
                    }
                }
                if (((int) sv.Tag) == 0x9830)
                {
                    // Text is trimmed before it is compared, so a cell holding only spaces counts
                    // as empty. The fields are checked in order, and the first empty one ends the
                    // check, with SetActiveCell moving the cursor to it on that sheet.
                    if ((sv.Cells[3, 1].Text.Trim() == "") || (sv.Cells[3, 1].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    if ((sv.Cells[3, 3].Text.Trim() == "") || (sv.Cells[3, 3].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计会计师事务所不允许为空！");
                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    if ((sv.Cells[4, 1].Text.Trim() == "") || (sv.Cells[4, 1].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n报告编号不允许为空！");
                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    if ((sv.Cells[4, 3].Text.Trim() == "") || (sv.Cells[4, 3].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n签字注册会计师不允许为空！");
                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    if ((sv.Cells[5, 0].Text.Trim() == "") || (sv.Cells[5, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计报告内容不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }
                // These are the nine cells that LoadCWBB6 and SaveSheet6 use for V1 to V9. An
                // empty one fails with the same message whichever block it is.
                if (((int) sv.Tag) == 0x9831)
                {
                    if ((sv.Cells[5, 0].Text.Trim() == "") || (sv.Cells[5, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if ((sv.Cells[7, 0].Text.Trim() == "") || (sv.Cells[7, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if ((sv.Cells[9, 0].Text.Trim() == "") || (sv.Cells[9, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if ((sv.Cells[11, 0].Text.Trim() == "") || (sv.Cells[11, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if ((sv.Cells[13, 0].Text.Trim() == "") || (sv.Cells[13, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if ((sv.Cells[15, 0].Text.Trim() == "") || (sv.Cells[15, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if ((sv.Cells[0x11, 0].Text.Trim() == "") || (sv.Cells[0x11, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(0x11, 0);
                        return false;
                    }
                    if ((sv.Cells[0x13, 0].Text.Trim() == "") || (sv.Cells[0x13, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(0x13, 0);
                        return false;
                    }
                    if ((sv.Cells[0x15, 0].Text.Trim() == "") || (sv.Cells[0x15, 0].Text.Trim() == string.Empty))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(0x15, 0);
                        return false;
                    }
                }
                // Rows 8 to 13 are six data rows. If the sheet ends at column 0x38, as the
                // loader's mapping does, each row has 47 amount cells to test, 282 in all.
                if (((int) sv.Tag) == 0x9832)
                {
                    // Only rows 8 to 13 are checked on this sheet, and for every column from 10 to
                    // the last. The amount columns must be non-empty, although zero is accepted.
                    for (int j = 8; j <= 13; j++)
                    {
                        for (int k = 10; k < sv.ColumnCount; k++)
                        {
                            if ((sv.Cells[j, k].Text.Trim() == "") || (sv.Cells[j, k].Text.Trim() == string.Empty))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(j, k);
                                return false;
                            }
                        }
                    }
                }
                // This amount pass covers every row before the text pass below runs, so an empty
                // amount on a late row is reported ahead of an empty project name on row 8.
                if (((int) sv.Tag) == 0x9833)
                {
                    // On the variable-length schedule every row from 8 to the end is checked. One
                    // empty amount cell blocks the whole save.
                    for (int n = 8; n < sv.RowCount; n++)
                    {
                        for (int col = 10; col < sv.ColumnCount; col++)
                        {
                            if ((sv.Cells[n, col].Text.Trim() == "") || (sv.Cells[n, col].Text.Trim() == string.Empty))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(n, col);
                                return false;
                            }
                        }
                    }
                }
                if (((int) sv.Tag) == 0x9833)
                {
                    // Text fields are checked row by row: columns 1 to 5 first, then the fields
                    // that depend on the row's form and state, and finally column 9.
                    for (int m = 8; m < sv.RowCount; m++)
                    {
                        if ((sv.Cells[m, 1].Text.Trim() == "") || (sv.Cells[m, 1].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目名称存在空值，请填写！");
                            sv.SetActiveCell(m, 1);
                            return false;
                        }
                        if ((sv.Cells[m, 2].Text.Trim() == "") || (sv.Cells[m, 2].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目编号存在空值，请填写！");
                            sv.SetActiveCell(m, 2);
                            return false;
                        }
                        if ((sv.Cells[m, 3].Text.Trim() == "") || (sv.Cells[m, 3].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发形式存在空值，请填写！");
                            sv.SetActiveCell(m, 3);
                            return false;
                        }
                        if ((sv.Cells[m, 4].Text.Trim() == "") || (sv.Cells[m, 4].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资本化、费用化支出选项存在空值，请填写！");
                            sv.SetActiveCell(m, 4);
                            return false;
                        }
                        if ((sv.Cells[m, 5].Text.Trim() == "") || (sv.Cells[m, 5].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目实施状态存在空值，请填写！");
                            sv.SetActiveCell(m, 5);
                            return false;
                        }
                        // The related-party and overseas choices are required only for 委托研发 rows.
                        // Other rows have those combos reduced to a blank item.
                        if (sv.Cells[m, 3].Text.Trim() == "委托研发")
                        {
                            if ((sv.Cells[m, 6].Text.Trim() == "") || (sv.Cells[m, 6].Text.Trim() == string.Empty))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n委托方与受托方是否存在关联关系选项存在空值，请填写！");
                                sv.SetActiveCell(m, 6);
                                return false;
                            }
                            if ((sv.Cells[m, 7].Text.Trim() == "") || (sv.Cells[m, 7].Text.Trim() == string.Empty))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n是否委托境外选项存在空值，请填写！");
                                sv.SetActiveCell(m, 7);
                                return false;
                            }
                        }
                        // A research result is required only for 已完成 projects. For other states
                        // the cell is locked empty by the click and reset handlers.
                        if (sv.Cells[m, 5].Text.Trim() == "已完成")
                        {
                            if ((sv.Cells[m, 8].Text.Trim() == "") || (sv.Cells[m, 8].Text.Trim() == string.Empty))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                sv.SetActiveCell(m, 8);
                                return false;
                            }
                        }
                        // The certificate number is required for every row, whatever the project
                        // state.
                        if ((sv.Cells[m, 9].Text.Trim() == "") || (sv.Cells[m, 9].Text.Trim() == string.Empty))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(m, 9);
                            return false;
                        }
                    }
                }
            }
            // Reached only when every rule for the sheet's Tag passed, or when checking was off.
            return true;
        }

        /// <summary>
        /// Checks and saves the active sheet only. The Tag tests are separate ifs, but a sheet
        /// carries one Tag, so at most one SaveSheet method runs.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Committing the cell being edited first makes sure the value still in the editor is
            // seen by the check and the save.
            this.fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns before the save and before the operation log below, and
                // leaves the editing flag set.
                if (!this.Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x982c)
                {
                    this.SaveSheet1(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x982d)
                {
                    this.SaveSheet2(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x982e)
                {
                    this.SaveSheet3(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x982f)
                {
                    this.SaveSheet4(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x9830)
                {
                    this.SaveSheet5(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x9831)
                {
                    this.SaveSheet6(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x9832)
                {
                    this.SaveSheet7(this.fpSpread1.ActiveSheet);
                }
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x9833)
                {
                    this.SaveSheet8(this.fpSpread1.ActiveSheet);
                }
                // The success message is shown before the editing flag is cleared.
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a successful save. A thrown error leaves
                // it set, so declaring stays blocked.
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int) this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception exception)
            {
                // Errors are logged and reported in one general message, so the user does not see
                // the exception text.
                Log.Error(exception);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The log entry is written after a success or a caught error, but not when the check
            // fails, because that path returns early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-高等学校-保存数据");
        }

        /// <summary>
        /// Saves the balance sheet. It gets or creates the header for G3_djxh, BDH 0x982c and the
        /// configured period, stores the sheet's formula-check flag on it, and replaces the
        /// header's line items with the rows built from both halves. The period mapping matches
        /// LoadCWBB1, so what is saved here is what that loader finds for the same period.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The Tag is the key for reading this sheet's formula-check flag from pubXMLFileLst.
            int tag = (int) sheet.Tag;
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            // The reread after Add uses the same three values that the new header was given, so it
            // finds the record just written and its assigned BXH.
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982c, ssq);
            // The header record is created on first save and then read back. The reread is needed
            // because BXH is assigned on insert, and every detail row is keyed by it.
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x982c,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982c, ssq);
            }
            // If the reread still finds nothing, no line items are written, but the log and status
            // refresh below still run.
            if (ts_bb_bsy != null)
            {
                // The formula-check flag is written on every save, not only when the header is
                // created, so toggling the check later is persisted.
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_Zcfzb> list = new List<TS_CW_GDXX_Zcfzb>();
                for (int i = 5; i <= 0x21; i++)
                {
                    TS_CW_GDXX_Zcfzb item = new TS_CW_GDXX_Zcfzb {
                        BXH = ts_bb_bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        QMS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text))
                    };
                    // Rows whose line number (LC) parses to 0 are headings or blank rows and are
                    // not stored.
                    if (item.LC != 0)
                    {
                        this.fpSpread1.StopCellEditing();
                        list.Add(item);
                    }
                }
                // The balance sheet has two side-by-side halves. The right half takes its line
                // number from column 5 and its values from columns 6 and 7. Both halves go into
                // one list under the same BXH.
                for (int j = 5; j <= 0x21; j++)
                {
                    TS_CW_GDXX_Zcfzb item = new TS_CW_GDXX_Zcfzb {
                        BXH = ts_bb_bsy.BXH,
                        XM = sheet.Cells[j, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 5].Text),
                        NCS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text)),
                        QMS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 7].Text))
                    };
                    if (item.LC != 0)
                    {
                        this.fpSpread1.StopCellEditing();
                        list.Add(item);
                    }
                }
                // DeleteAddTran replaces all rows stored under this BXH with the list. A row left
                // out of the list is therefore deleted from storage, not kept.
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_Zcfzb().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the schedule tagged 0x982d the same way as SaveSheet1, but from one column pair.
        /// It reads rows 5 to 0x29 (41), with the line number in column 1, BYS from column 2 and
        /// BNLJ from column 3.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982d, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x982d,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982d, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_Srzcb_yb> list = new List<TS_CW_GDXX_Srzcb_yb>();
                for (int i = 5; i <= 0x29; i++)
                {
                    TS_CW_GDXX_Srzcb_yb item = new TS_CW_GDXX_Srzcb_yb {
                        BXH = ts_bb_bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        BNLJ = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text))
                    };
                    // Rows whose line number reads as 0 are skipped here too. If every row were
                    // skipped, the list would be empty and the header would keep no line items.
                    if (item.LC != 0)
                    {
                        this.fpSpread1.StopCellEditing();
                        list.Add(item);
                    }
                }
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_Srzcb_yb().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the schedule tagged 0x982e over rows 5 to 0x31 (49), with BNS from column 2 and
        /// SNS from column 3. The label in column 0 is stored as XM, and LoadCWBB3 puts it back.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982e, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x982e,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982e, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_Srzcb_nb> list = new List<TS_CW_GDXX_Srzcb_nb>();
                for (int i = 5; i <= 0x31; i++)
                {
                    TS_CW_GDXX_Srzcb_nb item = new TS_CW_GDXX_Srzcb_nb {
                        BXH = ts_bb_bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        SNS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text))
                    };
                    if (item.LC != 0)
                    {
                        this.fpSpread1.StopCellEditing();
                        list.Add(item);
                    }
                }
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_Srzcb_nb().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-收入支出表-年报-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the schedule tagged 0x982f over rows 5 to 0x33 (51). BNS and SNS are stored for
        /// every line, including lines for which LoadCWBB4 restores only BNS.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982f, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x982f,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x982f, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_Czbzsrzcb> list = new List<TS_CW_GDXX_Czbzsrzcb>();
                for (int i = 5; i <= 0x33; i++)
                {
                    TS_CW_GDXX_Czbzsrzcb item = new TS_CW_GDXX_Czbzsrzcb {
                        BXH = ts_bb_bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        SNS = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text))
                    };
                    if (item.LC != 0)
                    {
                        this.fpSpread1.StopCellEditing();
                        list.Add(item);
                    }
                }
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_Czbzsrzcb().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-财政补助收入支出表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the audit report tagged 0x9830 as one record, under a header keyed by the current
        /// year.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            // The annual sheets tagged 0x9830 to 0x9833 key their header record by the current
            // calendar year. They do not use the configured filing period, so a save made after a
            // year boundary creates a new record.
            string ssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9830, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x9830,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9830, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_SJBG> list = new List<TS_CW_GDXX_SJBG>();
                TS_CW_GDXX_SJBG item = new TS_CW_GDXX_SJBG();
                // This sheet holds a single record, so LC is fixed at 1. DeleteAddTran still
                // replaces any earlier record for the BXH.
                item = new TS_CW_GDXX_SJBG {
                    BXH = ts_bb_bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };
                // The commit here comes after the cells have been read. tsbSave_Click therefore
                // commits the editor before it calls this method, so the text being typed is
                // included.
                this.fpSpread1.StopCellEditing();
                list.Add(item);
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_SJBG().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-高等学校-会计报告审计报告-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the notes sheet tagged 0x9831 as one record with LC 1, the year from (2,1) and the
        /// nine text blocks.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            // The year string is taken once, so the header lookup, the insert and the reread all
            // use the same key even if the clock passes into a new year between them.
            string ssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9831, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x9831,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9831, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_KJFZ> list = new List<TS_CW_GDXX_KJFZ>();
                TS_CW_GDXX_KJFZ item = new TS_CW_GDXX_KJFZ();
                // The nine text blocks sit on every other row from 5 to 0x15, with one label row
                // before each. V1 to V9 must stay in that row order to match LoadCWBB6 and the
                // non-empty check.
                item = new TS_CW_GDXX_KJFZ {
                    BXH = ts_bb_bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[0x11, 0].Text.Trim(),
                    V8 = sheet.Cells[0x13, 0].Text.Trim(),
                    V9 = sheet.Cells[0x15, 0].Text.Trim()
                };
                this.fpSpread1.StopCellEditing();
                list.Add(item);
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_KJFZ().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-高等学校-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the summary table tagged 0x9832 as one record per row from row 8 to the end. Each
        /// record gets the year from (3,7), the project name from column 1 and the 47 amounts from
        /// columns 10 to 0x38.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            string ssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9832, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x9832,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9832, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_FZZHZB_ZB> list = new List<TS_CW_GDXX_FZZHZB_ZB>();
                // Every row from 8 to the end of the sheet is saved, including rows that are all
                // zero. LC and XH are renumbered from 1 (row 8 becomes 1), so stored line numbers
                // always follow on-screen order.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    // Rows become LC 1, 2, 3 and so on in sheet order. Row 13, for example, is
                    // stored as LC 6 with XH "6".
                    TS_CW_GDXX_FZZHZB_ZB item = new TS_CW_GDXX_FZZHZB_ZB();
                    item = new TS_CW_GDXX_FZZHZB_ZB {
                        BXH = ts_bb_bsy.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        COL1_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)),
                        COL1_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)),
                        COL1_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)),
                        COL2_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text)),
                        COL2_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)),
                        COL2_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text)),
                        COL2_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x10].Text)),
                        COL2_5 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x11].Text)),
                        COL2_6 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x12].Text)),
                        COL2_7 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x13].Text)),
                        COL2_8 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text)),
                        COL3_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x15].Text)),
                        COL3_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x16].Text)),
                        COL4_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x17].Text)),
                        COL4_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x18].Text)),
                        COL4_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x19].Text)),
                        COL5_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1a].Text)),
                        COL5_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1b].Text)),
                        COL5_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1c].Text)),
                        COL5_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1d].Text)),
                        COL6_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text)),
                        COL6_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1f].Text)),
                        COL6_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x20].Text)),
                        COL6_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x21].Text)),
                        COL6_5 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x22].Text)),
                        COL6_6 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x23].Text)),
                        COL6_7 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x24].Text)),
                        COL6_8 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x25].Text)),
                        COL6_9 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x26].Text)),
                        COL6_10 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x27].Text)),
                        COL6_11 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text)),
                        COL6_12 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x29].Text)),
                        COL6_13 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2a].Text)),
                        COL6_14 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2b].Text)),
                        COL6_15 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2c].Text)),
                        COL6_16 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2d].Text)),
                        COL6_17 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2e].Text)),
                        COL6_18 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2f].Text)),
                        COL6_19 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x30].Text)),
                        COL6_20 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x31].Text)),
                        COL6_21 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text)),
                        COL7_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x33].Text)),
                        COL7_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x34].Text)),
                        COL8_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x35].Text)),
                        COL8_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x36].Text)),
                        COL9_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x37].Text)),
                        COL9_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x38].Text))
                    };
                    this.fpSpread1.StopCellEditing();
                    list.Add(item);
                }
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_FZZHZB_ZB().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-高等学校-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// Saves the project schedule tagged 0x9833 as one record per row from row 8 to the end,
        /// with nine text fields and the 47 amounts. tsbSave_Click calls it, but Save_SB_All does
        /// not.
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            string ssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9833, ssq);
            if (ts_bb_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x9833,
                    SSSQ = ssq,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                ts_bb_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 0x9833, ssq);
            }
            if (ts_bb_bsy != null)
            {
                ts_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(ts_bb_bsy);
                List<TS_CW_GDXX_FZZHZB_FB> list = new List<TS_CW_GDXX_FZZHZB_FB>();
                // Rows from 8 onward are saved and numbered from 1 (row 8 becomes LC 1), matching
                // the sequence numbers Add_Line and row deletion write into column 0. The year is
                // read from cell (3,2), where LoadCWBB8 writes it.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    // With two data rows, 8 and 9, the records are LC 1 and LC 2. After a middle
                    // row is deleted, the next save renumbers the rest, so the stored numbers have
                    // no gaps.
                    TS_CW_GDXX_FZZHZB_FB item = new TS_CW_GDXX_FZZHZB_FB();
                    item = new TS_CW_GDXX_FZZHZB_FB {
                        BXH = ts_bb_bsy.BXH,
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
                        COL1_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)),
                        COL1_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)),
                        COL1_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)),
                        COL2_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text)),
                        COL2_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)),
                        COL2_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text)),
                        COL2_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x10].Text)),
                        COL2_5 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x11].Text)),
                        COL2_6 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x12].Text)),
                        COL2_7 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x13].Text)),
                        COL2_8 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text)),
                        COL3_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x15].Text)),
                        COL3_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x16].Text)),
                        COL4_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x17].Text)),
                        COL4_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x18].Text)),
                        COL4_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x19].Text)),
                        COL5_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1a].Text)),
                        COL5_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1b].Text)),
                        COL5_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1c].Text)),
                        COL5_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1d].Text)),
                        COL6_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text)),
                        COL6_2 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x1f].Text)),
                        COL6_3 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x20].Text)),
                        COL6_4 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x21].Text)),
                        COL6_5 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x22].Text)),
                        COL6_6 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x23].Text)),
                        COL6_7 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x24].Text)),
                        COL6_8 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x25].Text)),
                        COL6_9 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x26].Text)),
                        COL6_10 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x27].Text)),
                        COL6_11 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text)),
                        COL6_12 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x29].Text)),
                        COL6_13 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2a].Text)),
                        COL6_14 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2b].Text)),
                        COL6_15 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2c].Text)),
                        COL6_16 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2d].Text)),
                        COL6_17 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2e].Text)),
                        COL6_18 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x2f].Text)),
                        COL6_19 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x30].Text)),
                        COL6_20 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x31].Text)),
                        COL6_21 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text)),
                        COL7_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x33].Text)),
                        COL7_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x34].Text)),
                        COL8_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x35].Text)),
                        COL8_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x36].Text)),
                        COL9_0 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x37].Text)),
                        COL9_1 = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x38].Text))
                    };
                    this.fpSpread1.StopCellEditing();
                    list.Add(item);
                }
                BLLFactory.BLLInstance.CreateTS_CW_GDXX_FZZHZB_FB().DeleteAddTran(ts_bb_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-高等学校-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
        }

        /// <summary>
        /// SendWait sends the Tab keystroke and waits for it to be processed. KeyData includes
        /// modifier bits, so Shift+Enter or Ctrl+Enter do not match and keep their usual behaviour.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab, so pressing Enter moves to the next cell instead of down a
            // row.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Runs the per-sheet activation steps in this order: toolbar buttons, layout, data, notes
        /// text and declaration lock. It returns at once when there is no active sheet or the flag
        /// is not set.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // bIsClickSheet lets the load run only after a tab click or an explicit set. Sheet
            // changes made while the spread is being rebuilt do not reload data. The flag is
            // cleared before loading, so one click leads to one load.
            if ((this.fpSpread1.ActiveSheet != null) && this.bIsClickSheet)
            {
                // The add-row and delete-row buttons make sense only on the variable-length
                // schedule tagged 0x9833, so they are hidden on every other sheet.
                if (((int) this.fpSpread1.ActiveSheet.Tag) == 0x9833)
                {
                    this.add_lin.Visible = true;
                    this.delete_lin.Visible = true;
                }
                else
                {
                    this.add_lin.Visible = false;
                    this.delete_lin.Visible = false;
                }
                this.bIsClickSheet = false;
                // LoadSpreadSheetActiveEx must run before Load_SB_Data, which throws when the
                // sheet's IsLoadXML flag is still false.
                FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
                // Load_SB_Data returns early once a sheet's IsLoadData flag is set. Switching back
                // to a tab therefore keeps the user's unsaved edits instead of reloading stored
                // values.
                this.Load_SB_Data((int) this.fpSpread1.ActiveSheet.Tag);
                // The notes pane is reloaded for the new sheet's Tag on every flagged activation,
                // whether or not data was loaded.
                TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int) this.fpSpread1.ActiveSheet.Tag);
                int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
                string ssq = string.Empty;
                switch (cW_YJNBZ)
                {
                    case 1:
                        ssq = TS_SB_Date.MonthString;
                        break;

                    case 2:
                        ssq = TS_SB_Date.SeasonString;
                        break;

                    case 3:
                        ssq = TS_SB_Date.YearString;
                        break;

                    default:
                        ssq = TS_SB_Date.MonthString;
                        break;
                }
                // Locking comes after the data load, so cells filled from storage are locked too
                // when the period is already declared.
                FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), ssq);
            }
        }

        /// <summary>
        /// Only sets the flag. The ActiveSheetChanged raised for the tab change does the loading.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Reads the editing flags in pubXMLFileLst through Get_IsEditing, the same test that
        /// tsbDeclare_Click applies before declaring.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved. IsEditing and declare read that flag.
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int) this.fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// e.Row &gt; 7 limits the reset to data rows from row 8 down. The combos in columns 6 and
        /// 7 are rebuilt on the next click in those columns.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // Changing the R&D form clears both dependent choices, because the allowed values
            // depend on it.
            if ((((int) activeSheet.Tag) == 0x9833) && (e.Column == 3) && (e.Row > 7))
            {
                activeSheet.Cells[e.Row, 6].Text = "";
                activeSheet.Cells[e.Row, 7].Text = "";
            }
        }

        /// <summary>
        /// Resets the active sheet after the declaration gate and a confirmation. It then restores
        /// the per-row rules of the variable-length schedule and puts zero amounts on the two table
        /// sheets.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string ssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            // IfCanEditMsg gates the reset on the declaration state for this sheet and period. The
            // user must then confirm with OK.
            if (TS_SB_Declare.IfCanEditMsg((int) this.fpSpread1.ActiveSheet.Tag, ssq))
            {
                if (!(MessageEx.ShowAskMsg("确定要重填吗？") != DialogResult.OK))
                {
                    // The open editor is committed first, so ClearData works on the sheet's final
                    // cell values.
                    this.fpSpread1.StopCellEditing();
                    FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                    SheetView activeSheet = this.fpSpread1.ActiveSheet;
                    List<string> items = new List<string>();
                    List<string> list2 = new List<string>();
                    // After ClearData, each schedule row has its column 8 lock and its column 6
                    // and 7 choice lists rebuilt from the row's remaining state and type, the same
                    // way the click handler does. Rows with no state are treated like 未完成.
                    if (((int) activeSheet.Tag) == 0x9833)
                    {
                        for (int j = 8; j < this.fpSpread1.ActiveSheet.RowCount; j++)
                        {
                            // The two lists are reused for every row and emptied here, so one
                            // row's choices never carry over into the next.
                            items.Clear();
                            list2.Clear();
                            if (activeSheet.Cells[j, 5].Text == "未完成")
                            {
                                activeSheet.Cells[j, 8].Text = "";
                                activeSheet.Cells[j, 8].Locked = true;
                                activeSheet.Cells[j, 8].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                            }
                            else if (activeSheet.Cells[j, 5].Text == "已完成")
                            {
                                activeSheet.Cells[j, 8].Locked = false;
                                activeSheet.Cells[j, 8].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                            }
                            else
                            {
                                activeSheet.Cells[j, 8].Text = "";
                                activeSheet.Cells[j, 8].Locked = true;
                                activeSheet.Cells[j, 8].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                            }
                            if (activeSheet.Cells[j, 3].Text == "委托研发")
                            {
                                items.Add("存在");
                                items.Add("不存在");
                                ComboBoxCellType type = new ComboBoxCellType {
                                    Items = items.ToArray()
                                };
                                this.fpSpread1.ActiveSheet.Cells[j, 6].CellType = type;
                                list2.Add("委托境内");
                                list2.Add("委托境外");
                                ComboBoxCellType type2 = new ComboBoxCellType {
                                    Items = list2.ToArray()
                                };
                                this.fpSpread1.ActiveSheet.Cells[j, 7].CellType = type2;
                            }
                            else
                            {
                                items.Add("");
                                ComboBoxCellType type3 = new ComboBoxCellType {
                                    Items = items.ToArray()
                                };
                                this.fpSpread1.ActiveSheet.Cells[j, 6].CellType = type3;
                                list2.Add("");
                                ComboBoxCellType type4 = new ComboBoxCellType {
                                    Items = list2.ToArray()
                                };
                                this.fpSpread1.ActiveSheet.Cells[j, 7].CellType = type4;
                            }
                        }
                    }
                    // The two schedules tagged 0x9832 and 0x9833 get 0.00 in every amount cell
                    // from column 10, so they pass the non-empty amount check after a reset.
                    if ((((int) activeSheet.Tag) == 0x9832) || (((int) activeSheet.Tag) == 0x9833))
                    {
                        for (int i = 8; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                        {
                            for (int col = 10; col < activeSheet.ColumnCount; col++)
                            {
                                // If a sheet has 10 rows and ends at column 0x38, rows 8 and 9 get
                                // 0.00 in columns 10 to 56, which is 94 cells.
                                activeSheet.Cells[i, col].Text = "0.00";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes the type 4 declaration record for G3_djxh and the configured
        /// period. It then refreshes the status and makes the cells of the active sheet focusable
        /// again.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssq = null;
            switch (cW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            // Reset looks for the declaration record of type 4 for the configured period. Deleting
            // it re-enables editing, and the loop makes every cell of the active sheet focusable
            // again.
            DeclarationInfo ts_sb_sbxx = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, 4.ToString(), ssq);
            if (ts_sb_sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // The record is deleted by its BXH through a directly created business object,
                    // not through the factory that the lookup used.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(ts_sb_sbxx.BXH);
                    FpSOperater.DisplayBBZT(this.fpSpread1, ssq);
                    // Only the active sheet is reopened here. Other sheets get their lock state
                    // from DeclareLocked the next time a flagged activation runs for them.
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            this.fpSpread1.StopCellEditing();
                            this.fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            this.fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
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
        /// Commits the open editor so the value being typed is part of the save, then hands over to
        /// Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }

        /// <summary>
        /// Works in three passes: activate every sheet so that all data is loaded, check every
        /// loaded sheet, then save the four line-item sheets. A failed check activates the
        /// offending sheet and leaves the method before any save and before the operation log.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress progress = new frmProgress();
            try
            {
                progress = new frmProgress {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // Every sheet is activated once before anything is checked or saved. Activation is
                // what runs Load_SB_Data, so a sheet the user never opened would otherwise hold an
                // empty template and overwrite the stored rows with blanks. A failure on one sheet
                // is logged and stops the save.
                for (int j = 0; j < this.fpSpread1.Sheets.Count; j++)
                {
                    // With 8 sheets, j = 3 gives 300 / 8 = 37 with integer division, so the bar
                    // does not reach 100 within this loop.
                    progress.ProValue = (j * 100) / this.fpSpread1.Sheets.Count;
                    // This indexes pubXMLFileLst by sheet position. The label therefore assumes
                    // the sheets were created in the same order as the list.
                    progress.Text = $"正在保存“{this.pubXMLFileLst[j].TS_BB_BXX.BJC}”...";
                    try
                    {
                        // SheetTabClick sets bIsClickSheet. Without it, the ActiveSheetChanged
                        // call below returns without loading anything.
                        this.fpSpread1_SheetTabClick(null, null);
                        // If setting ActiveSheet raises ActiveSheetChanged itself, that event does
                        // the load and clears the flag, and the direct call below returns at once.
                        // If it does not, the direct call does the load. Either way the sheet is
                        // loaded once.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[j];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception);
                        // Rethrowing passes the error to the outer catch, which closes the
                        // progress window and reports it. No sheet has been saved at that point.
                        throw;
                    }
                }
                progress.Close();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // The sheet is matched to its schedule entry by Tag, not by position, so a
                    // hidden or reordered schedule list does not pair a sheet with the wrong
                    // entry. A sheet is checked only if its data was actually loaded, because
                    // checking an unloaded sheet would report blank cells that were never filled
                    // from storage.
                    TS_XMLFileInfoEx tempTax = this.pubXMLFileLst.FirstOrDefault<TS_XMLFileInfoEx>(temp => temp.TS_BB_BXX.BDH == ((int) this.fpSpread1.Sheets[i].Tag));
                    // If no list entry has the sheet's BDH, FirstOrDefault returns null and
                    // reading IsLoadData throws, which the outer catch reports as a save error.
                    if (tempTax.IsLoadData && !this.Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        // Activating the failing sheet shows the user the cell that Check_Data
                        // selected with SetActiveCell.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }
                progress = new frmProgress {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // A fresh progress window is created and shown for the save pass, after the first
                // one was closed above.
                progress.Show();
                // Only the sheets tagged 0x982c to 0x982f are written in this pass. The editing
                // flag is still cleared for every sheet.
                for (int k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    progress.ProValue = (k * 100) / this.fpSpread1.Sheets.Count;
                    progress.Text = $"正在保存“{this.fpSpread1.Sheets[k].SheetName}”...";
                    if (((int) this.fpSpread1.Sheets[k].Tag) == 0x982c)
                    {
                        this.SaveSheet1(this.fpSpread1.Sheets[k]);
                    }
                    if (((int) this.fpSpread1.Sheets[k].Tag) == 0x982d)
                    {
                        this.SaveSheet2(this.fpSpread1.Sheets[k]);
                    }
                    if (((int) this.fpSpread1.Sheets[k].Tag) == 0x982e)
                    {
                        this.SaveSheet3(this.fpSpread1.Sheets[k]);
                    }
                    if (((int) this.fpSpread1.Sheets[k].Tag) == 0x982f)
                    {
                        this.SaveSheet4(this.fpSpread1.Sheets[k]);
                    }
                    // The editing flag is cleared here for every sheet, including the sheets this
                    // pass does not write.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int) this.fpSpread1.Sheets[k].Tag, false);
                }
                progress.Close();
                // Activate brings this form back to the front once the progress window has closed.
                base.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception exception2)
            {
                progress.Close();
                Log.Error(exception2);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }

        /// <summary>
        /// Opens the declaration dialog for the financial-report category, then shows what the
        /// dialog reported and relocks the sheets.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so the declaration never
            // goes out with values that differ from storage.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                frmTS_SB_Declare declare = new frmTS_SB_Declare {
                    EnumTS_SB_SZ = EnumTS_SB_SZLB.CW
                };
                // ShowDialog blocks until the dialog closes, so LstReport and LstResult are read
                // only after that.
                declare.ShowDialog();
                // Only required reports that are still unsaved are listed. The panel opens only
                // when there is something to show.
                List<TS_SB_SBReport> list = declare.LstReport.Where<TS_SB_SBReport>(t => !t.IsSaved && t.IsMust).ToList<TS_SB_SBReport>();
                if (list.Count > 0)
                {
                    this.dgvBXX.DataSource = list;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                // This test runs after the report-list test, so when both lists have entries, the
                // results tab ends up selected.
                if (declare.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }
                if ((list.Count > 0) || (declare.LstResult.Count > 0))
                {
                    this.scTBSM.Panel2Collapsed = false;
                    // Checking tsbTBSM keeps the toolbar toggle in step with the panel just
                    // opened, so the next click on it closes the panel.
                    this.tsbTBSM.Checked = true;
                }
                // After the declare dialog closes, the sheets are relocked according to the
                // declaration state for the configured period.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                        break;

                    case 2:
                        FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                        break;

                    case 3:
                        FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                        break;

                    default:
                        FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                        break;
                }
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Lets the user choose which schedules appear for the configured period, then rebuilds the
        /// spread from the chosen list.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string ssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssq = TS_SB_Date.MonthString;
                    break;

                case 2:
                    ssq = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    ssq = TS_SB_Date.YearString;
                    break;

                default:
                    ssq = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx ex = new frmTS_BB_SelEx(ssq);
            // The schedule list is rebuilt before it is handed to the selection dialog. Accepting
            // the dialog replaces it and rebuilds the spread without resetting load flags here.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is created before LoadTS_XMLFileInfo clears and refills
            // pubXMLFileLst. The old list, with its load and editing flags, therefore stays intact
            // for the cancel branch.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            this.LoadTS_XMLFileInfo();
            ex.pubXMLFileInfoLst = this.pubXMLFileLst;
            ex.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_CWZD_JCQYZD_GDXX;
            if (ex.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> list2 = ex.pubXMLFileInfoLst;
                this.pubXMLFileLst = list2;
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
            else
            {
                // On cancel the previous list and its flags are put back, so the existing sheets
                // still match their entries.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// InitializeComponent wires both Click and CheckedChanged on this button. Flipping Checked
        /// here therefore also runs tsbFormula_CheckedChanged, which stores the new flag for the
        /// active sheet.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            // A manual toggle counts as an edit, so the changed check setting must be saved before
            // declaring.
            this.fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Every loader also calls this directly after setting Checked, so the stored flag, the
        /// applied formulas and the button colour all follow the header's SFGSJY. Red means
        /// checking is on, black means it is off.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored per sheet in pubXMLFileLst, keyed by the active sheet's Tag. The
            // active sheet must therefore be the one being loaded when this runs.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int) this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int) this.fpSpread1.ActiveSheet.Tag);
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The toggle and the panel stay opposite to each other: Checked true shows Panel2, and
        /// false collapses it.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        /// <summary>
        /// Loads every sheet by simulating a tab click and an activation for each one, then exports
        /// the whole spread, passing the form caption to the exporter.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress progress = new frmProgress {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                progress.Show();
                // Exporting first activates every sheet, so all of them hold loaded data. A load
                // failure is logged and does not stop the export.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = (i * 100) / this.fpSpread1.Sheets.Count;
                    // This indexes pubXMLFileLst by sheet position outside the inner try. A list
                    // shorter than the sheet count throws into the outer catch, which closes the
                    // progress window and returns without exporting.
                    progress.Text = $"正在保存“{this.pubXMLFileLst[i].TS_BB_BXX.BJC}”...";
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception);
                    }
                }
                progress.Close();
            }
            catch (Exception exception2)
            {
                progress.Close();
                Log.Error(exception2);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// Any exception from ExcelDownload is shown to the user with its message rather than
        /// logged.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelDownload();
            }
            catch (Exception exception)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + exception.Message);
            }
        }

        private void ExcelDownload()
        {
        }

        /// <summary>
        /// Errors from opening or parsing the workbook are shown to the user with the exception
        /// message.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelImport();
            }
            catch (Exception exception)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + exception.Message);
            }
        }

        /// <summary>
        /// The filter admits only .xls files, which matches HSSFWorkbook, the NPOI reader for the
        /// older binary Excel format.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = "Excel 文件(*.xls)|*.xls"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream stream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
                // Only the first sheet of the workbook is opened. Nothing is read into the spread.
                new HSSFWorkbook(stream).GetSheetAt(0);
            }
        }

        /// <summary>
        /// Opens the result dialog modally. The Load handler hides the button that triggers this.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Relocks the sheets for the configured period with declaration type 4, using the same
        /// mapping as tsbDeclare_Click. It is public, so it can be called from outside the form.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;

                case 2:
                    FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;

                case 3:
                    FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;

                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// On the variable-length schedule, a click in a data row rebuilds that row's choice lists
        /// for columns 6 and 7 and reapplies the column 8 lock from the row's state.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            List<string> items = new List<string>();
            List<string> list2 = new List<string>();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int) activeSheet.Tag) == 0x9833)
            {
                // Rows above 8 are the header. The choice lists are rebuilt on each click, so they
                // follow the current value in column 3.
                if (((e.Column == 6) || (e.Column == 7)) && (e.Row > 7))
                {
                    // A row whose column 3 reads 委托研发 gets 存在/不存在 in column 6 and 委托境内/委托境外 in
                    // column 7. Any other value gives both cells a single blank item, so only
                    // blank can be picked.
                    if (activeSheet.Cells[e.Row, 3].Text == "委托研发")
                    {
                        items.Add("存在");
                        items.Add("不存在");
                        ComboBoxCellType type = new ComboBoxCellType {
                            Items = items.ToArray()
                        };
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = type;
                        list2.Add("委托境内");
                        list2.Add("委托境外");
                        ComboBoxCellType type2 = new ComboBoxCellType {
                            Items = list2.ToArray()
                        };
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = type2;
                    }
                    else
                    {
                        items.Add("");
                        ComboBoxCellType type3 = new ComboBoxCellType {
                            Items = items.ToArray()
                        };
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = type3;
                        list2.Add("");
                        ComboBoxCellType type4 = new ComboBoxCellType {
                            Items = list2.ToArray()
                        };
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = type4;
                    }
                }
                // Clicks on the state column itself are skipped. The lock for column 8 is then
                // applied on the next click elsewhere in the row, once the new state has been
                // committed.
                if ((e.Column != 5) && (e.Row > 7))
                {
                    // Unlike the reset handler, this leaves a row with no state text unchanged.
                    // Only 未完成 and 已完成 change the lock.
                    if (activeSheet.Cells[e.Row, 5].Text == "未完成")
                    {
                        activeSheet.Cells[e.Row, 8].Text = "";
                        activeSheet.Cells[e.Row, 8].Locked = true;
                        activeSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                    }
                    else if (activeSheet.Cells[e.Row, 5].Text == "已完成")
                    {
                        activeSheet.Cells[e.Row, 8].Locked = false;
                        activeSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row to the active sheet. That is the variable-length schedule when
        /// add_lin_Click or LoadCWBB8 calls it.
        /// </summary>
        private void Add_Line()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // The new row is inserted before the last row, and then the last row copies its
            // formatting and cell types from the row above. Text in columns 1 to 9 is cleared and
            // amounts are set to 0.00. Column 0 is renumbered from 1 starting at row 8, so 8
            // becomes 1.
            activeSheet.AddRows(activeSheet.RowCount - 1, 1);
            activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
            // Columns 1 to 9 are the text fields that Check_Data tests, so a new row fails the
            // save check while formula checking is on, until they are filled in.
            for (int j = 1; j <= 9; j++)
            {
                activeSheet.Cells[activeSheet.RowCount - 1, j].Text = "";
            }
            // The amounts get 0.00 so the new row passes the non-empty amount check without any
            // typing.
            for (int k = 10; k < activeSheet.ColumnCount; k++)
            {
                activeSheet.Cells[activeSheet.RowCount - 1, k].Text = "0.00";
            }
            int xh = 1;
            // For example, after growing to 10 rows, rows 8 and 9 are numbered 1 and 2.
            for (int i = 8; i < activeSheet.RowCount; i++)
            {
                activeSheet.Cells[i, 0].Text = xh.ToString();
                xh++;
            }
        }

        private void add_lin_Click(object sender, EventArgs e)
        {
            this.Add_Line();
        }

        /// <summary>
        /// Removes the active row from the variable-length schedule and renumbers column 0.
        /// </summary>
        private void delete_lin_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // At least one schedule row must remain, so deletion needs more than 9 rows. The
            // active row must also lie in the data area, at row 8 or below.
            if (((activeSheet.RowCount > 9) && (activeSheet.ActiveCell.Row.Index <= (activeSheet.RowCount - 1))) && (activeSheet.ActiveCell.Row.Index >= 8))
            {
                // For example, on a 10-row sheet with the cursor on row 9, row 9 is removed and
                // the remaining data row 8 keeps number 1. A further delete is then refused
                // because the sheet is down to 9 rows.
                activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
                int xh = 1;
                for (int i = 8; i < activeSheet.RowCount; i++)
                {
                    activeSheet.Cells[i, 0].Text = xh.ToString();
                    xh++;
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's layout: a toolbar of fifteen buttons above a horizontal split, with
        /// the spread in the top panel and the notes, table-info and result tabs in the bottom
        /// panel. The formula button starts checked and hidden, and the template-download button
        /// starts hidden. The spread's DialogKey, SheetTabClick, ActiveSheetChanged, Change,
        /// CellClick and EditChange events are wired to the handlers above, and the form's Load and
        /// Shown events to the two start-up handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTS_CW_KJZZ_GDXX));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.add_lin = new ToolStripButton();
            this.delete_lin = new ToolStripButton();
            this.tsbExcelDownload = new ToolStripButton();
            this.tsbExcelImport = new ToolStripButton();
            this.tsbClear = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbDeclare = new ToolStripButton();
            this.tsbResetDeclare = new ToolStripButton();
            this.tsbFeedback = new ToolStripButton();
            this.tsbFormula = new ToolStripButton();
            this.tsbTBSM = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
            this.tsbFullScreen = new ToolStripButton();
            this.scTBSM = new SplitContainer();
            this.fpSpread1 = new FpSpread();
            this.tcInfo = new TabControl();
            this.tpTBSM = new TabPage();
            this.txtTBSM = new TextBox();
            this.tpBXX = new TabPage();
            this.dgvBXX = new DataGridView();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new DataGridViewTextBoxColumn();
            this.colIsMust = new DataGridViewTextBoxColumn();
            this.colIsSaved = new DataGridViewTextBoxColumn();
            this.tpSHJG = new TabPage();
            this.dgvSHJG = new DataGridView();
            this.colResultBSM = new DataGridViewTextBoxColumn();
            this.colResultLC = new DataGridViewTextBoxColumn();
            this.colResultSHGX = new DataGridViewTextBoxColumn();
            this.colResultGZMS = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize) this.scTBSM).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((ISupportInitialize) this.fpSpread1).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((ISupportInitialize) this.dgvBXX).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((ISupportInitialize) this.dgvSHJG).BeginInit();
            this.SuspendLayout();

            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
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
                this.tsbFullScreen });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1022, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";

            this.tsbSelect.Image = (Image) resources.GetObject("tsbSelect.Image");
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);

            this.add_lin.Image = Properties.Resources._13;
            this.add_lin.ImageTransparentColor = Color.Magenta;
            this.add_lin.Name = "add_lin";
            this.add_lin.Size = new Size(68, 24);
            this.add_lin.Text = "添加行";
            this.add_lin.Click += new EventHandler(this.add_lin_Click);

            this.delete_lin.Image = Properties.Resources._14;
            this.delete_lin.ImageTransparentColor = Color.Magenta;
            this.delete_lin.Name = "delete_lin";
            this.delete_lin.Size = new Size(68, 24);
            this.delete_lin.Text = "删除行";
            this.delete_lin.Click += new EventHandler(this.delete_lin_Click);

            this.tsbExcelDownload.Image = Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new EventHandler(this.tsbExcelDownload_Click);

            this.tsbExcelImport.Image = Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new EventHandler(this.tsbExcelImport_Click);

            this.tsbClear.Image = (Image) resources.GetObject("tsbClear.Image");
            this.tsbClear.ImageTransparentColor = Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);

            this.tsbSave.Image = (Image) resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);

            this.tsbDeclare.Image = (Image) resources.GetObject("tsbDeclare.Image");
            this.tsbDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new EventHandler(this.tsbDeclare_Click);

            this.tsbResetDeclare.Image = (Image) resources.GetObject("tsbResetDeclare.Image");
            this.tsbResetDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbResetDeclare.Name = "tsbResetDeclare";
            this.tsbResetDeclare.Size = new Size(80, 24);
            this.tsbResetDeclare.Text = "申报重置";
            this.tsbResetDeclare.Click += new EventHandler(this.tsbResetDeclare_Click);

            this.tsbFeedback.Image = (Image) resources.GetObject("tsbFeedback.Image");
            this.tsbFeedback.ImageTransparentColor = Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new EventHandler(this.tsbFeedback_Click);

            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new EventHandler(this.tsbFormula_Click);

            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new EventHandler(this.tsbTBSM_Click);

            this.tsbPrint.Image = (Image) resources.GetObject("tsbPrint.Image");
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);

            this.tsbExport.Image = (Image) resources.GetObject("tsbExport.Image");
            this.tsbExport.ImageTransparentColor = Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new EventHandler(this.tsbExport_Click);

            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new EventHandler(this.tsbFullScreen_Click);

            this.scTBSM.Dock = DockStyle.Fill;
            this.scTBSM.Location = new Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = Orientation.Horizontal;
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new Size(1022, 509);
            this.scTBSM.SplitterDistance = 288;
            this.scTBSM.TabIndex = 27;

            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(1022, 288);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.DialogKey += new DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new EditorNotifyEventHandler(this.fpSpread1_EditChange);

            this.tcInfo.Alignment = TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Location = new Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new Size(1022, 217);
            this.tcInfo.TabIndex = 2;

            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new Padding(3);
            this.tpTBSM.Size = new Size(1014, 191);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;

            this.txtTBSM.BackColor = Color.WhiteSmoke;
            this.txtTBSM.Dock = DockStyle.Fill;
            this.txtTBSM.Location = new Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = ScrollBars.Vertical;
            this.txtTBSM.Size = new Size(1008, 185);
            this.txtTBSM.TabIndex = 0;

            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new Padding(3);
            this.tpBXX.Size = new Size(1014, 191);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;

            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
                this.colOrderNo,
                this.colTS_BB_BXXBSM,
                this.colIsMust,
                this.colIsSaved });
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(1008, 185);
            this.dgvBXX.TabIndex = 30;

            this.colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;

            this.colTS_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;

            this.colIsMust.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;

            this.colIsSaved.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;

            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new Padding(3);
            this.tpSHJG.Size = new Size(1014, 191);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;

            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new DataGridViewColumn[] {
                this.colResultBSM,
                this.colResultLC,
                this.colResultSHGX,
                this.colResultGZMS });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = DockStyle.Fill;
            this.dgvSHJG.Location = new Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new Size(1008, 185);
            this.dgvSHJG.TabIndex = 31;

            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;

            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;

            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;

            this.colResultGZMS.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1022, 536);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_KJZZ_GDXX";
            this.Text = "适用高等学校会计制度的单位";
            this.Load += new EventHandler(this.frmTS_CW_KJZZ_GDXX_Load);
            this.Shown += new EventHandler(this.frmTS_CW_KJZZ_GDXX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((ISupportInitialize) this.scTBSM).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((ISupportInitialize) this.fpSpread1).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((ISupportInitialize) this.dgvBXX).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((ISupportInitialize) this.dgvSHJG).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
