/*
 * Loads, checks, saves and declares the figures of up to four statement sheets in a FarPoint
 * workbook, telling them apart by their integer Tag (99011 to 99014). The reporting period comes
 * from PublicInfo.Sys_Comp.CW_YJNBZ: 1 picks the month strings, 2 the season, 3 the year, and any
 * other value falls back to month. On Shown, LoadTS_XMLFileInfo fills pubXMLFileLst, FpSOperater
 * builds the sheets, and fpSpread1_ActiveSheetChanged loads stored rows for the active sheet, but
 * only after bIsClickSheet has been set. pubXMLFileLst is shared state holding per-sheet load,
 * formula-check and editing flags, which the toolbar handlers read and write through FpSOperater.
 * Saving reads cell text back into detail records and replaces the sheet's stored rows in one
 * DeleteAddTran call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_QYKJZD_KC : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Allocates the srzc buffer and the period bounds before the form is shown, so they exist
        /// before any load or save handler runs.
        /// </summary>
        public frmTS_CW_QYKJZD_KC()
        {
            InitializeComponent();
            // Fixed at 100 decimals; nothing in this class resizes it.
            srzc = new decimal[100];
            // Runs after InitializeComponent, so controls exist, but it only sets fields and does
            // not touch them.
            init_var();
        }

        /// <summary>
        /// Sets sq_start and sq_stop from the period flag and gives zcfzb a 150-slot array as its
        /// starting value; LoadCWBB1 later replaces that array.
        /// </summary>
        public void init_var()
        {
            // For example, CW_YJNBZ = 2 takes the season start and end strings; 0 or 4 behaves the
            // same as 1.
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
            // This array is only a placeholder: LoadCWBB1 reassigns zcfzb from
            // frmTS_SB_Extract.init_str_model.
            zcfzb = new string[150];
        }

        #region "加载选择报表"
        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the report list for code 920, ordered by OrderNo,
        /// and marks which entries are shown. It works on whatever list object pubXMLFileLst
        /// currently points to, which tsbSelect_Click relies on when it swaps in a fresh list
        /// first.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears in place, so any other holder of this same list reference sees it emptied
            // too.
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> lstBXX = BLLInstance.CreateTS_BB_BXX().GetModelList(920);
            // Sorting before building keeps sheet order equal to OrderNo order; the bulk loops
            // that index pubXMLFileLst[i] by sheet position depend on that alignment.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // Every entry starts with IsLoadXML and IsLoadData false; FpSOperater and
                // Load_SB_Data set them later as sheets are built and filled.
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1,
                    IsVisible = lstBXX[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                // Path.Combine returns XmlPath unchanged if it is an absolute path; otherwise the
                // file sits under the startup folder's TaxService\BBBY directory.
                pubXMLFileLst.Add(temp);
            }

            //显示已申报的报表
            string strSSSQ = string.Empty;
            // Same period choice as init_var, but this one picks the single-period key string used
            // to look up selected reports rather than start and stop dates.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Reports already selected or declared for this taxpayer and period are made visible
            // even when they are not mandatory, so the visible set is the mandatory reports plus
            // these.
            List<TS_BB_BXXSel> lstBXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 920, strSSSQ);
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Matching is by BDH; the inner break stops at the first entry with that code,
                    // so a duplicate BDH in the list would only have its first entry made visible.
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

        }
        #endregion"加载选择报表"

        /// <summary>
        /// Adjusts toolbar visibility for the module mode and prepares the lower information panel;
        /// data loading waits until Shown.
        /// </summary>
        private void frmTS_CW_QYKJZD_KC_Load(object sender, EventArgs e)
        {
            // Only View mode changes anything here; Declare mode keeps the designer settings.
            switch (this.ModuleType)
            {
                case EnumModuleType.View:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            // Lets pending window messages run so the split container has its real height before
            // the splitter position is computed.
            Application.DoEvents();

            // The lower panel starts hidden; tsbTBSM_Click and tsbDeclare_Click open it.
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic divides first: a height of 509 gives 509 / 3 = 169, then 169 * 2
            // = 338, so the spreadsheet gets about two thirds.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Without this, binding lstCodeName or LstResult would add a column for every property
            // next to the designer columns.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            
            // Set after the switch, so the feedback button is hidden in every mode, whatever the
            // switch did.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Loads the report list, builds the sheets, then forces a data load for the first active
        /// sheet.
        /// </summary>
        private void frmTS_CW_QYKJZD_KC_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            // The final true is passed on the first build; tsbSelect_Click passes false when
            // rebuilding after a selection.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,true);
            // Setting the flag before calling the handler directly is what makes the handler do a
            // full load; without it the call would return at once.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // Only QYDM 22 gets the informational prompt; other values show nothing.
            switch (PublicInfo.Sys_Comp.QYDM)
            {
                case 22:
                    MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
                    break;
            }
        }

        /// <summary>
        /// Fills sheet inBDH from the stored records at most once per sheet; later calls only
        /// reapply the formula setting and return. Throws if the sheet's XML layout has not been
        /// loaded.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this Tag, sv stays this detached empty sheet and the loaders
            // write into it without effect. When several sheets match, the last one wins.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The unboxing cast throws InvalidCastException if a sheet's Tag is null or not a
                // boxed int.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Checked before any cell is touched, so a sheet whose layout is missing fails with an
            // exception rather than being partly filled.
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
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Applies the sheet's stored formula-check setting on every activation,
                    // including repeat ones that return right after.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData is the load-once guard; it is set before the loaders run, so an
                    // exception while loading still leaves the sheet marked as loaded.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }
            // Tags other than these four load nothing beyond the formula setting.
            if (inBDH == 99011)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == 99012)
            {
                LoadCWBB2(sv);
            }
            if (inBDH == 99013)
            {
                LoadCWBB3(sv);
            }
            if (inBDH == 99014)
            {
                LoadCWBB4(sv);
            }
        }
        /// <summary>
        /// Fills the header cells and both column groups of sheet 99011 from the stored header and
        /// detail records for the current period, and sets the formula-check toggle from the
        /// header's SFGSJY. Header cells are written to fpSpread1.ActiveSheet while figures go to
        /// sv, so the caller must have made sv active first, as fpSpread1_ActiveSheetChanged does.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string sq = string.Empty;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Writes today's date, not a date from the stored record, each time the sheet is
            // loaded.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) drops the first seven characters of the period span text; a span string
            // shorter than seven characters throws ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The header record is keyed by G3_djxh, sheet code and period string; null means
            // nothing was saved for this period yet.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99011, sssq);
            if (model != null)
            {
                // SFGSJY = 1 turns formula checking on and any other value turns it off. The
                // handler is called explicitly because CheckedChanged only fires when Checked
                // actually changes, and the flag must still be written for this sheet.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载数据
                IList<TS_CW_QYKJZD_KC_Zcfzb> result = BLLInstance.CreateTS_CW_QYKJZD_KC_Zcfzb().GetModelList("BXH=" + model.BXH);
                // Rows 5 to 40 hold two column groups: column 1 identifies the left item, whose
                // values go to columns 2 and 3, and column 5 the right item, whose values go to
                // columns 6 and 7.
                for (int i = 5; i <= 40; i++)
                {
                    // A row's column-1 text is turned into an integer and matched against each
                    // record's LC; when several records match, the last one written wins.
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < result.Count-5; j++)
                    {
                        if (result[j].LC == lc1)
                        {
                            sv.Cells[i, 2].Text = result[j].NCS.ToString();
                            sv.Cells[i, 3].Text = result[j].QMS.ToString();
                        }
                        if (result[j].LC == lc2)
                        {
                            sv.Cells[i, 6].Text = result[j].NCS.ToString();
                            sv.Cells[i, 7].Text = result[j].QMS.ToString();
                        }
                    }
                }
                for (int i = 0; i < 5; i++)
                {
                    sv.Cells[(i + 42), 6].Text = result[(i + 61)].QMS.ToString();
                }

            }
            else
            {
                // With no saved header, formula checking defaults to on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Runs on both paths, so zcfzb is refreshed from the active sheet whether or not
            // stored data existed.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);

            // Refreshes the report status display for the period after the cells are filled.
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Fills sheet 99012 the same way as LoadCWBB1 but with one column group: rows 5 to 22, the
        /// item code in column 1 and values in columns 2 and 3. Its period text goes to cell [3,2]
        /// instead of [2,6], and it writes no date cell.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string sq = string.Empty;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99012, sssq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载数据
                IList<TS_CW_QYKJZD_KC_Syb> result = BLLInstance.CreateTS_CW_QYKJZD_KC_Syb().GetModelList("BXH=" + model.BXH);
                // An empty detail list leaves the template values untouched, while the formula
                // setting from the header still applies.
                if (result.Count > 0)
                {
                    for (int i = 5; i <= 22; i++)
                    {
                        int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < result.Count; j++)
                        {
                            if (result[j].LC == lc1)
                            {
                                sv.Cells[i, 2].Text = result[j].BYS.ToString();
                                sv.Cells[i, 3].Text = result[j].BNLJ.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Fills sheet 99013 with the same single-group pattern as LoadCWBB2, over rows 5 to 12,
        /// putting BNSJ in column 2 and SNSJ in column 3.
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string sq = string.Empty;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99013, sssq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载数据
                IList<TS_CW_QYKJZD_KC_Lrfpb> result = BLLInstance.CreateTS_CW_QYKJZD_KC_Lrfpb().GetModelList("BXH=" + model.BXH);
                if (result.Count > 0)
                {
                    for (int i = 5; i <= 12; i++)
                    {
                        int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < result.Count; j++)
                        {
                            if (result[j].LC == lc1)
                            {
                                sv.Cells[i, 2].Text = result[j].BNSJ.ToString();
                                sv.Cells[i, 3].Text = result[j].SNSJ.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Fills sheet 99014 over rows 6 to 39 with two groups that share one record type: the item
        /// code in column 1 feeds column 2, and the code in column 4 feeds column 5, both from JE.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string sq = string.Empty;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99014, sssq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载数据
                IList<TS_CW_QYKJZD_KC_Cwzkbdb> result = BLLInstance.CreateTS_CW_QYKJZD_KC_Cwzkbdb().GetModelList("BXH=" + model.BXH);
                if (result.Count > 0)
                {
                    for (int i = 6; i <= 39; i++)
                    {
                        int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        // Both groups are matched against the same result list, so a record whose
                        // LC appears in both columns fills both cells.
                        int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);

                        for (int j = 0; j < result.Count; j++)
                        {
                            if (result[j].LC == lc1)
                            {
                                sv.Cells[i, 2].Text = result[j].JE.ToString();
                            }
                            if (result[j].LC == lc2)
                            {
                                sv.Cells[i, 5].Text = result[j].JE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        /// <summary>
        /// Returns false, after warning, only when formula checking is on, the sheet is 99011, and
        /// row 40 does not balance. Column 2 must equal column 6 and column 3 must equal column 7
        /// after decimal conversion. Other sheets, and any sheet with checking off, always pass.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 99011)
                {
                    // For example, 1,000 in [40,2] against 999 in [40,6] fails even if columns 3
                    // and 7 agree; either pair being unequal is enough.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[40, 6].Text) || TS_DataConvert.GetDecimalFromCellText(sv.Cells[40, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[40, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n31行数据不等于61行数据");
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Saves only the active sheet. StopCellEditing comes first so a value still in the cell
        /// editor is committed to the cell text before it is read.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            try
            {
                // Returns before the try-finally style log below, so a failed balance check writes
                // no operation log.
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;
                if ((int)fpSpread1.ActiveSheet.Tag == 99011)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99012)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99013)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99014)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                // The editing flag is cleared only after the save succeeds; an exception keeps the
                // sheet marked as unsaved.
                MessageEx.ShowOkMsg("保存成功！");

                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Sits outside the try, so it also runs after a caught exception.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-勘察设计-保存数据");
        }

        #region "保存数据"
        /// <summary>
        /// Writes sheet 99011 for the current period: ensures a header record exists, stores the
        /// formula-check flag on it, then replaces all its detail rows with those read from the
        /// sheet.
        /// </summary>
        private void SaveSheet1(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet's Tag doubles as the key for its formula-check flag in pubXMLFileLst.
            int FormulaType = (int)sheet.Tag;
            #region "资产负债表"
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99011, sssq);
            if (model == null)
            {
                // Created with the current formula flag and timestamp. It is read back right after
                // Add so the code below works with the stored record, including its BXH.
                TS_BB_BSY BSInfo = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99011,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(BSInfo);
                
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99011, sssq);
            }
            if (model != null)
            {
                
                // Also runs for an existing header, so re-saving with checking toggled updates
                // SFGSJY.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_QYKJZD_KC_Zcfzb> mList = new List<TS_CW_QYKJZD_KC_Zcfzb>();

                // The left group is read from columns 0 to 3. Rows whose column-1 text converts to
                // 0 are treated as label or blank rows and skipped.
                for (int i = 5; i <= 40; i++)
                {
                    TS_CW_QYKJZD_KC_Zcfzb detail = new TS_CW_QYKJZD_KC_Zcfzb();
                    detail = new TS_CW_QYKJZD_KC_Zcfzb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }
                // The right group is read from columns 4 to 7 of the same rows and goes into the
                // same list, so both groups share one BXH.
                for (int i = 5; i <= 40; i++)
                {
                    TS_CW_QYKJZD_KC_Zcfzb detail = new TS_CW_QYKJZD_KC_Zcfzb();
                    detail = new TS_CW_QYKJZD_KC_Zcfzb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }

                // Five extra rows below the grid get fixed LC values rather than one read from the
                // sheet: i = 0 reads row 42 with LC 62, and i = 4 reads row 46 with LC 66. Only
                // column 6 is stored, as QMS.
                for (int i = 0; i < 5; i++)
                {
                    TS_CW_QYKJZD_KC_Zcfzb detail = new TS_CW_QYKJZD_KC_Zcfzb();
                    detail = new TS_CW_QYKJZD_KC_Zcfzb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[42 + i, 0].Text.Trim().ToString(),
                        LC = (62 + i),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[42 + i, 6].Text),
                    };
                    if (detail.LC == 0)

                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }

                // Replaces the stored detail set for this header in one call, so rows no longer in
                // the list are removed.
                BLLInstance.CreateTS_CW_QYKJZD_KC_Zcfzb().DeleteAddTran(model.BXH, mList);
            }
            #endregion"end"
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-勘察设计-保存数据");
            // Refreshes the status display so the period shows as saved.
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Same save pattern as SaveSheet1 for sheet 99012, reading rows 5 to 22: the item name
        /// from column 0, the code from column 1, and values from columns 2 and 3.
        /// </summary>
        private void SaveSheet2(FarPoint.Win.Spread.SheetView sheet)
        {
            int FormulaType = (int)sheet.Tag;
            #region "损益表"
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99012, sssq);
            if (model == null)
            {
                TS_BB_BSY BSInfo = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99012,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(BSInfo);
                
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99012, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_QYKJZD_KC_Syb> mList = new List<TS_CW_QYKJZD_KC_Syb>();

                for (int i = 5; i <= 22; i++)
                {
                    if (i == 26)
                    {
                        continue;
                    }
                    TS_CW_QYKJZD_KC_Syb detail = new TS_CW_QYKJZD_KC_Syb();
                    detail = new TS_CW_QYKJZD_KC_Syb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }

                BLLInstance.CreateTS_CW_QYKJZD_KC_Syb().DeleteAddTran(model.BXH, mList);
            }
            #endregion"end"
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-勘察设计-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Same save pattern for sheet 99013, reading rows 5 to 12 and storing columns 2 and 3 as
        /// BNSJ and SNSJ.
        /// </summary>
        private void SaveSheet3(FarPoint.Win.Spread.SheetView sheet)
        {
            int FormulaType = (int)sheet.Tag;
            #region "利润分配表"
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99013, sssq);
            if (model == null)
            {
                TS_BB_BSY BSInfo = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99013,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(BSInfo);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99013, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_QYKJZD_KC_Lrfpb> mList = new List<TS_CW_QYKJZD_KC_Lrfpb>();

                for (int i = 5; i <= 12; i++)
                {
                    if (i == 26)
                    {
                        continue;
                    }
                    TS_CW_QYKJZD_KC_Lrfpb detail = new TS_CW_QYKJZD_KC_Lrfpb();
                    detail = new TS_CW_QYKJZD_KC_Lrfpb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }

                BLLInstance.CreateTS_CW_QYKJZD_KC_Lrfpb().DeleteAddTran(model.BXH, mList);
            }
            #endregion"end"
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-利润分配表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        /// <summary>
        /// Same save pattern for sheet 99014, reading rows 6 to 39 twice: columns 0 to 2 for the
        /// left group and columns 3 to 5 for the right, both into one list.
        /// </summary>
        private void SaveSheet4(FarPoint.Win.Spread.SheetView sheet)
        {
            int FormulaType = (int)sheet.Tag;
            #region "财务状况变动表"
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99014, sssq);
            if (model == null)
            {
                TS_BB_BSY BSInfo = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99014,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(BSInfo);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99014, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormulaType);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_QYKJZD_KC_Cwzkbdb> mList = new List<TS_CW_QYKJZD_KC_Cwzkbdb>();

                for (int i = 6; i <= 39; i++)
                {
                    TS_CW_QYKJZD_KC_Cwzkbdb detail = new TS_CW_QYKJZD_KC_Cwzkbdb();
                    detail = new TS_CW_QYKJZD_KC_Cwzkbdb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }
                for (int i = 6; i <= 39; i++)
                {
                    TS_CW_QYKJZD_KC_Cwzkbdb detail = new TS_CW_QYKJZD_KC_Cwzkbdb();
                    detail = new TS_CW_QYKJZD_KC_Cwzkbdb
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (detail.LC == 0)
                        continue;
                    this.fpSpread1.StopCellEditing();
                    mList.Add(detail);
                }
                // One call replaces both groups together, so saving never leaves the sheet with
                // only half its rows stored.
                BLLInstance.CreateTS_CW_QYKJZD_KC_Cwzkbdb().DeleteAddTran(model.BXH, mList);
            }
            #endregion"end"
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-财务状况变动表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        #endregion"保存数据"

        /// <summary>
        /// Turns Enter into Tab so the cursor moves to the next cell. SendWait blocks until the
        /// simulated key has been processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Does the full per-sheet refresh (layout, stored data, filling notes and declare lock),
        /// but only once per armed bIsClickSheet. Callers that switch sheets in code set the flag
        /// first, as Shown, Save_SB_All and tsbExport_Click do.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            //如果当前是打开报表，取消下面代码完成加载数据
            //因为用户打开报表时，也会触发ActiveSheetChanged事件，但打开报表不需要自动加载数据
            if (!bIsClickSheet)
            {
                return;
            }
            // Cleared before loading, so an exception in the steps below still leaves the flag
            // disarmed.
            bIsClickSheet = false;
            // Makes sure the active sheet's layout is built; this must come first because
            // Load_SB_Data throws when IsLoadXML is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            this.Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Shows the filling notes for the active sheet's code in the lower text box.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = string.Empty;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            // Locks cells if a declaration exists for the TYMB tax code in this period. It runs on
            // every armed activation, so a freshly loaded sheet gets the current lock state.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), sssq);
        }

        /// <summary>
        /// Only arms the flag. The ActiveSheetChanged that follows a tab click performs the load,
        /// while sheet changes made without a tab click do not.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否已编辑表单
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports whether any sheet still carries its editing flag in pubXMLFileLst.
            // tsbDeclare_Click uses the same check to block declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any keystroke in a cell editor marks the active sheet as unsaved until a save clears
            // the flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        /// <summary>
        /// Blanks the active sheet's input cells, but only if TS_SB_Declare allows editing that
        /// sheet for the period and the user confirms.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            // IfCanEditMsg is checked before the confirmation prompt, so a blocked sheet never
            // asks the question.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sssq))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Ends any open cell edit first so the editor does not write its value back after
                // the clear.
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Deletes this period's declaration record for the TYMB code, after confirmation, and
        /// unlocks the active sheet. Without a record it only shows a warning.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (cwjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            DeclarationInfo model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.TYMB).ToString(), sssq);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes by the record's BXH; the status refresh right after shows the period
                    // as no longer declared.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(model.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, sssq);

                    // Visits every cell of the active sheet only, making it focusable again and
                    // restoring black text.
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

        #region "保存全部"
        /// <summary>
        /// 保存全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Saves every sheet in three passes. First each sheet is activated with the flag armed so
        /// its stored data is loaded. Then every loaded sheet is validated, stopping at the first
        /// failure. Then the sheets are saved one by one with their editing flags cleared. Any
        /// exception closes the progress form and shows one error message.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frmPro = new frmProgress();
            try
            {
                frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer progress: with 4 sheets the values are 0, 25, 50 and 75, so 100 is
                    // never reached before the form closes.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Reads the caption from pubXMLFileLst by sheet index, which assumes the list
                    // and the sheet collection are in the same order.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Arms bIsClickSheet and then calls the handler directly, so every sheet
                        // is loaded even if setting ActiveSheet does not raise the event.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Rethrows so the outer catch stops the whole save at the first sheet that
                        // fails to load.
                        throw;
                    }
                }
                frmPro.Close();

                TS_XMLFileInfoEx loadedTemp;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    loadedTemp =
                        pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int) fpSpread1.Sheets[i].Tag);
                    // Sheets whose data was never loaded are skipped by validation.
                    if (!loadedTemp.IsLoadData)
                    {
                        continue;
                    }
                    // Validation finishes for every sheet before anything is written, so a failing
                    // 99011 stops the run with no sheet saved; that sheet is activated so the user
                    // sees it.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                frmPro.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    //判断报表代号，保存不同表单数据
                    if ((int)fpSpread1.Sheets[i].Tag == 99011)
                    { SaveSheet1(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99012)
                    { SaveSheet2(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99013)
                    { SaveSheet3(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == 99014)
                    { SaveSheet4(fpSpread1.Sheets[i]); }

                    // Each sheet's editing flag is cleared right after its own save, so an
                    // exception partway leaves the later sheets still marked as unsaved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                frmPro.Close();
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-保险公司-全部保存数据");
        }
        #endregion
        /// <summary>
        /// Refuses while any sheet has unsaved edits, then runs the declaration dialog and shows
        /// its outcome in the lower panel. Finally it re-locks the sheets for the period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frmSBUI = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.TYMB };
            frmSBUI.ShowDialog();

            // Only mandatory reports that are still unsaved are listed in the table grid.
            List<TS_SB_SBReport> lstCodeName = frmSBUI.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstCodeName.Count > 0)
            {
                dgvBXX.DataSource = lstCodeName;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists are non-empty, this assignment runs last, so the review results tab
            // ends up selected.
            if (frmSBUI.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmSBUI.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The panel opens and the notes button shows as checked only when there is something
            // to display.
            if (lstCodeName.Count > 0 || frmSBUI.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The sheets are re-locked whether or not the dialog declared anything, using the
            // period string chosen by CW_YJNBZ.
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (cwjnbz)
            {
                case 1:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user change which reports are shown. On OK the workbook is rebuilt from the
        /// edited list; on cancel the previous list is restored unchanged.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //选择已申报和增加的报表
            string strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(strSSSQ);
            // The old reference is kept and a new list is assigned before LoadTS_XMLFileInfo runs,
            // because that method clears pubXMLFileLst in place and would otherwise empty the old
            // list as well.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.Eprise2005;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> ModifXMLFileInfo = frmSel.pubXMLFileInfoLst;
                //Excel数组存储类的相关引用和数据切换
                pubXMLFileLst = ModifXMLFileInfo;
                // Passes false, unlike the first build in the Shown handler.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Toggles formula checking and marks the sheet as edited, so the changed setting has to be
        /// saved before declaring.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Assigning the opposite value always changes Checked, so tsbFormula_CheckedChanged
            // runs and records the new setting.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the toggle state for the active sheet in pubXMLFileLst and applies it to the
        /// sheet. The button text turns red while checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the active sheet's Tag, so the loaders must make the target sheet active before
            // they set tsbFormula.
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
        /// The notes button's checked state and the lower panel's visibility are kept opposite to
        /// each other's collapsed state.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Loads every sheet the same way as the first pass of Save_SB_All, then exports the
        /// workbook to Excel using the form caption.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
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
                        // A sheet that fails to load is only logged, so the export still goes
                        // ahead with whatever that sheet holds.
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
                // Only an error outside the per-sheet loop, such as showing the progress form,
                // cancels the export.
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Reports any failure from ExcelDownload in a warning box that includes the exception
        /// text.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(string.Format("下载Excel模板发生错误！\r\n{0}", ex.Message));
            }
        }

        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] resource = System.Text.Encoding.Default.GetBytes("财务报表-事业类-下载模板");

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 9901:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-资产负债表";
                    break;
                case 9902:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    break;
                case 9903:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    resource = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(resource, 0, resource.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Reports any failure from ExcelImport in a warning box that includes the exception text.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(string.Format("导入Excel发生错误！\r\n{0}", ex.Message));
            }
        }
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Opens the declaration result form modally; its button is hidden in Frm Load, so this
        /// runs only if something makes the button visible again.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result tempUI = new frmTS_SB_Result();
            tempUI.ShowDialog();
        }

        /// <summary>
        /// 更新财务报表-企业会计制度-勘察设计的状态
        /// </summary>
        public void UpdateSBState()
        {
            // Re-applies the declare lock to the sheets for the current period's string, with the
            // same period choice as tsbDeclare_Click.
            int cwjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (cwjnbz)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TYMB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
    }

}
