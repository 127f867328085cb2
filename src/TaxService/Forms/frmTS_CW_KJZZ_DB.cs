/*
 * Lets the user fill in, check, save, declare and export a set of financial report sheets for the
 * current reporting period. The sheets are the balance sheet, income statement and owner's equity
 * change statement, per the region comments, and they are shown in a FarPoint spreadsheet. On
 * Shown, LoadTS_XMLFileInfo builds pubXMLFileLst from the report catalogue and the taxpayer's
 * selection, and FpSOperater builds the sheets from it. Each sheet's template and stored values
 * are then loaded lazily by fpSpread1_ActiveSheetChanged, but only while bIsClickSheet is true, so
 * any code that switches sheets must set that flag first. Saving runs Check_Data and then a
 * SaveSheetN method, which gets or creates a header record keyed by registration number, form code
 * and period and then writes the detail rows under the header's BXH. CW_YJNBZ chooses the period
 * everywhere: 1 is month, 2 is season, 3 is year, and any other value is month.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms.Properties;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZZ_DB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Builds the designer controls first, then allocates srzc with 100 entries and lets
        /// init_var fix the period bounds and the zcfzb buffer.
        /// </summary>
        public frmTS_CW_KJZZ_DB()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        #region 变量申明
        /// <summary>
        /// Decimal buffer of 100 entries, allocated in the constructor; no other code here reads or
        /// writes it.
        /// </summary>
        private decimal[] srzc;
        /// <summary>
        /// Holds the string array that frmTS_SB_Extract.init_str_model returns after the balance
        /// sheet has been loaded; init_var first sets it to 150 null entries.
        /// </summary>
        private string[] zcfzb;
        /// <summary>
        /// Start and end strings of the current period, chosen by init_var from CW_YJNBZ.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Backing field for ModuleType; Load reads it to decide which toolbar buttons stay
        /// visible.
        /// </summary>
        private EnumModuleType pubModuleType = new EnumModuleType();
        /// <summary>
        /// One entry per report sheet, with its catalogue row, template path and the IsMust,
        /// IsVisible, IsLoadXML and IsLoadData flags; FpSOperater reads and writes these flags on
        /// almost every action, and tsbSelect_Click can swap the whole list for another.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: a sheet change loads data only when this is true,
        /// and the handler clears it again, so each load needs the flag set anew.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 申报模块类型
        /// </summary>
        public EnumModuleType ModuleType { get => pubModuleType;
            // Set this before the form loads, because the Load handler reads it once to hide the
            // declare and feedback buttons in the manage module.
            set => pubModuleType = value;
        }

        #endregion

        /// <summary>
        /// Maps the period flag to start and end strings, for example CW_YJNBZ = 2 gives
        /// SeasonStartString and SeasonEndString, and any value outside 1 to 3 falls back to the
        /// month; because it is public it can be run again, and each run also resets zcfzb.
        /// </summary>
        public void init_var()
        {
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
            // Replaces zcfzb with a fresh array of 150 null strings, dropping any values extracted
            // earlier.
            zcfzb = new string[150];
        }


        /// <summary>
        /// 初始化载入报表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list in place rather than replacing it, so any other holder of the same
            // list object sees it emptied; tsbSelect_Click assigns a new list before calling this
            // for that reason.
            pubXMLFileLst.Clear();
            // Fetches the catalogue rows for the DB report group sorted by OrderNo, so the order
            // of sheets and list entries follows OrderNo.
            List<TS_BB_BXX> templst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.DB).OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < templst.Count; i++)
            {
                // Mandatory reports start visible and optional ones start hidden; both load flags
                // start false, so the template and data are loaded only when the sheet is first
                // activated; the template path is the XmlPath joined under the TaxService\BBBY
                // folder of the startup path.
                TS_XMLFileInfoEx entity = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = templst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", templst[i].XmlPath),
                    IsMust = templst[i].IsMust == 1,
                    IsVisible =templst[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(entity);
            }
            // Picks the period string in the same way as init_var, with month as the fallback, so
            // the selection lookup uses the same period key as the saved reports.
            string templs_yjnbz = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    templs_yjnbz = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjnbz = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjnbz = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjnbz = TS_SB_Date.MonthString;
                    break;
            }
            // Reads the taxpayer's own report selection for this group and period.
            List<TS_BB_BXXSel> tempbxxsellst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.DB, templs_yjnbz);
            // Marks each selected form as visible by matching BDH; the inner break stops at the
            // first list entry with that BDH, so a later entry with the same BDH keeps its earlier
            // visibility.
            for (int i = 0; i < tempbxxsellst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (tempbxxsellst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// In the manage module the declare and feedback buttons are hidden; the declare module
        /// keeps the designer settings.
        /// </summary>
        private void frmTS_CW_KJZZ_DB_Load(object sender, EventArgs e)
        {
            
            switch (ModuleType)
            {
                case EnumModuleType.DeclareModule:
                    break;
                case EnumModuleType.ManageModule:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Processes pending window messages before the split container is laid out below.
            Application.DoEvents();
            // The information panel starts collapsed; tsbTBSM_Click and a declare with results
            // open it again.
            scTBSM.Panel2Collapsed = true;
            // Sets the splitter at two thirds of the height with integer division first, for
            // example a height of 509 gives 509 / 3 = 169, and 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Stops both grids from adding columns automatically, so only the designer columns
            // appear, bound through their DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Hides the feedback button in every module type, after the switch above.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs after the form is visible: it builds the sheet list, builds the sheets, then sets
        /// bIsClickSheet and calls the sheet-change handler directly, because no user tab click has
        /// happened yet and the first active sheet would otherwise get no template or data.
        /// </summary>
        private void frmTS_CW_KJZZ_DB_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // Shows an extra hint only for the company whose QYDM is 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Loads stored values into the sheet whose Tag equals inBDH; it needs that sheet's
        /// template to be loaded already and fills each sheet at most once per list entry.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this tag, sv stays a new empty SheetView; if several do, the
            // last one found is used.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Unboxing Tag with (int) requires every sheet's Tag to hold a boxed int; a null
                // or other type throws here.
                if (((int)fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // Stops with an exception when the template for this form has not been
                        // loaded, which happens if LoadSpreadSheetActiveEx did not run first for
                        // this sheet.
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Applies the stored formula flag each time the sheet is activated, before the
                    // early return, so the formula button matches this sheet even when its data is
                    // already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the fill below runs, so later activations skip the
                    // fill even if it failed part way.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            ///表一资产负债表
            if (inBDH == (int)EnumTS_SB_FormCodeDB.BDH_DB_1)
            {
                // Only form codes 1, 2 and 4 have a fill method; any other form shows just its
                // template.
                LoadCWBB1(sv);
            }
            ///表二利润表
            if (inBDH == (int)EnumTS_SB_FormCodeDB.BDH_DB_2)
            {
                LoadCWBB2(sv);
            }
            ///表四所有者权益变动表
            if (inBDH == (int)EnumTS_SB_FormCodeDB.BDH_DB_4)
            {
                LoadCWBB4(sv);
            }
        }
        #region 表单加载

        /// <summary>
        /// Fills the balance sheet: header cells on the active sheet, then the stored amounts into
        /// sv; the two are the same sheet when it is called from the sheet-change handler.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            // The period string in templs_yjn is the lookup key; the span string is only
            // displayed.
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            string templs_yjn_str = string.Empty;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    templs_yjn_str = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    templs_yjn_str = TS_SB_Date.YearSpanString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Column 6 of row 1 gets today's date, and rows 1 and 2 of column 2 get the taxpayer
            // id and name.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Removes the first seven characters of the period span text and shows what remains.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = templs_yjn_str.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looks up the header record for this registration number, form 1 and period; null
            // means the sheet has never been saved.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_1, templs_yjn);
            // A saved sheet restores its formula flag from SFGSJY, where 1 turns checking on; an
            // unsaved sheet defaults to checking on. The handler is called directly so that it
            // runs even when Checked did not change value.
            if (bsy != null)//已有报表
            {
                //判断是否需要校验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Reads every detail row stored under the header's BXH.
                IList<TS_CW_KJZZ_DB_Zcfzb> templstzcfzb = BLLInstance.CreateTS_CW_KJZZ_DB_Zcfzb().GetModelList("BXH=" + bsy.BXH);

                // Rows 5 to 51 hold two halves side by side: column 1 holds the left line number,
                // with the opening and closing balances in columns 2 and 3, and column 5 holds the
                // right line number, with its balances in columns 6 and 7.
                for (int i = 5; i <= 51; i++)
                {
                    int templseq1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int templseq2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // Matches by LC against all but the last seven stored rows; those seven are
                    // placed by position in the loop below.
                    for (int j = 0; j < templstzcfzb.Count - 7; j++)
                    {
                        // Each stored row whose LC equals the cell's line number writes its
                        // values, so a line number that appears twice on the sheet receives the
                        // same values twice.
                        if (templstzcfzb[j].LC == templseq1)
                        {
                            sv.Cells[i, 2].Text = templstzcfzb[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = templstzcfzb[j].QMYE.ToString();
                        }
                        if (templstzcfzb[j].LC == templseq2)
                        {
                            sv.Cells[i, 6].Text = templstzcfzb[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = templstzcfzb[j].QMYE.ToString();
                        }
                    }
                }
                // Copies stored rows 85 to 91 by position into rows 54 to 60, columns 6 and 7, for
                // example i = 0 takes entry 85 into row 54; this needs at least 92 stored rows in
                // the order the save produced, and SaveSheet1 writes these rows with LC 86 to 92.
                for (int i = 0; i <= 6; i++)
                {
                    sv.Cells[i + 54, 6].Text = templstzcfzb[i + 85].NCYE.ToString();
                    sv.Cells[i + 54, 7].Text = templstzcfzb[i + 85].QMYE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Keeps the string array that init_str_model builds from the active sheet in zcfzb,
            // replacing the buffer that init_var set.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status display for this period after loading.
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }

        /// <summary>
        /// Fills the income statement in the same way as LoadCWBB1, but over rows 5 to 31, with the
        /// period span in row 3 of column 2 and the fields NCS and NMS.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            string templs_yjn_str = string.Empty;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    templs_yjn_str = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    templs_yjn_str = TS_SB_Date.YearSpanString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = templs_yjn_str.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Header lookup for form 2; a null result means never saved, which leaves the template
            // values and turns formula checking on.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_2, templs_yjn);
            if (bsy != null)//已有报表
            {
                //判断是否需要校验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //load
                IList<TS_CW_KJZZ_DB_Lrb> templst = BLLInstance.CreateTS_CW_KJZZ_DB_Lrb().GetModelList("BXH=" + bsy.BXH);
                // An empty detail list leaves the sheet as the template shows it.
                if (templst.Count > 0)
                {
                    // Left line numbers are in column 1 with values in columns 2 and 3, and right
                    // line numbers are in column 5 with values in columns 6 and 7; every stored
                    // row with a matching LC writes its values.
                    for (int i = 5; i <= 31; i++)
                    {
                        int templseq1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        int templseq2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < templst.Count; j++)
                        {
                            if (templst[j].LC == templseq1)
                            {
                                sv.Cells[i, 2].Text = templst[j].NCS.ToString();
                                sv.Cells[i, 3].Text = templst[j].NMS.ToString();
                            }
                            if (templst[j].LC == templseq2)
                            {
                                sv.Cells[i, 6].Text = templst[j].NCS.ToString();
                                sv.Cells[i, 7].Text = templst[j].NMS.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }
        /// <summary>
        /// Fills the owner's equity change statement over rows 5 to 36, where each half has one
        /// amount: the line number in column 1 feeds column 2, and the line number in column 4
        /// feeds column 5.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            string templs_yjn_str = string.Empty;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    templs_yjn_str = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    templs_yjn_str = TS_SB_Date.YearSpanString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    templs_yjn_str = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = templs_yjn_str.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Header lookup for form 4; the formula flag is restored the same way as for the other
            // two forms.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_4, templs_yjn);
            if (bsy != null)//已有报表
            {
                //判断是否需要校验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //load
                IList<TS_CW_KJZZ_DB_Syzqy> templstqyzq = BLLInstance.CreateTS_CW_KJZZ_DB_Syzqy().GetModelList("BXH=" + bsy.BXH);
                // Each stored JE is written into every row whose line-number cell matches its LC.
                for (int i = 5; i <= 36; i++)
                {
                    int templseq1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int templseq2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < templstqyzq.Count; j++)
                    {
                        if (templstqyzq[j].LC == templseq1)
                        {
                            sv.Cells[i, 2].Text = templstqyzq[j].JE.ToString();
                        }
                        if (templstqyzq[j].LC == templseq2)
                        {
                            sv.Cells[i, 5].Text = templstqyzq[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }

        #endregion
        /// <summary>
        /// Returns false, after a warning naming the sheet, when formula checking is on and the
        /// balance sheet totals in row 51 differ: column 2 against column 6, or column 3 against
        /// column 7. For example, 1000 in column 2 and 999 in column 6 fails the check. Other forms
        /// always pass.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Reads the toolbar button's current state, not the sheet's own stored flag, so when
            // Save_SB_All checks several sheets they are all judged by the state of the active
            // one.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_1)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n44行数据不等于85行数据");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Saves only the active sheet; StopCellEditing commits a cell still being edited so its
        /// text is part of the checks and the save.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                //校验公式
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    // When validation fails the method leaves here, so nothing is saved and the
                    // operation log at the end is not written.
                    return;
                }
                //表一资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_1)
                {
                    // Dispatches on the sheet's form code; forms other than 1, 2 and 4 save
                    // nothing but still show the success message.
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                //表二利润表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_2)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                //表四所有者权益变动表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_4)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the edited flag only after a save without exceptions, so tsbDeclare_Click
                // accepts declaring again.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Written after both success and failure, in addition to the log entry that each
            // SaveSheetN writes itself.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-担保公司-保存数据");
        }

        #region 保存报表

        /// <summary>
        /// Saves the balance sheet: it gets or creates the header record for form 1 and the period,
        /// stores the formula flag on it, and then passes all detail rows under the header's BXH.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int templs_BDH = (int)sheet.Tag;
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_1, templs_yjn);
            // For a first save the header is added and then read back, because the BXH key under
            // which the detail rows are stored is only known from the stored record.
            if (bsy == null)//未保存过
            {
                TS_BB_BSY entity = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_FormCodeDB.BDH_DB_1,
                    SSSQ = templs_yjn,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    //是否需校验
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entity);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_1, templs_yjn);
            }
            // For a header that already existed, as well as a new one, the current formula flag of
            // this sheet is written back with an update.
            if (bsy != null)//保存过
            {
                //是否需校验
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH);
                //更新
                BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZZ_DB_Zcfzb> templst = new List<TS_CW_KJZZ_DB_Zcfzb>();
                // Left half: line number from column 1, opening balance from column 2 and closing
                // balance from column 3; for example, a row holding "6", "100.00" and "120.00"
                // becomes LC 6, NCYE 100 and QMYE 120.
                for (int j = 5; j <= 51; j++)
                {
                    TS_CW_KJZZ_DB_Zcfzb zcfzb = new TS_CW_KJZZ_DB_Zcfzb();
                    zcfzb = new TS_CW_KJZZ_DB_Zcfzb()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text)
                    };
                    // Rows whose line-number cell converts to 0 are not stored, which covers
                    // heading and spacer rows.
                    if (zcfzb.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(zcfzb);
                }
                // Right half of the same rows: line number from column 5 and balances from columns
                // 6 and 7.
                for (int j = 5; j <= 51; j++)
                {
                    TS_CW_KJZZ_DB_Zcfzb zcfzb = new TS_CW_KJZZ_DB_Zcfzb();
                    zcfzb = new TS_CW_KJZZ_DB_Zcfzb()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 7].Text)
                    };
                    if (zcfzb.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(zcfzb);
                }
                // Rows 54 to 60 have no line-number cell, so LC is fixed as j + 86, giving 86 to
                // 92; the zero check never skips these rows, and LoadCWBB1 reads them back by
                // position.
                for (int j = 0; j <= 6; j++)
                {
                    TS_CW_KJZZ_DB_Zcfzb zcfzb = new TS_CW_KJZZ_DB_Zcfzb();
                    zcfzb = new TS_CW_KJZZ_DB_Zcfzb()
                    {
                        BXH = bsy.BXH,
                        LC = j + 86,
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + 54), 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + 54), 7].Text)
                    };
                    if (zcfzb.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(zcfzb);
                }
                // Passes the header key and the complete list in a single DeleteAddTran call, so
                // the list must contain every line to keep, not only the changed ones.
                BLLInstance.CreateTS_CW_KJZZ_DB_Zcfzb().DeleteAddTran(bsy.BXH, templst);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-担保公司-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }

        /// <summary>
        /// Saves the income statement with the same get-or-create header steps as SaveSheet1, for
        /// form 2 over rows 5 to 31.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int templs_BDH = (int)sheet.Tag;
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_2, templs_yjn);
            if (bsy == null)//未保存过
            {
                TS_BB_BSY entity = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_FormCodeDB.BDH_DB_2,
                    SSSQ = templs_yjn,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    //是否需校验
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entity);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_2, templs_yjn);
            }
            if (bsy != null)//保存过
            {
                //是否需校验
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH);
                //更新
                BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZZ_DB_Lrb> templst = new List<TS_CW_KJZZ_DB_Lrb>();
                // Left half: line number from column 1, NCS from column 2 and NMS from column 3;
                // rows with LC 0 are skipped.
                for (int i = 5; i <= 31; i++)
                {
                    TS_CW_KJZZ_DB_Lrb lrbEntity = new TS_CW_KJZZ_DB_Lrb();
                    lrbEntity = new TS_CW_KJZZ_DB_Lrb()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (lrbEntity.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(lrbEntity);
                }
                // Right half: line number from column 5, NCS from column 6 and NMS from column 7.
                for (int i = 5; i <= 31; i++)
                {
                    TS_CW_KJZZ_DB_Lrb lrbEntity = new TS_CW_KJZZ_DB_Lrb();
                    lrbEntity = new TS_CW_KJZZ_DB_Lrb()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (lrbEntity.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(lrbEntity);
                }
                // The full list for this BXH goes to DeleteAddTran in one call, as for the balance
                // sheet.
                BLLInstance.CreateTS_CW_KJZZ_DB_Lrb().DeleteAddTran(bsy.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }

        /// <summary>
        /// Saves the owner's equity change statement for form 4 over rows 5 to 36, one amount per
        /// half.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int templs_BDH = (int)sheet.Tag;
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_4, templs_yjn);
            if (bsy == null)//未保存过
            {
                TS_BB_BSY entity = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_FormCodeDB.BDH_DB_4,
                    SSSQ = templs_yjn,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    //是否需校验
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entity);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_FormCodeDB.BDH_DB_4, templs_yjn);
            }
            if (bsy != null)//保存过
            {
                //是否需校验
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templs_BDH);
                //更新
                BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZZ_DB_Syzqy> templst = new List<TS_CW_KJZZ_DB_Syzqy>();
                // Left half: line number from column 1 and JE from column 2; rows whose line
                // number converts to 0 are skipped.
                for (int i = 5; i <= 36; i++)
                {
                    TS_CW_KJZZ_DB_Syzqy syzqy = new TS_CW_KJZZ_DB_Syzqy();
                    syzqy = new TS_CW_KJZZ_DB_Syzqy()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (syzqy.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(syzqy);
                }
                // Right half: line number from column 4 and JE from column 5.
                for (int i = 5; i <= 36; i++)
                {
                    TS_CW_KJZZ_DB_Syzqy syzqy = new TS_CW_KJZZ_DB_Syzqy();
                    syzqy = new TS_CW_KJZZ_DB_Syzqy()
                    {
                        BXH = bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (syzqy.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    templst.Add(syzqy);
                }
                BLLInstance.CreateTS_CW_KJZZ_DB_Syzqy().DeleteAddTran(bsy.BXH, templst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
        }
        #endregion

        /// <summary>
        /// Turns Enter into Tab so that Enter moves to the next cell; SendWait blocks until the key
        /// has been processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Runs the full load for the newly active sheet only when a sheet is active and
        /// bIsClickSheet was set by a tab click or by code that activates sheets on purpose; other
        /// sheet changes do nothing here.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {

            }
            else
            {
                // The gate is cleared before loading, so a nested ActiveSheetChanged raised during
                // the steps below returns at once.
                bIsClickSheet = false;
                // The order matters: the template must be loaded first, because Load_SB_Data
                // throws when IsLoadXML is still false, and then the filing notes for the form go
                // into txtTBSM.
                FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
                Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
                TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
                //载入申报状态
                int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
                string templs_yjn = string.Empty;
                switch (templs_yjnbz)
                {
                    case 1:
                        templs_yjn = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        templs_yjn = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        templs_yjn = TS_SB_Date.YearString;
                        break;
                    default:
                        templs_yjn = TS_SB_Date.MonthString;
                        break;
                }
                // Locks the sheet according to the declaration status for the CWYSY tax category
                // and the current period.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), templs_yjn);
            }
        }

        /// <summary>
        /// A user tab click arms the gate so that the ActiveSheetChanged which follows loads the
        /// sheet.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports unsaved edits by asking FpSOperater.Get_IsEditing over pubXMLFileLst; the flags
        /// it reads are set by fpSpread1_EditChange and cleared after successful saves.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {

            // Marks the active sheet as edited; tsbFormula_Click also calls this with null
            // arguments after toggling the formula flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }




        /// <summary>
        /// Clears the active sheet's data after an edit-permission check and a confirmation;
        /// nothing is saved, and the edited flag is not set.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string templs_yjn = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            // Aborts when TS_SB_Declare.IfCanEditMsg returns false for this form and period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, templs_yjn)) { return; }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Removes the declaration record for the CWYSY category and the current period, after
        /// confirmation, then unlocks the cells of the active sheet; without a record it only
        /// warns.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int templs_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string templs_yjn = null;
            switch (templs_yjnbz)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            DeclarationInfo sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), templs_yjn);
            if (sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // The record is deleted by its BXH, and the status display is refreshed before
                    // the cells are unlocked.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, templs_yjn);
                    // Visits every cell of the active sheet only, making it focusable and black
                    // again; other sheets keep their current look until they are locked or
                    // unlocked elsewhere.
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
                return;
            }
        }

        /// <summary>
        /// Commits any cell edit in progress, then saves every sheet through Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        ///CY03保存全部报表
        /// </summary>
        private void Save_SB_All()
        {
            // Works in three passes: activate and load each sheet, validate the loaded sheets,
            // then save them all. An exception in the first or last pass ends the whole run at the
            // outer catch.
            frmProgress frmPro = new frmProgress();
            try
            {
                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // Setting the gate and then the active sheet makes the handler load each sheet's
                // template and data; the progress text takes the name from pubXMLFileLst[i], so it
                // assumes the list order matches the sheet order.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress percentage uses integer division, for example with 3 sheets the
                    // values are 0, 33 and 66.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Logs and rethrows, so the outer catch closes the progress form and
                        // reports the failure.
                        throw;
                    }

                }
                frmPro.Close();
                //校验全部表单
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    var data = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data never loaded are not validated.
                    if (!data.IsLoadData)
                    {
                        continue;
                    } 
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // On the first sheet that fails, that sheet is activated and the method
                        // returns before any sheet is saved, so the closing operation log is not
                        // written either.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                frmPro.Show();
                // Saves every sheet by its form code and clears each sheet's edited flag,
                // including sheets of other form codes that have no save method.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    //表一资产负债表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_1)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    //表二利润表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_2)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    //表四所有者权益变动表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_FormCodeDB.BDH_DB_4)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                // Brings this form back to the front after the progress form closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-担保公司-全部保存数据");

        }

        /// <summary>
        /// MD05申报 处理申报请求
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, because the declaration
            // works from the stored records.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            //获取本次申报的表单
            frmTS_SB_Declare frm = new frmTS_SB_Declare() { EnumTS_SB_SZ = EnumTS_SB_SZLB.CWYSY };
            frm.ShowDialog();
            // Keeps only mandatory reports that are not saved, and shows them in the table
            // information grid.
            List<TS_SB_SBReport> templstReport = frm.LstReport
              .Where(t => !t.IsSaved && t.IsMust).ToList();
            if (templstReport.Count > 0)
            {
                dgvBXX.DataSource = templstReport;
                tcInfo.SelectedTab = tpBXX;
            }
            // Audit results are selected after the report list, so when both exist the audit
            // results tab is the one shown.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Opens the information panel and checks the notes button so that the panel and the
            // button stay in step.
            if (templstReport.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Re-applies the cell lock for the current period, because the declaration status may
            // have changed in the dialog.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.MonthString);
                    break;
            }

        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user change which reports are shown: the current list is put aside, a fresh one
        /// is built for the dialog, and on OK the sheets are rebuilt from the dialog's list; on
        /// cancel the old list comes back.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string templs_yjn = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
                case 2:
                    templs_yjn = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    templs_yjn = TS_SB_Date.YearString;
                    break;
                default:
                    templs_yjn = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(templs_yjn);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is needed because LoadTS_XMLFileInfo clears the list it works on,
            // which would otherwise empty oldPubFileLst too.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.DB;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> templst = frm.pubXMLFileInfoLst;

                pubXMLFileLst = templst;
                // Rebuilds the sheets from the chosen list; the data of each sheet loads the next
                // time it is activated through the gate.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }

        }

        /// <summary>
        /// Toggles formula checking for the active sheet; changing Checked raises CheckedChanged,
        /// which stores the flag, and the sheet is then marked as edited so a save, which stores
        /// SFGSJY, must come before declaring.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the button state as the active sheet's formula flag, lets FpSOperater enable or
        /// disable the sheet's formulas from it, and shows red text while checking is on. The load
        /// methods call this directly after setting Checked, so it also runs when Checked did not
        /// change.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// Keeps the information panel's visibility in step with the checked state of the notes
        /// button.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #region 报表导出
        /// <summary>
        /// Activates every sheet through the same gate as Save_SB_All so that all of them are
        /// loaded before export; a failure on one sheet is only logged, and the loop goes on.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frmPro.Show();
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
                    {
                        Log.Error(ex);
                    }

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
            // Exports all sheets to Excel under the form's title; it is skipped only when the
            // outer catch returns.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles full-screen mode for this form and updates the toolbar button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the download is shown with its message instead of being
                // thrown further.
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



        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the import, such as a file that cannot be read, is shown with
                // its message.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick an .xls file, opens it read-only, parses it with NPOI's HSSF reader
        /// for the binary Excel format, and takes the first worksheet; the sheet is not written
        /// into the spreadsheet here.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fStream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wb = new HSSFWorkbook(fStream);
                HSSFSheet hssfSheet = (HSSFSheet)wb.GetSheetAt(0);
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the declaration result dialog modally.
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        /// <summary>
        /// Public entry point that re-applies the declaration lock on the sheets for the CWYSY
        /// category in the current period, with month as the fallback.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWYSY).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
    }
}
