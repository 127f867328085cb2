/*
 * Shows the financial-statement sheets for one reporting period in a FarPoint spread, loads stored
 * figures into each sheet, checks them, saves them and drives declaration, sheet selection and
 * Excel export. When the form is shown, LoadTS_XMLFileInfo builds pubXMLFileLst from the report
 * rows and the saved selection, and the spread is built from that list. Each sheet's BDH tag then
 * selects its loader: fpSpread1_ActiveSheetChanged, gated by bIsClickSheet, calls Load_SB_Data,
 * which dispatches to one LoadCWBB method per tag. Saving goes through Check_Data and then one
 * SaveSheet method per tag. Each SaveSheet method finds or creates a TS_BB_BSY header for
 * registration number, report and period, and replaces that header's detail rows by its BXH. Every
 * load, save, lock and lookup turns PublicInfo.Sys_Comp.CW_YJNBZ into the same month, season or
 * year key, so data written for one period is read back only for that period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Http4J;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_JRQYKJ_ZCGL : Form, IFormState, ITS_SB_DeclareState
    {
        #region 字段

        // 起止时间
        private string sq_start = "";
        /// <summary>
        /// Paired with sq_start, this holds the period's end text, chosen in init_var by the same
        /// CW_YJNBZ switch that the loaders and savers use for their period keys.
        /// </summary>
        private string sq_stop = "";
        // 表内关系使用
        private decimal[] srzc;
        /// <summary>
        /// Holds the string values that init_str_model takes from the active sheet with the
        /// arguments 3, 7 and 34. Every LoadCWBB method refreshes it after filling a sheet, so it
        /// reflects the sheet loaded most recently, not a fixed sheet.
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// Backing field for ModuleType. The Load handler reads it, so callers must set ModuleType
        /// before the form is shown for the Search28 toolbar changes to apply.
        /// </summary>
        private EnumModuleType pubModuleType;
        /// <summary>
        /// One entry per report row of list 933, in OrderNo order. Each entry carries the sheet's
        /// layout path, its visibility and its IsLoadXML and IsLoadData flags. The whole list is
        /// passed to the FpSOperater calls that read and write the formula-check and editing state
        /// by BDH. tsbSelect_Click can replace the list object, so code that keeps a reference to
        /// an older list sees stale entries after a selection.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: true means the next active-sheet change should
        /// load data. The tab-click handler sets it, and so does any code that switches sheets on
        /// purpose; the handler clears it as soon as it acts. It starts false, so sheet changes
        /// made while the spread is first built do nothing until the Shown handler arms it.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// Report-list number used in two lookups, for the report rows and for the saved selection.
        /// tsbSelect_Click also passes it to the selection dialog, cast to EnumTS_SB_UISZDM. The
        /// same number has to be used in all three places, or the selection would not match the
        /// reports shown.
        /// </summary>
        private const int pubTS_SB_UISZDM_temp = 933;
        /// <summary>
        /// Tax category code. Its text form is the key for DeclareLocked and for the declaration
        /// lookup in tsbResetDeclare_Click, so locking and reset always refer to the same
        /// declaration.
        /// </summary>
        private const int pubTS_SB_SZDM = 4;

        #endregion

        /// <summary>
        /// 报表设计类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        /// <summary>
        /// Sets the period start and end text for the configured reporting period and gives zcfzb
        /// its first array. The constructor calls it once, after srzc is allocated. Nothing in the
        /// form calls it again, so a change to CW_YJNBZ after construction is seen only by the
        /// methods that read the setting each time they run.
        /// </summary>
        public void init_var()
        {
            #region 税款所属期起止时间

            // CW_YJNBZ selects the period: 1 for month, 2 for quarter, 3 for year, and any other
            // value falls back to month. Every switch in this form follows this same mapping and
            // must stay in step with it.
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
            #endregion

            // zcfzb is only a starting array; the Load methods replace it.
            zcfzb = new string[150];
        }
        /// <summary>
        /// Creates the designer controls, then the working arrays and period fields. No sheets are
        /// built and no data is read here: that waits for the Shown event. ModuleType is read in
        /// the Load handler, so it must be assigned between construction and showing.
        /// </summary>
        public frmTS_CW_JRQYKJ_ZCGL()
        {
            // Must run first, so the spread, toolbar buttons, grids and split container exist
            // before init_var or any handler touches them.
            InitializeComponent();

            // srzc is allocated before init_var runs and is not reset by it.
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// 加载报表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is cleared first, so the method can run again without duplicating entries.
            // tsbSelect_Click calls it on a fresh list after keeping a reference to the old one.
            pubXMLFileLst.Clear();

            // The list is sorted by OrderNo, and the spread is built from it in this order.
            // Save_SB_All and the export read pubXMLFileLst[i] by sheet index.
            List<TS_BB_BXX> bbbxx_list = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(pubTS_SB_UISZDM_temp);
            // Enumerable.OrderBy is a stable sort, so rows with equal OrderNo keep the order in
            // which GetModelList returned them. The sheet order then follows from this list.
            bbbxx_list = bbbxx_list.OrderBy(r => r.OrderNo).ToList();
            int i = 0;
            // Each report row becomes one file entry. Mandatory rows (IsMust equal to 1) start
            // visible. Any other IsMust value makes the entry optional and hidden until a saved
            // selection row names its BDH in the loop below. For example, a row with IsMust 0
            // stays hidden unless the selection table holds its BDH for this taxpayer and period.
            for (i = 0; i < bbbxx_list.Count; i++)
            {
                // PathAbsolute joins the startup folder, the TaxService\BBBY subfolder and the
                // row's XmlPath. Both load flags start false. Load_SB_Data throws for the sheet
                // until IsLoadXML becomes true, and it reads stored data on the first visit after
                // that, because IsLoadData is still false.
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = bbbxx_list[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", bbbxx_list[i].XmlPath),
                    IsMust = (bbbxx_list[i].IsMust == 1) ? true : false,
                    IsVisible = (bbbxx_list[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(temp);
            }

            // The saved selection is stored per period. The key is chosen by the same mapping the
            // loaders use, so a selection saved for one month, season or year is applied only when
            // the form is opened for that period.
            string pubTS_SB_UISZDM_sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }

            // 如果TS_BB_BXXSel表存在数据
            List<TS_BB_BXXSel> bxxsel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, pubTS_SB_UISZDM_temp, pubTS_SB_UISZDM_sq);
            // Each saved selection row makes the sheet with the same BDH visible. Selection rows
            // with no matching BDH are ignored.
            for (i = 0; i < bxxsel.Count; i++)
            {
                // The inner search stops at the first entry whose BDH matches. If two entries ever
                // shared a BDH, only the first would be made visible.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxsel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        // 载入窗体
        private void frmTS_CW_JRQYKJ_ZCGL_Load(object sender, EventArgs e)
        {
            // Search28 hides the declare and feedback buttons. Declare28 and any other module type
            // leave the toolbar as the designer built it, apart from the feedback button, which is
            // hidden again below.
            switch (ModuleType)
            {
                case EnumModuleType.Declare28:
                    break;
                case EnumModuleType.Search28:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Lets the toolbar visibility changes paint before the slower layout work that
            // follows.
            Application.DoEvents();

            // The instructions panel starts collapsed. tsbTBSM_Click toggles it, and
            // tsbDeclare_Click opens it when the declaration dialog returns missing reports or
            // audit results.
            scTBSM.Panel2Collapsed = true;  // 默认折叠
            // Integer division happens first, so a height of 509 gives 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // The columns of both result grids come from the designer. With auto-generation off,
            // binding the lists in tsbDeclare_Click does not add a column for every property of
            // the bound items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Feedback stays hidden in every module type, whatever the switch above allowed.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs when the form is first displayed. Building the report list and the spread here, not
        /// in Load, means the toolbar state set in Load has already been painted. The order
        /// matters: the file list must exist before LoadSpreadSheetEx builds sheets from it, and
        /// the sheets must exist before the first data load.
        /// </summary>
        private void frmTS_CW_JRQYKJ_ZCGL_Shown(object sender, EventArgs e)
        {
            // 加载Form表报
            LoadTS_XMLFileInfo();

            // 加载SpreadSheet
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,true);
            // The sheet-changed handler does nothing unless this flag is set, so it is armed here
            // and the handler is called directly. This loads data for whichever sheet is active
            // after the sheets are built.
            bIsClickSheet = true;
            // Called with null arguments; the handler never reads sender or e, so it can be called
            // like this.
            fpSpread1_ActiveSheetChanged(null, null);

            // For QYDM 22 only, a reminder about switching report categories is shown after the
            // first sheet has loaded. It changes nothing that was loaded.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载是税数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // A detached SheetView keeps the variable non-null. The loop below replaces it with
            // the spread sheet whose Tag equals inBDH.
            SheetView sheet = new SheetView();
            // The loop does not break at a match, so if two sheets carried the same tag the later
            // one would be used. A sheet whose Tag is not a boxed int makes the cast throw, and
            // the caller receives that exception.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // If no sheet carries this tag, sheet stays a new empty SheetView, so the loaders
                // below write into a sheet that is not displayed.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH) { sheet = fpSpread1.Sheets[i]; }
            }
            // 判断一下该表是否已加载，没有加载就直接返回不处理
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Data must never be loaded into a sheet whose layout is not built. The
                    // exception reaches the caller, which logs it in Save_SB_All and
                    // tsbExport_Click.
                    if (pubXMLFileLst[i].IsLoadXML == false) 
                    {
                        throw new Exception("没有有加载XML"); 
                    }
                }
            }

            // A second pass over the list finds the entry again. This time it applies the formula
            // setting and marks the sheet as loaded before the loader runs.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula-check setting is applied on every visit, even when the data is
                    // already loaded, so the toolbar button always matches the active sheet.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // IsLoadData is set before the sheet is filled. On a second visit the method
                    // returns here, so the user's unsaved edits on that sheet are not replaced
                    // with stored values.
                    if (pubXMLFileLst[i].IsLoadData == true) 
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
           
            // Each BDH tag selects its own loader. A tag outside 99141 to 99149 loads nothing,
            // although IsLoadData is already set to true.
            if (inBDH == 99141) { LoadCWBB1(sheet); }
            if (inBDH == 99142) { LoadCWBB2(sheet); }
            if (inBDH == 99143) { LoadCWBB3(sheet); }
            if (inBDH == 99144) { LoadCWBB4(sheet); }
            if (inBDH == 99145) { LoadCWBB5(sheet); }
            if (inBDH == 99146) { LoadCWBB6(sheet); }
            if (inBDH == 99147) { LoadCWBB7(sheet); }
            if (inBDH == 99148) { LoadCWBB8(sheet); }
            if (inBDH == 99149) { LoadCWBB9(sheet); }

        }
        /// <summary>
        /// 加载2010年财务报表1
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            // yjNsq is the period key used for both the header lookup and DisplayBBZT. startYjsj
            // is the span text, and only its tail is written into the header cell.
            string yjNsq = null;
            string startYjsj = string.Empty;
            // This is the same CW_YJNBZ mapping as in init_var, but this switch also picks the
            // span text for the sheet's period header. An unknown setting falls back to the month
            // values for both.
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The fill-in date is set on every first load of this sheet, not taken from stored
            // data.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) drops the first seven characters of the span text and throws if the
            // text is shorter than that.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            // Taxpayer number and name are written into cells [1,2] and [2,2] on every first load,
            // whether or not stored data exists. The sheet therefore always shows the current
            // company's identity.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looks up the stored header for registration number G3_djxh, report 99141 and the
            // current period. A null result means nothing has been saved for this period, and the
            // sheet keeps the values from its layout.
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99141,yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    // The handler is called explicitly, because assigning the value Checked
                    // already has does not raise CheckedChanged. It writes the stored flag into
                    // the file list for this sheet.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    // An SFGSJY value other than 1, including 0, clears the button. The handler
                    // then stores false for this sheet, so Check_Data skips the balance check
                    // until the user turns checking back on.
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched with a filter text built from the header key. For a
                // header whose BXH is 12, the filter is BXH=12.
                IList<TS_CW_JRQYKJ_ZCGL_Zcfzb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Zcfzb().GetModelList("BXH=" + MxxList.BXH);
                // Stored rows are matched to sheet rows by line number, not by position. The order
                // in which records come back therefore does not matter, and a line number found in
                // no row is dropped.
                for (int i = 5; i <= 38; i++)
                {
                    // The left block's line number is in column 1 and the right block's in column
                    // 5. One sheet row can fill both halves.
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i,1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // Every stored record is scanned for each sheet row. Rows 5 to 38 against,
                    // say, 68 records means 34 × 68 = 2312 comparisons. If two records share a
                    // line number, the later one in the list wins because it is written last.
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            // For a left-block match, NCS goes to column 2 and NMS to column 3. A
                            // right-block match below uses columns 6 and 7 in the same order.
                            sv.Cells[i, 2].Text = mxb[j].NCS.ToString();
                            sv.Cells[i, 3].Text = mxb[j].NMS.ToString();

                        }

                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 6].Text = mxb[j].NCS.ToString();
                            sv.Cells[i, 7].Text = mxb[j].NMS.ToString();

                        }
                    }
                }
            }
            else
            {
                // With no stored record for this period, formula checking starts switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // zcfzb is replaced by whatever init_str_model returns for the active sheet, so its
            // earlier length of 150 does not hold after a load.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);

            // DisplayBBZT receives the same period string used for the lookup above, so the status
            // shown matches the data loaded.
            FpSOperater.DisplayBBZT(fpSpread1, yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表2
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Same period keys as in LoadCWBB1. Only the report number and the cell coordinates
            // differ between these loaders.
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The span tail goes to cell [1,5] here. Each sheet layout keeps its period header in
            // its own cell, so the coordinates differ from sheet to sheet. Unlike LoadCWBB1, no
            // fill-in date is written on this sheet.
            fpSpread1.ActiveSheet.Cells[1, 5].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Report 99142 must match the number that SaveSheet2 uses for its header. Otherwise
            // data saved from this sheet would not be found here.
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99142, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each fixed-asset record carries a single amount, JE, so one value column is
                // filled for each block.
                IList<TS_CW_JRQYKJ_ZCGL_Gdzcqkb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Gdzcqkb().GetModelList("BXH=" + MxxList.BXH);
                // Rows 4 to 22 are matched by line number, using column 1 for the left block and
                // column 4 for the right.
                for (int i = 4; i <= 22; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = mxb[j].JE.ToString();
                        }

                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 5].Text = mxb[j].JE.ToString();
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

            FpSOperater.DisplayBBZT(fpSpread1, yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表3
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The header cells here sit one column further left than on the balance sheet: the
            // span tail at [1,4], and the taxpayer number and name in column 1.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99143, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Records for this sheet carry one value, SE, for each line.
                IList<TS_CW_JRQYKJ_ZCGL_Jbqkb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Jbqkb().GetModelList("BXH=" + MxxList.BXH);
                // Rows 4 to 15 are searched, with line numbers in columns 1 and 4 as on the
                // fixed-asset sheet. SE goes into the column to the right of the matching line
                // number.
                for (int i = 4; i <= 15; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = mxb[j].SE.ToString();
                        }

                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 5].Text = mxb[j].SE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表4
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Header cells follow the balance-sheet layout: the span tail at [1,6], and the
            // taxpayer number and name in column 2.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99144, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record carries two amounts, SNS and BNS, which the save reads from the two
                // value columns of its block.
                IList<TS_CW_JRQYKJ_ZCGL_Lrb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Lrb().GetModelList("BXH=" + MxxList.BXH);
                // Rows 4 to 23, with line numbers in columns 1 and 5. SNS fills the first value
                // column and BNS the second in each block.
                for (int i = 4; i <= 23; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = mxb[j].SNS.ToString();
                            sv.Cells[i, 3].Text = mxb[j].BNS.ToString();
                        }

                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 6].Text = mxb[j].SNS.ToString();
                            sv.Cells[i, 7].Text = mxb[j].BNS.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表5
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // The span tail goes to [1,4], and the taxpayer number and name to column 1.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99145, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Records are returned for the header's BXH. Unlike the line-number sheets, their
                // order in the list decides where each one lands.
                IList<TS_CW_JRQYKJ_ZCGL_Sjjshbxf> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Sjjshbxf().GetModelList("BXH=" + MxxList.BXH);
                // Unlike the line-number matching on the other sheets, the i-th record goes to
                // sheet row i+4. With 17 stored records the rows filled are 4 to 20.
                for (int i = 0; i <= mxb.Count - 1; i++)
                {
                    // No record's LC is compared with the sheet, so the row a value lands in
                    // depends only on the order of the returned list. The four amounts fill
                    // columns 2 to 5 of that row.
                    sv.Cells[i + 4, 2].Text = mxb[i].NCWJS.ToString();
                    sv.Cells[i + 4, 3].Text = mxb[i].BNYINGJS.ToString();
                    sv.Cells[i + 4, 4].Text = mxb[i].BNYIJS.ToString();
                    sv.Cells[i + 4, 5].Text = mxb[i].NMWJS.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表6
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
            // This wide sheet keeps the span tail at [2,14] and the taxpayer number and name in
            // column 4.
            fpSpread1.ActiveSheet.Cells[2, 14].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99146, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record carries 18 amounts, BN1 to BN9 and SN1 to SN9, read from one sheet
                // row by SaveSheet6.
                IList<TS_CW_JRQYKJ_ZCGL_Syzqy> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Syzqy().GetModelList("BXH=" + MxxList.BXH);
                // Records are placed by position from row 7. The k-th record fills row k+7 in
                // columns 2 to 19, whatever its LC value.
                for (int i = 0; i < mxb.Count; i++) 
                {
                    // Cells whose text contains "--" are not overwritten, so those markers stay as
                    // shown.
                    if (!sv.Cells[i + 7, 2].Text.Contains("--"))
                    {
                        // BN1 to BN9 fill columns 2 to 10 in order. Each value is written only
                        // when the cell does not already show a "--" marker.
                        sv.Cells[i + 7, 2].Text = mxb[i].BN1.ToString();
                    }
                    if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 3].Text = mxb[i].BN2.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = mxb[i].BN3.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 5].Text = mxb[i].BN4.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = mxb[i].BN5.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 7].Text = mxb[i].BN6.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 8].Text = mxb[i].BN7.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 9].Text = mxb[i].BN8.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 10].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 10].Text = mxb[i].BN9.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 11].Text.Contains("--"))
                    {
                        // SN1 to SN9 fill columns 11 to 19, with the same "--" guard as the BN
                        // columns.
                        sv.Cells[i + 7, 11].Text = mxb[i].SN1.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 12].Text = mxb[i].SN2.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 13].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 13].Text = mxb[i].SN3.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 14].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 14].Text = mxb[i].SN4.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 15].Text = mxb[i].SN5.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 16].Text = mxb[i].SN6.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 17].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 17].Text = mxb[i].SN7.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 18].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 18].Text = mxb[i].SN8.ToString(); 
                    }
                    if (!sv.Cells[i + 7, 19].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 19].Text = mxb[i].SN9.ToString(); 
                    }

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1,yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表7
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
             // Header cells follow the balance-sheet layout: the span tail at [1,6], and the
             // number and name in column 2.
             fpSpread1.ActiveSheet.Cells[1, 6].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
             fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
             fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99147, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The cash-flow records carry SNS and BNS like the income statement's, so the same
                // two-value placement is used.
                IList<TS_CW_JRQYKJ_ZCGL_Xjllb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Xjllb().GetModelList("BXH=" + MxxList.BXH);
                // Rows 4 to 24 use the same layout as the income statement: line numbers in
                // columns 1 and 5, values in 2-3 and 6-7.
                for (int i = 4; i <= 24; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = mxb[j].SNS.ToString();
                            sv.Cells[i, 3].Text = mxb[j].BNS.ToString();
                        }
                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 6].Text = mxb[j].SNS.ToString();
                            sv.Cells[i, 7].Text = mxb[j].BNS.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1,yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表8
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
           
            // The span tail goes to [1,4], and the taxpayer number and name to column 1.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99148, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Records for this sheet carry one amount, JE. Rows are matched by line number as
                // on the fixed-asset sheet.
                IList<TS_CW_JRQYKJ_ZCGL_Ywglmxb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Ywglmxb().GetModelList("BXH=" + MxxList.BXH);
                // Rows 4 to 39 are matched by line number, using columns 1 and 4, with the amount
                // beside each.
                for (int i = 4; i <= 39; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < mxb.Count; j++)
                    {
                        if (mxb[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = mxb[j].JE.ToString();
                        }
                        if (mxb[j].LC == lc1)
                        {
                            sv.Cells[i, 5].Text = mxb[j].JE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1,yjNsq);
        }
        /// <summary>
        /// 加载2010年财务报表9
        /// </summary>
        private void LoadCWBB9(SheetView sv)
        {
            //根据系统,预缴所属时间
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjNsq = null;
            string startYjsj = string.Empty;
            switch (iYjnbz)
            {
                case 1:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yjNsq = TS_SB_Date.SeasonString;
                    startYjsj = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yjNsq = TS_SB_Date.YearString;
                    startYjsj = TS_SB_Date.YearSpanString;
                    break;
                default:
                    yjNsq = TS_SB_Date.MonthString;
                    startYjsj = TS_SB_Date.MonthSpanString;
                    break;
            }
             // The span tail goes to [1,5], and the taxpayer number and name to column 1.
             fpSpread1.ActiveSheet.Cells[1, 5].Text = startYjsj.ToString().Substring(7);//预缴起始年月赋值
             fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
             fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99149, yjNsq);
            if (MxxList != null)
            {
                if (MxxList.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record carries seven amounts for one sheet row.
                IList<TS_CW_JRQYKJ_ZCGL_Zcjzzb> mxb = BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Zcjzzb().GetModelList("BXH=" + MxxList.BXH);
                // Placement is positional: the i-th record goes to row i+5, matching the order
                // SaveSheet9 reads rows 5 to 21.
                for (int i = 0; i <= mxb.Count - 1; i++)
                {
                    // Columns 2 to 8 receive NCYE, BNJT, HXHS, CXMC, JZHS, QTBH and NMYE in that
                    // order. These are the same columns SaveSheet9 reads them from.
                    sv.Cells[i + 5, 2].Text = mxb[i].NCYE.ToString();
                    sv.Cells[i + 5, 3].Text = mxb[i].BNJT.ToString();
                    sv.Cells[i + 5, 4].Text = mxb[i].HXHS.ToString();
                    sv.Cells[i + 5, 5].Text = mxb[i].CXMC.ToString();
                    sv.Cells[i + 5, 6].Text = mxb[i].JZHS.ToString();
                    sv.Cells[i + 5, 7].Text = mxb[i].QTBH.ToString();
                    sv.Cells[i + 5, 8].Text = mxb[i].NMYE.ToString();

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1,yjNsq);
        }

        /// <summary>
        /// 检验公用表
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private Boolean Check_Data(SheetView sv)
        {
            // The balance check runs only while formula checking is switched on for the sheet
            // being checked. With it off, any figures are saved.
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1) 
            {
                // Only the balance sheet has a check. Every other tag falls through to the final
                // return and passes, even with formula checking on.
                if (sv.Tag.ToString() == "99141")// 资产负债表公式差异校验
                {
                    // Row 38 holds the totals. Column 2 must equal column 6 and column 3 must
                    // equal column 7. For example, 500 against 500 passes, but 500 against 499 in
                    // either pair blocks the save.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[38, 6].Text)
                            || TS_DataConvert.GetDecimalFromCellText(sv.Cells[38, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[38, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n21行数据不等于54行数据");
                        return false;
                    }
                }
            }
          
            // Reached when checking is off, when the sheet is not the balance sheet, or when both
            // total pairs match.
            return true; 
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any text still in a cell editor, so the check and save see it.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns before any write, so nothing is stored for that sheet.
                if (!Check_Data(fpSpread1.ActiveSheet)) { return; }
                // The tag comparisons are done as text, so "99141" matches a boxed int 99141
                // through ToString. A tag outside 99141 to 99149 saves nothing, yet the success
                // message below still appears.
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99141")// 资产负债表
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                #region other
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99142")// 固定资产情况表
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99143")// 基本情况表
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99144")// 利润表
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99145")// 税金及社会保险费用缴纳情况表
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99146")// 所有者权益变动表
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }

                if (fpSpread1.ActiveSheet.Tag.ToString() == "99147")// 现金流量表
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99148")// 业务及管理费与营业外收支明细表
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }
                if (fpSpread1.ActiveSheet.Tag.ToString() == "99149")// 资产减值准备（呆账准备）明细表
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }
                #endregion

                MessageEx.ShowOkMsg("保存成功！");
                // The unsaved-edit flag is cleared only after the save completed without throwing.
                // On failure the sheet still counts as edited.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);//写是否编辑过状态

            }
            catch (Exception ex)
            {
                // The exception is logged and a general warning is shown. The edit flag stays set,
                // so tsbDeclare_Click keeps refusing until a save succeeds.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // The operation log is written whether the save succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-金融企业-保存数据");
        }
        /// <summary>
        /// 保存  资产负债表（金融企业）
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // Tag is cast to int here, while tsbSave_Click compares it as text, so the tag must be
            // a boxed int.
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            // The period key comes from the same mapping as in the loaders, so a save writes to
            // the header that the next load for this period reads.
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
           TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99141, pubTS_SB_UISZDM_sq);
            // The header record for this taxpayer, sheet and period is created on the first save.
            // It is then read back, because the BXH key used by the detail rows comes from the
            // stored record.
            if (MxxList == null)
            {
                // A new header gets the entry time LRSJ, empty QSSJ and JZSJ, the current formula
                // flag for this sheet, and the registration number DJXH. BXH is not set here,
                // which is why the record is read back after Add.
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99141,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                // The reread uses the same registration number, report and period as the first
                // lookup. It therefore finds the header just added, along with the BXH the store
                // gave it.
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99141, pubTS_SB_UISZDM_sq);
            }
            // If even the reread returns null, no detail rows are written, and the method goes on
            // to the log and the status refresh.
            if (MxxList != null)
            {
                // The formula-check flag is written again even when the header already existed.
                // This is what makes the stored SFGSJY follow the button's latest state.
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                // Both blocks collect into one list, which replaces the stored rows for this BXH
                // in a single DeleteAddTran call.
                List<TS_CW_JRQYKJ_ZCGL_Zcfzb> templst = new List<TS_CW_JRQYKJ_ZCGL_Zcfzb>();


                // Left block: item text from column 0, line number from column 1, NCS from column
                // 2 and NMS from column 3, over rows 5 to 38. These are the cells LoadCWBB1 writes
                // back to.
                for (int i = 5; i <= 38; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Zcfzb carqklr = new TS_CW_JRQYKJ_ZCGL_Zcfzb();
                    carqklr = new TS_CW_JRQYKJ_ZCGL_Zcfzb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    // Rows whose line number cell gives 0, such as headings and blank lines, are
                    // not stored.
                    if (carqklr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(carqklr);
                }
                // The right-hand block of the sheet (item in column 4, line in 5, values in 6 and
                // 7) is saved into the same list. Line numbers keep the two halves apart.
                for (int i = 5; i <= 38; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Zcfzb carqklr = new TS_CW_JRQYKJ_ZCGL_Zcfzb();
                    
                    carqklr = new TS_CW_JRQYKJ_ZCGL_Zcfzb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };

                    if (carqklr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(carqklr);
                
            }
                // All rows collected for this BXH are passed in one call. Rows whose line number
                // cell yields 0 are left out, so they are not part of the stored set.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Zcfzb().DeleteAddTran(MxxList.BXH, templst);

            }
            // Each sheet save logs its own entry. A save from tsbSave_Click therefore writes this
            // sheet entry first and the general entry after it.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-资产负债表-保存数据");
            // The status display is refreshed with the period key that was just written, so it
            // reflects the header this save created or updated.
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 固定资产情况表（金融企业）
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99142, pubTS_SB_UISZDM_sq);
            // The same create-then-reread pattern as SaveSheet1 produces the BXH for the
            // fixed-asset rows.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99142,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99142, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                // Left block: item in column 0, line number in column 1, amount in column 2, rows
                // 4 to 22.
                List<TS_CW_JRQYKJ_ZCGL_Gdzcqkb> templst = new List<TS_CW_JRQYKJ_ZCGL_Gdzcqkb>();
                for (int i = 4; i <= 22; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Gdzcqkb cargsr = new TS_CW_JRQYKJ_ZCGL_Gdzcqkb();
                    cargsr= new TS_CW_JRQYKJ_ZCGL_Gdzcqkb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),                     
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // The right block here uses columns 3, 4 and 5: item, line number and amount.
                for (int i = 4; i <= 22; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Gdzcqkb cargsr = new TS_CW_JRQYKJ_ZCGL_Gdzcqkb();
                    cargsr= new TS_CW_JRQYKJ_ZCGL_Gdzcqkb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),                     
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr); 
                }
                // The collected list is passed even when it is empty, for example when every line
                // number cell yields 0.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Gdzcqkb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-固定资产情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 基本情况表（金融企业）
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99143, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99143 and then rereads
            // it to get its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99143,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99143, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                // Left block: rows 4 to 15, with item in column 0, line number in column 1 and SE
                // from column 2.
                List<TS_CW_JRQYKJ_ZCGL_Jbqkb> templst = new List<TS_CW_JRQYKJ_ZCGL_Jbqkb>();
                for (int i = 4; i <= 15; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Jbqkb cargsr = new TS_CW_JRQYKJ_ZCGL_Jbqkb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Jbqkb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // The right block uses columns 3 to 5, as on the fixed-asset sheet.
                for (int i = 4; i <= 15; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Jbqkb cargsr = new TS_CW_JRQYKJ_ZCGL_Jbqkb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Jbqkb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        SE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // All kept rows from both blocks replace the stored basic-situation rows for this
                // BXH in one call.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Jbqkb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-基本情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 利润表（金融企业）
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99144, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99144, using the
            // formula flag the button holds at that moment.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99144,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99144, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                // Left block: rows 4 to 23, with SNS from column 2 and BNS from column 3. These
                // are the cells LoadCWBB4 fills for a left-block line number.
                List<TS_CW_JRQYKJ_ZCGL_Lrb> templst = new List<TS_CW_JRQYKJ_ZCGL_Lrb>();
                for (int i = 4; i <= 23; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Lrb cargsr = new TS_CW_JRQYKJ_ZCGL_Lrb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Lrb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // The right block uses columns 4 to 7, which mirrors the left block's columns 0 to
                // 3.
                for (int i = 4; i <= 23; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Lrb cargsr = new TS_CW_JRQYKJ_ZCGL_Lrb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Lrb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // Rows from both blocks replace the stored income-statement rows for this BXH
                // together.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Lrb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 税金及社会保险费用缴纳情况表（金融企业）
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99145, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99145 and rereads it
            // for its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99145,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99145, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                // Each kept row yields one record with four amounts, NCWJS, BNYINGJS, BNYIJS and
                // NMWJS, from columns 2 to 5.
                List<TS_CW_JRQYKJ_ZCGL_Sjjshbxf> templst = new List<TS_CW_JRQYKJ_ZCGL_Sjjshbxf>();
                // This sheet has a single block covering rows 4 to 20. LoadCWBB5 puts the records
                // back by position, so the stored order must follow this row order.
                for (int i = 4; i <= 20; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Sjjshbxf cargsr = new TS_CW_JRQYKJ_ZCGL_Sjjshbxf();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Sjjshbxf()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCWJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNYINGJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BNYIJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        NMWJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // The list goes to DeleteAddTran in row order. That order is what LoadCWBB5 later
                // relies on to place the records.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Sjjshbxf().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-税金及社会保险费用缴纳情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 所有者权益变动表（金融企业）
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99146, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99146 and rereads it
            // for its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99146,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99146, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                List<TS_CW_JRQYKJ_ZCGL_Syzqy> templst = new List<TS_CW_JRQYKJ_ZCGL_Syzqy>();
                // Rows 7 to 35 each carry 18 values: BN1 to BN9 from columns 2 to 10, and SN1 to
                // SN9 from columns 11 to 19.
                for (int i = 7; i <= 35; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Syzqy cargsr = new TS_CW_JRQYKJ_ZCGL_Syzqy();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Syzqy()
                    {
                        BXH = MxxList.BXH,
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
                        SN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                    };
                    // Rows without a line number are left out. The remaining rows are stored in
                    // sheet order, and LoadCWBB6 places them back from row 7 in that order.
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // All collected rows replace the stored equity-change rows for this BXH in one
                // call.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Syzqy().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-所有者权益变动表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 现金流量表（金融企业）
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99147, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99147 and rereads it
            // for its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99147,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99147, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                List<TS_CW_JRQYKJ_ZCGL_Xjllb> templst = new List<TS_CW_JRQYKJ_ZCGL_Xjllb>();
                // Left block: rows 4 to 24, with item in column 0, line number in column 1, and
                // SNS and BNS from columns 2 and 3.
                for (int i = 4; i <= 24; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Xjllb cargsr = new TS_CW_JRQYKJ_ZCGL_Xjllb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Xjllb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // Right block: item, line number, SNS and BNS from columns 4 to 7, the same mirror
                // layout as the income statement.
                for (int i = 4; i <= 24; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Xjllb cargsr = new TS_CW_JRQYKJ_ZCGL_Xjllb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Xjllb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // Rows from both blocks replace the stored cash-flow rows for this BXH together.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Xjllb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 业务及管理费与营业外收支明细表（金融企业）
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {

            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99148, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99148 and rereads it
            // for its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99148,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99148, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                List<TS_CW_JRQYKJ_ZCGL_Ywglmxb> templst = new List<TS_CW_JRQYKJ_ZCGL_Ywglmxb>();
                // Left block: rows 4 to 39, with item in column 0, line number in column 1 and JE
                // from column 2.
                for (int i = 4; i <= 39; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Ywglmxb cargsr = new TS_CW_JRQYKJ_ZCGL_Ywglmxb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Ywglmxb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // Right block: item in column 3, line number in column 4 and JE in column 5, over
                // the same rows.
                for (int i = 4; i <= 39; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Ywglmxb cargsr = new TS_CW_JRQYKJ_ZCGL_Ywglmxb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Ywglmxb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // Rows from both blocks replace the stored rows for this BXH in one call.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Ywglmxb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-业务及管理费与营业外收支明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }
        /// <summary>
        /// 保存 资产减值准备（呆账准备）明细表（金融企业）
        /// </summary>
        private void SaveSheet9(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //---获取年数据 始---
            int iYjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string pubTS_SB_UISZDM_sq = null;
            switch (iYjnbz)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            //---获取年数据 终---
            TS_BB_BSY MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99149, pubTS_SB_UISZDM_sq);
            // The first save for this period creates the header for report 99149 and rereads it
            // for its BXH.
            if (MxxList == null)
            {
                TS_BB_BSY mxx = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99149,
                    SSSQ = pubTS_SB_UISZDM_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(mxx);
                MxxList = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99149, pubTS_SB_UISZDM_sq);
            }
            if (MxxList != null)
            {
                MxxList.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(MxxList);

                List<TS_CW_JRQYKJ_ZCGL_Zcjzzb> templst = new List<TS_CW_JRQYKJ_ZCGL_Zcjzzb>();
                // Rows 5 to 21 each carry seven amounts in columns 2 to 8. LoadCWBB9 reads them
                // back by position from row 5.
                for (int i = 5; i <= 21; i++)
                {
                    TS_CW_JRQYKJ_ZCGL_Zcjzzb cargsr = new TS_CW_JRQYKJ_ZCGL_Zcjzzb();
                    cargsr = new TS_CW_JRQYKJ_ZCGL_Zcjzzb()
                    {
                        BXH = MxxList.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNJT = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        HXHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        CXMC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QTBH = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        NMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                    };
                    // Rows whose line number cell yields 0 are left out. Only the kept rows are
                    // stored, in sheet order from row 5.
                    if (cargsr.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(cargsr);
                }
                // The kept rows replace the stored rows for this BXH in one call.
                BLLFactory.BLLInstance.CreateTS_CW_JRQYKJ_ZCGL_Zcjzzb().DeleteAddTran(MxxList.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务决算报表的金融资产管理公司类-资产减值准备（呆账准备）明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, pubTS_SB_UISZDM_sq);
        }

        /// <summary>
        /// Handles dialog keys raised by the spread. Only Enter is changed; every other key keeps
        /// its normal handling.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into Tab, so the input moves to the next cell instead of closing
                // a dialog.
                SendKeys.SendWait("{Tab}");
            }
        }


        /// <summary>
        /// 点击完SpreadSheet的Tab触发
        /// </summary>
        private void LoadSQSJDB()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx temp in pubXMLFileLst) 
            {
                if ((int)sheet.Tag == 9901)
                {

                }
            }

        }

        #region 点击sheet的时候自动加载数据
        /// <summary>
        /// 点击完SpreadSheet的Tab触发
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Only changes that follow a tab click, or a caller that sets the flag first, load
            // data. Sheet switches made by code, such as rebuilding the spread, are ignored here.
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false) { return; }
            // The flag is cleared at once, so each click loads at most one sheet. Anyone who sets
            // ActiveSheet from code must set the flag again before each switch.
            bIsClickSheet = false;
            // Builds the layout of the newly active sheet before its data is loaded. It has to run
            // first, because Load_SB_Data throws unless the sheet's entry has IsLoadXML set.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The filling instructions for the active sheet's tag are loaded into txtTBSM, so the
            // instructions panel follows the sheet being shown.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            // 报表加载成功以后禁止对应的 报表年月份 控件
            string pubTS_SB_UISZDM_sq = string.Empty;
            // The period key for locking comes from the same mapping as the loaders, so the lock
            // state applies to the period whose data was just shown.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_sq = TS_SB_Date.MonthString;
                    break;
            }
            // Cells are locked by the declaration state for tax code 4 and the current period.
            FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), pubTS_SB_UISZDM_sq);


        }

        #endregion

        /// <summary>
        /// 单击Tab触发
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // A tab click only sets the flag. The loading itself happens in the ActiveSheetChanged
            // handler that fires next.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 判断是否修改过
        /// </summary>
        public bool IsEditing()
        {
            // Reports whether FpSOperater finds unsaved edits in the file list for this spread.
            // tsbDeclare_Click runs the same check before it allows a declaration.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// fpSpread1单元格编辑发送变化触发
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as changed. tsbDeclare_Click refuses to declare
            // while such a flag remains.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }

            SheetView sv = fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// 重填数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {

            // The period key is chosen by the usual mapping and passed to IfCanEditMsg, so
            // clearing is refused when the declaration state for this sheet and period does not
            // allow changes.
            string TS_SB_UISZDM_temp = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    TS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
                case 2:
                    TS_SB_UISZDM_temp = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    TS_SB_UISZDM_temp = TS_SB_Date.YearString;
                    break;
                default:
                    TS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
            }
            // 检查申报状态，是否可以修改数据
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, TS_SB_UISZDM_temp))
            {
                return;
            }

            // Only OK confirms. Any other result leaves the sheet untouched.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Commits any open editor first, so a value still being typed is cleared along
                // with the rest.
                fpSpread1.StopCellEditing();
                // Only the active sheet is cleared, and nothing is written to storage until the
                // user saves.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报重置
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            string TS_SB_UISZDM_temp = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    TS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
                case 2:
                    TS_SB_UISZDM_temp = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    TS_SB_UISZDM_temp = TS_SB_Date.YearString;
                    break;
                default:
                    TS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration is looked up by registration number, tax code 4 and the current
            // period, the same key that DeclareLocked uses.
            DeclarationInfo sbxx = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, pubTS_SB_SZDM.ToString(), TS_SB_UISZDM_temp);
            // With no declaration record, a warning is shown and nothing else changes.
            if (sbxx == null) { MessageEx.ShowWarnMsg("无申报记录，请核实！"); }
            else
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // The declaration record is deleted first, so the status shown next and the
                    // unlocked cells reflect that it is gone.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, TS_SB_UISZDM_temp);
                    // Only the active sheet's cells are unlocked and recoloured. Other sheets
                    // change on their next DeclareLocked call.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        // Every cell of the active sheet is made focusable and its text black,
                        // whatever its state was before.
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    // The message is shown only after the record is deleted and the active sheet
                    // is unlocked.
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
        }

        /// <summary>
        /// 保存全部数据
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the current editor before Save_SB_All starts switching sheets, so the last
            // typed value is part of the save.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void Save_SB_All()
        {
            // f is declared outside the try so the catch can close whichever progress form is
            // current when an error occurs.
            frmProgress f = new frmProgress();
            try
            {
                f = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress value is a whole percent of sheets done. For example, 9 sheets
                    // at i = 4 gives 400 / 9 = 44.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // The entry is found by BDH, and whether its data was already loaded is
                    // remembered. A failed load can then reset IsLoadData, and a later attempt
                    // reads the sheet again.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;

                    try
                    {
                        // The flag is set for every sheet in turn, so each switch below goes
                        // through the full load. Sheets that were never opened then have their
                        // stored data in the cells before they are checked and saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // A failure to load one sheet is logged and ends the save, so no sheet
                        // is written.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Only sheets that were not loaded before this pass are reset. Sheets
                        // loaded earlier keep their flag and their on-screen edits.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing passes the error to the outer catch, which closes the
                        // progress form, logs it and reports the failure.
                        throw;
                    }
                }
                // The checking phase below runs with no progress form open.
                f.Close();

                //保存之前先检查
                TS_XMLFileInfoEx temp;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Sheets are matched to file entries by BDH, not by index, because the sheet
                    // order can differ from the list after a selection.
                    temp = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Only sheets whose data was actually loaded are checked. A sheet that failed
                    // to load above is not validated here.
                    if (temp.IsLoadData == false) { continue; }
                    // The first sheet that fails the check is made active and the whole save is
                    // abandoned. No sheet is written, including those that passed.
                    if (Check_Data(fpSpread1.Sheets[i]) == false)
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
              
                // A new progress form is shown for the writing phase, starting again at 0.
                f = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // This caption uses the sheet's own name rather than the file list entry's
                    // short name.
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Each sheet is saved by its tag. Save_SB_All does not run the StopCellEditing
                    // call that tsbSave_Click makes.
                    if ((int)fpSpread1.Sheets[i].Tag == 99141) { SaveSheet1(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99142) { SaveSheet2(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99143) { SaveSheet3(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99144) { SaveSheet4(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99145) { SaveSheet5(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99146) { SaveSheet6(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99147) { SaveSheet7(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99148) { SaveSheet8(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99149) { SaveSheet9(fpSpread1.Sheets[i]); }

                    // The edit flag is cleared for each sheet right after it is written. If a
                    // later sheet throws, the earlier sheets stay marked as saved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);//写状态
                }

                // The progress form is closed, and the form is activated again so that the success
                // message appears over it.
                f.Close();
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                // Any exception from the writing phase ends the loop. Sheets saved before it stay
                // saved, and the later ones are not written.
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            // This entry is written after a success or after a caught error. A failed check
            // returns earlier and does not reach it.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业财务决算报表的金融资产管理公司类-金融企业-全部保存数据");
        }
        
        /// <summary>
        /// 初始化SpreadSheet中受申报期控制的格子
        /// </summary>
        public void UpdateSBState()
        {
            // Reapplies declaration locking to the spread for the current period. tsbDeclare_Click
            // repeats the same switch after its dialog closes.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #region 

        /// <summary>
        /// 申报事件
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // A declaration is not started while any sheet has unsaved edits, so the stored data
            // matches what is on screen.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1) == true)
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The dialog is modal, so LstReport and LstResult are final by the time ShowDialog
            // returns.
            frmTS_SB_Declare f = new frmTS_SB_Declare();
            f.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_YQYM;
            f.ShowDialog();
            //填报信息
            List<TS_SB_SBReport> t = f.LstReport.Where(r => !r.IsSaved && r.IsMust).ToList();
            if (t.Count > 0)
            {
                // The grid shows the missing reports, and their tab is selected.
                dgvBXX.DataSource = t;
                tcInfo.SelectedTab = tpBXX;
            }
            // The audit results tab is chosen last, so it is the one shown when both lists have
            // entries.
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The instructions panel opens whenever either list has entries, and the button is
            // checked to match.
            if (t.Count > 0 || f.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Cells are locked again after the dialog closes, because the declaration state may
            // have changed.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, pubTS_SB_SZDM.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #endregion

        #region 打印导出相关
        /// <summary>
        /// 打印工具条按钮Click事件
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择表报
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> visibleListAdd = new List<TS_XMLFileInfoEx>();
            // 税款所属期起止时间
            string pubTS_SB_UISZDM_temp = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    pubTS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
                case 2:
                    pubTS_SB_UISZDM_temp = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    pubTS_SB_UISZDM_temp = TS_SB_Date.YearString;
                    break;
                default:
                    pubTS_SB_UISZDM_temp = TS_SB_Date.MonthString;
                    break;
            }

            // 选择表报
            frmTS_BB_SelEx f = new frmTS_BB_SelEx(pubTS_SB_UISZDM_temp);
            // The list is rebuilt from storage first, so the dialog starts from the saved
            // selection and not from unsaved choices made in this form.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is assigned first, so oldPubFileLst still points at the previous
            // entries and can be restored on cancel.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog edits the freshly loaded list, which is visible only through the dialog
            // until OK is pressed.
            f.pubXMLFileInfoLst = pubXMLFileLst;
            // The report-list constant is passed to the dialog cast to the enum.
            f.pubTS_SB_UISZDM = (EnumTS_SB_UISZDM)frmTS_CW_JRQYKJ_ZCGL.pubTS_SB_UISZDM_temp;
            if (f.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> newlst = f.pubXMLFileInfoLst;
                for (int i = 0; i < newlst.Count; i++)
                {
                    if (!newlst[i].IsVisible) { continue; }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == newlst[i].TS_BB_BXX.BJC
                            && pubXMLFileLst[i].IsVisible == false)
                        {
                            visibleListAdd.Add(newlst[i]);
                            break;
                        }
                    }
                }

                // The dialog's list becomes the form's list, and the spread is rebuilt from it.
                // Data already loaded into sheets is not saved by this step.
                pubXMLFileLst = newlst;
                // The spread is rebuilt from the chosen list. Sheets are matched to entries by BDH
                // afterwards, so the sheet and list orders may differ.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,false);

            }
            else
            {
                // On cancel, the previous list is restored, so the spread and the list stay paired
                // as they were before the dialog.
                pubXMLFileLst = oldPubFileLst;
            }

        }
        #endregion

        #region 公式计算相关

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits any open editor before the formula state changes.
            fpSpread1.StopCellEditing();
            // The button is toggled in code, which raises CheckedChanged and stores the new flag
            // for the active sheet.
            tsbFormula.Checked = !tsbFormula.Checked;// 能够对当前表进行修改.
            // Marks the sheet as edited, so the changed flag must be saved before a declaration is
            // allowed.
            fpSpread1_EditChange(null, null);// 公式检验状态变化以后写入数据
        }

        /// <summary>
        /// Runs both as the button's CheckedChanged handler and as a direct call from the loaders,
        /// which pass null for sender and e. It stores the flag for the active sheet and then
        /// applies it through EnableFormula.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // button状态变更写配置文件
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // 根据button状态设置表报状态
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text shows at a glance that checking is on.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 填报说明
        /// <summary>
        /// 显示隐藏填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggled in code on each click, so every click flips the panel.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The panel is collapsed exactly when the button is unchecked, which keeps the two in
            // step.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region Excel下载与导入

        /// <summary>
        /// Forces every sheet through a load, then exports the whole spread to Excel under the
        /// form's title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress f = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                f.Show();
                // The progress value is a whole percent of sheets done. For 9 sheets at i = 3 it
                // is 300 / 9 = 33.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // As in Save_SB_All, every sheet is forced through a load before export,
                        // so sheets never opened are not exported empty.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                // The progress form closes after all sheets have had their load attempt, whether
                // or not each one succeeded.
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // The export runs only if the load loop did not throw. A failure in a single sheet is
            // caught inside the loop and does not stop the export.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 模板下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            // Errors are shown to the user with their message and are not logged.
            try { ExcelDownload(); }
            catch (Exception ex)
            {
                // The message adds the exception text on a new line. The method returns, and
                // nothing else in the form changes.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 模板下载
        /// </summary>
        private void ExcelDownload()
        {
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Errors from opening or reading the file are shown as a warning with their message.
            // They are not logged.
            try { ExcelImport(); }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！" + "\r\n" + ex.Message);
                return;
            }
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        private void ExcelImport()
        {
            #region 打开Excel

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only the older .xls format is offered, which matches the HSSF workbook used below.
            openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only. HSSFWorkbook reads the binary .xls format and
                // throws on other formats, which the click handler reports as a warning.
                FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                // Only the first worksheet of the file is read.
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Opens the result form modally. The Load handler hides this button in every module type,
        /// so it is reached only if the button is shown again elsewhere.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result f = new frmTS_SB_Result();
            f.ShowDialog();
        }





    }
}
