/*
 * Shows three financial statement sheets in one spreadsheet control and moves their figures
 * between the grid and the database. The active reporting period comes from CW_YJNBZ each time it
 * is needed: 1 picks the month strings, 2 the season strings, 3 the year strings, and any other
 * value falls back to the month strings. pubXMLFileLst holds one entry per report, with its load,
 * formula and editing flags; most handlers read or update it through FpSOperater. Data for a sheet
 * is loaded the first time that sheet becomes active, and bIsClickSheet must be true for a change
 * of sheet to trigger that load. Saving writes a header row first, then the cell rows under that
 * header's BXH. Declaring and resetting a declaration lock or unlock the cells for the period.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;


using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;

using Pelbevio.eTax.TaxService.ClassLib;

using FarPoint.Win.Spread;
using System.IO;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_SYDWKJZD_WW : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Start and end strings of the current period, set by init_var from CW_YJNBZ; the month
        /// strings are used when the setting is not 1, 2 or 3.
        /// </summary>
        String sq_start = "";
        String sq_stop = "";

        /// <summary>
        /// srzc is sized to 100 in the constructor; zcfzb is sized to 150 in init_var and is later
        /// replaced by the text read from the sheet tagged 99111 when that sheet's data loads.
        /// </summary>
        decimal[] srzc;
        string[] zcfzb;

        /// <summary>
        /// One entry per report definition, in OrderNo order, with flags for visibility, XML
        /// loaded, data loaded, formula check and unsaved edits. FpSOperater reads and writes these
        /// flags, and the sheets are looked up in it by the BDH stored in each sheet's Tag.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// The designer controls must exist before init_var runs; the report list itself is built
        /// later, in the Shown handler.
        /// </summary>
        public frmTS_CW_SYDWKJZD_WW()
        {
            InitializeComponent();

            srzc = new decimal[100];

            init_var();
        }

        /// <summary>
        /// Defaults to TaxService; when the caller sets Enterprise before the form loads, the Load
        /// handler hides the declare and feedback buttons.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.TaxService;
        public EnumModuleType ModuleType
        {
            get
            { return pubModuleType; }
            set
            { pubModuleType = value; }
        }

        /// <summary>
        /// Fills sq_start and sq_stop from the period setting and allocates zcfzb; it is also
        /// public, so calling it again re-reads CW_YJNBZ.
        /// </summary>
        public void init_var()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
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
                    // Any value other than 1, 2 or 3 falls through to the monthly period.
                    sq_start = TS_SB_Date.MonthStartString;  //如果出错，则按照日期记录
                    sq_stop = TS_SB_Date.MonthEndString; //如果出错，则按照日期记录
                    break;
            }

            zcfzb = new string[150];
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst in place. Mandatory reports start out visible, and the selections
        /// saved for this taxpayer and period make further reports visible, matched by BDH.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is cleared rather than replaced, so anyone holding the same list instance
            // sees it rebuilt.
            pubXMLFileLst.Clear();

            IList<TS_BB_BXX> tempBXXLst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.CaiWuBaoBiao_WW);
            // The order of this list decides the order of the sheets, so index i in pubXMLFileLst
            // is expected to line up with fpSpread1.Sheets[i] in the loops that read BJC by index.
            tempBXXLst = tempBXXLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < tempBXXLst.Count; i++)
            {
                // Each report's XML path is resolved under the program folder's TaxService\BBBY
                // directory; no XML or data is loaded yet, so both load flags start false.
                TS_XMLFileInfoEx xmlFile = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tempBXXLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", tempBXXLst[i].XmlPath),
                    IsMust = tempBXXLst[i].IsMust == 1,
                    IsVisible = tempBXXLst[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false,
                };

                pubXMLFileLst.Add(xmlFile);
            }

            // The saved selections are stored under the period key that matches the reporting
            // frequency, so the same month, season or year switch is used here.
            string blf_month = string.Empty;
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }
            //载入保存在数据库中的选择数据
            IList<TS_BB_BXXSel> tempBXXSelLst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.CaiWuBaoBiao_WW, blf_month);
            for (int i = 0; i < tempBXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Only the first entry with a matching BDH is made visible; the inner loop
                    // stops at that match, and a saved selection with no matching definition
                    // changes nothing.
                    if (tempBXXSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    { pubXMLFileLst[j].IsVisible = true; break; }
                }
            }
        }
        /// <summary>
        /// Adjusts the toolbar and layout only; no report data is loaded until the Shown event.
        /// </summary>
        private void frmTS_CW_SYDWKJZD_WW_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.Enterprise:
                    {
                        // 隐藏“申报”和“反馈”按钮
                        this.tsbDeclare.Visible = false;
                        this.tsbFeedback.Visible = false;
                        break;
                    }
            }

            // DoEvents lets pending layout messages run so the split container has its real height
            // before the splitter distance is computed from it.
            Application.DoEvents();
            this.scTBSM.Panel2Collapsed = true;
            // Integer division runs first; for a height of 509 this gives 509 / 3 = 169, times 2 =
            // 338, so the top pane gets about two thirds.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Only the designer columns, bound through DataPropertyName, appear when the declare
            // results are bound later.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // The feedback button is hidden here whatever the module type, after the switch has
            // already handled Enterprise.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is visible. It builds the report list, creates the sheets from it,
        /// then forces the first active-sheet load.
        /// </summary>
        private void frmTS_CW_SYDWKJZD_WW_Shown(object sender, EventArgs e)
        {
            // 载入报表和数据
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, true);
            // fpSpread1_ActiveSheetChanged ignores calls while bIsClickSheet is false, so the flag
            // is raised before the direct call to load the first sheet's data.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // The tip is shown only when QYDM equals 22.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Loads stored figures into the sheet whose Tag equals inBDH, at most once per report
        /// entry. It throws if that report's XML is not yet loaded; otherwise it reapplies the
        /// report's formula setting each time and dispatches to the loader for that BDH.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this BDH, sv stays a new, detached SheetView; if several do, the
            // last one wins because the loop does not stop.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(this.fpSpread1.Sheets[i].Tag) == inBDH)
                { sv = fpSpread1.Sheets[i]; }
            }

            // The sheet must already be built from its XML; the exception stops any data from
            // going into a sheet that has no layout.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    { throw new Exception("没有有加载XML"); }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //载入报表公式信息：是否启用公式控制
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, fpSpread1, inBDH);
                    // IsLoadData is set before the loader runs, so later activations of the same
                    // sheet return here and keep whatever the user has typed instead of reloading
                    // from the database.
                    if (pubXMLFileLst[i].IsLoadData)
                    { return; }
                    else
                    { pubXMLFileLst[i].IsLoadData = true; break; }
                }
            }

            //按照BDH载入数据
            switch (inBDH)
            {
                // Only these three BDH values have loaders; any other tag passes this switch
                // without loading anything.
                case 99111: LoadCWBB1(sv); break;
                case 99112: LoadCWBB2(sv); break;
                case 99113: LoadCWBB3(sv); break;
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB1(SheetView sv)
        {
            //表头信息
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            // Fills the sheet tagged 99111. The header cells get the date, period span, taxpayer
            // number and name; stored rows are then matched to the sheet by line number (LC) on
            // both halves of each row.
            String blf_month = null;

            string blf_SSSQ = string.Empty;
            switch (inCW_YJNBZ)
            {
                case 1:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    blf_month = TS_SB_Date.SeasonString;
                    blf_SSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    blf_month = TS_SB_Date.YearString;
                    blf_SSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The header cells are written to the active sheet while the figures go into sv; the
            // two are the same sheet when this runs from the active-sheet change.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Only the part of the period span string after its first seven characters is shown in
            // the header cell.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = blf_SSSQ.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();

            //数据载入
            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99111, blf_month);
            // No stored header for this taxpayer, report and period means nothing has been saved
            // yet, so the figures are left as the sheet defines them and formula checking is
            // switched on.
            if (tempBB_BSY != null)
            {
                //载入报表公式信息：是否启用公式控制
                if (tempBB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is also called directly because CheckedChanged only fires when
                    // the value actually changes. The direct call makes sure the formula state is
                    // written to the list and applied even when Checked already had this value.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                // The detail rows are fetched with the BXH of the header record, which ties them
                // to this report and period.
                IList<TS_CW_SYDWKJZD_WW_Zcfzb> tempZcfzbList = BLLInstance.CreateTS_CW_SYDWKJZD_WW_Zcfzb().GetModelList("BXH=" + tempBB_BSY.BXH);

                // Rows 5 through 41 hold the data lines. Column 1 holds the left half's line
                // number and column 5 the right half's, so each sheet row can take two stored
                // records.
                for (int i = 5; i <= 41; i++)
                {
                    // For example, if row 10 shows 6 in column 1 and 40 in column 5, the record
                    // with LC 6 fills columns 2 and 3 and the record with LC 40 fills columns 6
                    // and 7.
                    int inum = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int inum1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int k = 0; k < tempZcfzbList.Count; k++)
                    {
                        // A stored record whose LC matches no line number on the sheet is never
                        // shown; if two records share an LC, the later one in the list overwrites
                        // the cells.
                        if (tempZcfzbList[k].LC == inum)
                        {
                            sv.Cells[i, 2].Text = tempZcfzbList[k].NCS.ToString();
                            sv.Cells[i, 3].Text = tempZcfzbList[k].QMS.ToString();
                        }

                        if (tempZcfzbList[k].LC == inum1)
                        {
                            sv.Cells[i, 6].Text = tempZcfzbList[k].NCS.ToString();
                            sv.Cells[i, 7].Text = tempZcfzbList[k].QMS.ToString();
                        }
                    }
                }

            }
            else
            { 
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }

            //载入“资产负债表”的文字
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);

            // By now the sheet's text has been read into zcfzb. The status shown for the report is
            // then refreshed for the same period key used for the lookup.
            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        /// <summary>
        /// 收入支出表（月报）
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB2(SheetView sv)
        {
            //表头信息
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            // Fills the sheet tagged 99112 in the same way as LoadCWBB1, but with one line number
            // per row (column 1) and two value columns, BYS into column 2 and BNLJ into column 3.
            String blf_month = null;
            string blf_SSSQ = string.Empty;
            switch (inCW_YJNBZ)
            {
                case 1:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    blf_month = TS_SB_Date.SeasonString;
                    blf_SSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    blf_month = TS_SB_Date.YearString;
                    blf_SSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }

            // On this sheet the period span goes into row 3, column 2, not into the date cell used
            // by the 99111 sheet.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = blf_SSSQ.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();

            //数据载入
            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99112, blf_month);
            if (tempBB_BSY != null)
            {
                //载入报表公式信息：是否启用公式控制
                if (tempBB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_WW_Srzcb_yb> tempSrzcbYbList = BLLInstance.CreateTS_CW_SYDWKJZD_WW_Srzcb_yb().GetModelList("BXH=" + tempBB_BSY.BXH);
                // An empty detail list leaves the cells untouched, even though a header record
                // exists.
                if (tempSrzcbYbList.Count > 0)
                {
                    // Data lines occupy rows 5 through 29; a row whose line number matches no
                    // stored LC keeps its current text.
                    for (int i = 5; i <= 29; i++)
                    {
                        int inum = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int k = 0; k < tempSrzcbYbList.Count; k++)
                        {
                            if (tempSrzcbYbList[k].LC == inum)
                            {
                                sv.Cells[i, 2].Text = tempSrzcbYbList[k].BYS.ToString();
                                sv.Cells[i, 3].Text = tempSrzcbYbList[k].BNLJ.ToString();
                            }
                        }
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        /// <summary>
        /// 财政补助收入支出表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB3(SheetView sv)
        {
            //表头信息
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            // Fills the sheet tagged 99113. Rows 5 through 51 are matched by the line number in
            // column 1; the line-number range decides whether one or two value columns are filled.
            String blf_month = null;
            string blf_SSSQ = string.Empty;
            switch (inCW_YJNBZ)
            {
                case 1:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    blf_month = TS_SB_Date.SeasonString;
                    blf_SSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    blf_month = TS_SB_Date.YearString;
                    blf_SSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    blf_month = TS_SB_Date.MonthString;
                    blf_SSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = blf_SSSQ.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();

            //数据载入
            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99113, blf_month);
            if (tempBB_BSY != null)
            {
                //载入报表公式信息：是否启用公式控制
                if (tempBB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                IList<TS_CW_SYDWKJZD_WW_Czbzsrzcb> tempCzbzsrzcbList = BLLInstance.CreateTS_CW_SYDWKJZD_WW_Czbzsrzcb().GetModelList("BXH=" + tempBB_BSY.BXH);
                if (tempCzbzsrzcbList.Count > 0)
                {
                    for (int i = 5; i <= 51; i++)
                    {
                        int inum = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        if (inum <= 14 || inum >= 41)
                        {
                            for (int k = 0; k < tempCzbzsrzcbList.Count; k++)
                            {
                                if (tempCzbzsrzcbList[k].LC == inum)
                                {
                                    sv.Cells[i, 2].Text = tempCzbzsrzcbList[k].BNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int k = 0; k < tempCzbzsrzcbList.Count; k++)
                            {
                                if (tempCzbzsrzcbList[k].LC == inum)
                                {
                                    sv.Cells[i, 2].Text = tempCzbzsrzcbList[k].BNS.ToString();
                                    sv.Cells[i, 3].Text = tempCzbzsrzcbList[k].SNS.ToString();
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Shows the report status for the period after loading, including when no header
            // existed.
            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        /// <summary>
        /// Returns false after showing a warning when formula checking is on and the sheet tagged
        /// 99111 has unequal totals. Every other sheet, and any sheet with checking off, passes.
        /// </summary>
        private Boolean Check_Data(SheetView sv)
        { 
            if (tsbFormula.Checked)
            {
                if ((int)(sv.Tag) == 99111)
                {
                    // Row 41 is compared across the halves: column 2 with column 6, and column 3
                    // with column 7. For example, 1000 against 999 in either pair fails the check.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text)
                        != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text)
                     || TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text)
                        != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n67行数据不等于135行数据");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves only the active sheet, after the cell being edited is committed and the formula
        /// check passes, then clears that sheet's editing flag. Any exception is logged and
        /// reported instead of being thrown.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Without committing the edit first, the value still in the cell editor would not be
            // in the cell text that is checked and saved.
            this.fpSpread1.StopCellEditing();
            try
            {
                //判断是否满足公式关系
                if (!Check_Data(this.fpSpread1.ActiveSheet)) { return; }

                // The sheet's Tag selects the save routine; a tag other than these three saves
                // nothing but still reports success.
                if ((int)(this.fpSpread1.ActiveSheet.Tag) == 99111)
                { SaveSheet1(this.fpSpread1.ActiveSheet); }
                if ((int)(this.fpSpread1.ActiveSheet.Tag) == 99112)
                { SaveSheet2(this.fpSpread1.ActiveSheet); }
                if ((int)(this.fpSpread1.ActiveSheet.Tag) == 99113)
                { SaveSheet3(this.fpSpread1.ActiveSheet); }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that did not throw, so
                // tsbDeclare_Click and IsEditing stop seeing this sheet as unsaved.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether the save succeeded, failed, or stopped at
            // the formula check.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("财务报表-事业单位会计制度-文物事业单位-保存数据");
        }

        /// <summary>
        /// Writes the sheet tagged 99111 to the database. It finds or creates the header record for
        /// this taxpayer and period, stores the current formula setting on it, then collects both
        /// halves of rows 5 to 41 as detail rows under the header's BXH.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int inBDH = (int)(sheet.Tag);
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            String blf_month = null;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }

            // The header is keyed by G3_djxh, report 99111 and the period key, matching what
            // LoadCWBB1 reads.
            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99111, blf_month);
            if (tempBB_BSY == null)
            {
                TS_BB_BSY tempNew = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99111,
                    SSSQ = blf_month,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempNew);
                // The new header is read back after Add so that tempBB_BSY carries the BXH
                // assigned on insert, which every detail row needs.
                tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99111, blf_month);
            }

            if (tempBB_BSY != null)
            {
                //是否启用公式校验，计算公式修改了
                tempBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                // The header is updated even when it was just created, so SFGSJY always reflects
                // the formula setting held in pubXMLFileLst at save time.
                BLLInstance.CreateTS_BB_BSY().Update(tempBB_BSY); 

                List<TS_CW_SYDWKJZD_WW_Zcfzb> tempZcfzbList = new List<TS_CW_SYDWKJZD_WW_Zcfzb>();
                // The first pass takes the left half, columns 0 to 3: item text, line number, NCS
                // and QMS.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_WW_Zcfzb zcfzbNew = new TS_CW_SYDWKJZD_WW_Zcfzb();
                    zcfzbNew = new TS_CW_SYDWKJZD_WW_Zcfzb()
                    {
                        BXH = tempBB_BSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // A row whose line-number cell yields 0 is not stored, which drops rows that
                    // carry no line number.
                    if (zcfzbNew.LC == 0) { continue; }
                    this.fpSpread1.StopCellEditing();
                    tempZcfzbList.Add(zcfzbNew);
                }
                // The second pass takes the right half, columns 4 to 7, from the same rows.
                // Together the two passes can add up to 74 records, which LoadCWBB1 maps back by
                // LC.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_WW_Zcfzb zcfzbNew = new TS_CW_SYDWKJZD_WW_Zcfzb();
                    zcfzbNew = new TS_CW_SYDWKJZD_WW_Zcfzb()
                    {
                        BXH = tempBB_BSY.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (zcfzbNew.LC == 0) { continue; }
                    this.fpSpread1.StopCellEditing();
                    tempZcfzbList.Add(zcfzbNew);
                }
                // All collected rows are handed to DeleteAddTran with the header's BXH in a single
                // call.
                BLLInstance.CreateTS_CW_SYDWKJZD_WW_Zcfzb().DeleteAddTran(tempBB_BSY.BXH, tempZcfzbList);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("财务报表-文物事业单位会计制度-资产负债表-保存数据");
            // Refreshes the displayed report status after the write, for the same period key.
            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        /// <summary>
        /// Saves the sheet tagged 99112 the same way as SaveSheet1, with one line number per row
        /// and the BYS and BNLJ columns from rows 5 to 29.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int inBDH = (int)(sheet.Tag);
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            String blf_month = null;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99112, blf_month);
            if (tempBB_BSY == null)
            {
                TS_BB_BSY tempNew = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99112,
                    SSSQ = blf_month,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempNew);
                tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99112, blf_month);
            }

            if (tempBB_BSY != null)
            {
                //是否启用公式校验，计算公式修改了
                tempBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tempBB_BSY);

                // Rows 5 through 29 are read from columns 0 to 3, the same cells LoadCWBB2 fills.
                List<TS_CW_SYDWKJZD_WW_Srzcb_yb> tempSrzcbYbList = new List<TS_CW_SYDWKJZD_WW_Srzcb_yb>();
                for (int i = 5; i <= 29; i++)
                {
                    TS_CW_SYDWKJZD_WW_Srzcb_yb srzcYbNew = new TS_CW_SYDWKJZD_WW_Srzcb_yb();
                    srzcYbNew = new TS_CW_SYDWKJZD_WW_Srzcb_yb()
                    {
                        BXH = tempBB_BSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (srzcYbNew.LC == 0) { continue; }
                    this.fpSpread1.StopCellEditing();
                    tempSrzcbYbList.Add(srzcYbNew);
                }
                // The detail rows go to DeleteAddTran under the header's BXH, as for the 99111
                // sheet.
                BLLInstance.CreateTS_CW_SYDWKJZD_WW_Srzcb_yb().DeleteAddTran(tempBB_BSY.BXH, tempSrzcbYbList);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("财务报表-文物事业单位会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        private void SaveSheet3(SheetView sheet)
        {
            int inBDH = (int)(sheet.Tag);
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            String blf_month = null;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99113, blf_month);
            if (tempBB_BSY == null)
            {
                TS_BB_BSY tempNew = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99113,
                    SSSQ = blf_month,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempNew);
                tempBB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 99113, blf_month);
            }

            if (tempBB_BSY != null)
            {
                //是否启用公式校验，计算公式修改了
                tempBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tempBB_BSY); 

                List<TS_CW_SYDWKJZD_WW_Czbzsrzcb> tempCzbzsrzcbList = new List<TS_CW_SYDWKJZD_WW_Czbzsrzcb>();
                // Each row is read into a record; the line-number check below decides whether it
                // is kept.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_SYDWKJZD_WW_Czbzsrzcb czbzsrzcbNew = new TS_CW_SYDWKJZD_WW_Czbzsrzcb();
                    czbzsrzcbNew = new TS_CW_SYDWKJZD_WW_Czbzsrzcb()
                    {
                        BXH = tempBB_BSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };

                    if (czbzsrzcbNew.LC == 0) { continue; }
                    this.fpSpread1.StopCellEditing();
                    tempCzbzsrzcbList.Add(czbzsrzcbNew);
                }
                // As in the other save routines, the rows reach DeleteAddTran together with the
                // header's BXH.
                BLLInstance.CreateTS_CW_SYDWKJZD_WW_Czbzsrzcb().DeleteAddTran(tempBB_BSY.BXH, tempCzbzsrzcbList);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("财务报表-文物事业单位会计制度-财政补助收入支出表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, blf_month);
        }

        /// <summary>
        /// Turns Enter in the grid into Tab, so the cursor moves to the next cell instead of down.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A sheet-tab click, or code that is about to
        /// switch sheets on purpose, raises it, and each handled change lowers it again.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// Loads the newly active sheet when the change was requested: it updates the toolbar for
        /// that sheet, loads its data once, shows its filling instructions, and reapplies the
        /// declaration lock for the period.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The null check comes first because the control can report a change while no sheet is
            // active.
            if (fpSpread1.ActiveSheet == null) { return; }

            if (!bIsClickSheet) { return; }
            // The flag is lowered before the work below, so a sheet change raised during loading
            // does not run this handler again.
            bIsClickSheet = false;

            //更改当前可以用的菜单选项
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //载入数据
            Load_SB_Data((int)(fpSpread1.ActiveSheet.Tag));

            // The filling instructions shown in txtTBSM are chosen by the sheet's BDH.
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)(fpSpread1.ActiveSheet.Tag));

            //计算保存申报状态：动态计算

            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string blf_month = string.Empty;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }
            // The lock state is recomputed each time a sheet is shown, so a sheet activated after
            // declaring also gets locked.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), blf_month);
        }

        /// <summary>
        /// Only marks the next active-sheet change as wanted; the loading happens in
        /// fpSpread1_ActiveSheetChanged.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }


        /// <summary>
        /// Reports whether any report entry is flagged as having unsaved edits, using the flags set
        /// by fpSpread1_EditChange and cleared by the save paths.
        /// </summary>
        public Boolean IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Flags the active sheet as edited. Besides cell edits, tsbFormula_Click calls this
        /// directly so that a change to the formula setting also counts as unsaved.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        /// <summary>
        /// Clears the active sheet after TS_SB_Declare.IfCanEditMsg allows editing for this sheet
        /// and period, and after the user confirms.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            #region 验证入口权限范围

            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string blf_month = string.Empty;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }

            // When editing is refused, the handler returns before asking anything.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, blf_month))
                return;

            #endregion


            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // The open edit is committed before clearing, so the cell editor does not put its
                // value back afterwards.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }

        }

        /// <summary>
        /// Deletes the declaration record for this report group and period once the user confirms.
        /// It then refreshes the status and unlocks every cell of the active sheet; with no record
        /// it only warns.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            String blf_month = null;
            switch (inCW_YJNBZ)
            {
                case 1: blf_month = TS_SB_Date.MonthString; break;
                case 2: blf_month = TS_SB_Date.SeasonString; break;
                case 3: blf_month = TS_SB_Date.YearString; break;
                default: blf_month = TS_SB_Date.MonthString; break;
            }

            // The lookup uses the taxpayer's G3_djxh, the report group code and the period key,
            // the same key DeclareLocked uses.
            DeclarationInfo sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), blf_month);
            if (sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new BLL.TS_SB_SBXX().Delete(sbxx.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, blf_month);

                    // Only the active sheet is unlocked here; other sheets get their state again
                    // when they are next activated, through DeclareLocked.
                    for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            fpSpread1.StopCellEditing();
                            // Each cell is made focusable again and its text colour set back to
                            // black.
                            fpSpread1.ActiveSheet.Cells[r, c].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[r, c].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
        }

        /// <summary>
        /// Commits any open edit, then saves every sheet through Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Saves all sheets in three passes. The first activates each sheet so its data is loaded,
        /// and a load error aborts the whole save. The second runs the formula check on loaded
        /// sheets and stops at the first failure, leaving that sheet active. The third saves each
        /// sheet and clears its editing flag.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frmPro = new frmProgress();

            try
            {
                frmPro = new frmProgress();
                frmPro.ProValue = 0;
                frmPro.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress counts the sheets already done; with 3 sheets it shows 0, 33 and
                    // 66.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Raising the gate before switching sheets makes
                        // fpSpread1_ActiveSheetChanged run, so each sheet's data loads through
                        // Load_SB_Data.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // The handler is also called directly, because assigning the sheet that is
                        // already active raises no change event.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    { Log.Error(ex); throw; }
                }
                frmPro.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The entry is found by the sheet's Tag, not by index; sheets whose data was
                    // never loaded are not checked.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(temp1 => temp1.TS_BB_BXX.BDH == (int)(fpSpread1.Sheets[i].Tag));
                    if (!temp.IsLoadData)
                    { continue; }
                    else
                    {
                        //判断财务制度填写是否正确
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            // The failing sheet is made active so the user sees it. Returning here
                            // also skips the operation log entry written after the try block.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            return;
                        }
                    }
                }

                // A fresh progress form is shown for the saving pass.
                frmPro = new frmProgress();
                frmPro.ProValue = 0;
                frmPro.Text = "正在保存报表...";
                frmPro.Show();
                // Every sheet is saved here. Each one was loaded by the first pass, which stops
                // the save if any sheet fails to load.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // As in tsbSave_Click, the Tag selects the save routine, and a sheet with any
                    // other tag is skipped but still has its editing flag cleared.
                    if ((int)(fpSpread1.Sheets[i].Tag) == 99111)
                    { SaveSheet1(fpSpread1.Sheets[i]); }
                    if ((int)(fpSpread1.Sheets[i].Tag) == 99112)
                    { SaveSheet2(fpSpread1.Sheets[i]); }
                    if ((int)(fpSpread1.Sheets[i].Tag) == 99113)
                    { SaveSheet3(fpSpread1.Sheets[i]); }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                //重新激活窗体
                this.Activate();
                // The form is re-activated just before this message, because the progress window
                // may have taken focus.
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception from the passes ends up here, closing whichever progress form is
                // current before the error is shown.
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("财务报表-事业单位会计制度-文物事业单位-全部保存数据");
        }

        /// <summary>
        /// Refuses to declare while any sheet has unsaved edits. Otherwise it runs the declare
        /// dialog, shows the reports and check results it returns in the lower pane, and relocks
        /// the cells for the period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // ShowDialog blocks, so LstReport and LstResult are read only after the dialog has
            // closed.
            frmTS_SB_Declare declare = new frmTS_SB_Declare();
            declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.CaiWuBaoBiao_WW;
            declare.ShowDialog();

            #region 反馈表单
            //反馈共三个结果集，业务返回、核验结果、审核结果有一个不为空则弹出反馈界面
            List<TS_SB_SBReport> lstReport = (from t in declare.LstReport
                                              where !t.IsSaved && t.IsMust
                                              select t).ToList(); //软件端传过去的报表反馈信息
            // Only reports that are mandatory and not yet saved are listed; they are bound through
            // the columns' DataPropertyName values.
            if (lstReport.Count > 0)
            {
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }

            // When both lists have rows, the results tab is selected last and ends up in front.
            if (declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The lower pane is opened and the instructions button checked, so tsbTBSM_Click's
            // toggle stays in step with the pane.
            if (lstReport.Count > 0 || declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            #endregion

            // The sheets are relocked from the declaration state for the period, so a successful
            // declaration makes the cells read-only at once.
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (inCW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.MonthString); break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user change which reports are shown. A fresh list is built for the selection
        /// dialog; on OK the dialog's list replaces pubXMLFileLst and the sheets are rebuilt, and
        /// on cancel the previous list is restored.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string blf_month = string.Empty;
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    blf_month = TS_SB_Date.MonthString;
                    break;
                case 2:
                    blf_month = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    blf_month = TS_SB_Date.YearString;
                    break;
                default:
                    blf_month = TS_SB_Date.MonthString;
                    break;
            }

            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(blf_month);
            // The old list is kept aside because LoadTS_XMLFileInfo refills pubXMLFileLst, and a
            // cancelled dialog must leave the current flags untouched.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // Assigning a new instance before reloading leaves the kept list unchanged, because
            // LoadTS_XMLFileInfo clears the list it is given.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CaiWuBaoBiao_WW;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> tempNewXMLInfoLst = frmSel.pubXMLFileInfoLst;

                this.pubXMLFileLst = tempNewXMLInfoLst;

                // Passing false here, unlike the Shown handler, tells LoadSpreadSheetEx this is a
                // reload of sheets that already exist.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Toggles formula checking for the active sheet and marks the sheet as edited, so the new
        /// setting is stored in SFGSJY at the next save.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which writes and applies the setting.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Copies the button state into the active sheet's entry, applies it to the grid, and
        /// colours the button red when checking is on and black when off.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is keyed by the active sheet's Tag, so each report keeps its own formula
            // state.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            { tsbFormula.ForeColor = Color.Black; }
        }

        /// <summary>
        /// The button's checked state and the lower pane's visibility are kept opposite: checked
        /// means the pane is shown.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Activates every sheet so its data is loaded, then exports the grid to Excel under the
        /// form's title. A sheet that fails to load is logged and skipped, and only a failure
        /// outside that loop cancels the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";
            try
            {
                frmPro.Show();
                // Each sheet goes through the same gate-and-activate sequence as Save_SB_All, so
                // sheets never opened before are filled from the database before the export.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    { Log.Error(ex); continue; }
                }
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // The form's Text is passed as the export name.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        /// <summary>
        /// Switches the form between full-screen and normal size and updates the button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Any exception from the download is caught and shown with its message.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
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
        /// Any exception from the import, including a file that cannot be read, is caught and shown
        /// with its message.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick an .xls file and opens its first worksheet with NPOI's HSSF reader,
        /// inside a using block that closes the file stream.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (FileStream fs = new FileStream(openFile.FileName, FileMode.Open, FileAccess.Read))
                {
                    NPOI.HSSF.UserModel.HSSFWorkbook h = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)h.GetSheetAt(0);
                }
            }
        }

        /// <summary>
        /// Opens the declaration result window as a modal dialog.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frmSet = new frmTS_SB_Result();
            frmSet.ShowDialog();
        }

        /// <summary>
        /// Reapplies the declaration lock to the grid for the current report group and period.
        /// </summary>
        public void UpdateSBState()
        {
            int inCW_YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (inCW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CaiWuBaoBiao_WW).ToString(), TS_SB_Date.MonthString); break;
            }
        }
    }
}
