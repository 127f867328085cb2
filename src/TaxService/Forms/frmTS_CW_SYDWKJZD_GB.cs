/*
 * Shows a group of financial statements in one FarPoint spreadsheet, one sheet per report, and
 * moves their figures between the sheets and the database for the reporting period. On Shown,
 * LoadTS_XMLFileInfo builds pubXMLFileLst, the list of report descriptors; FpSOperater builds the
 * sheets from it; and each sheet is filled by Load_SB_Data the first time
 * fpSpread1_ActiveSheetChanged processes it. Saving goes through a per-period header record
 * (TS_BB_BSY) whose BXH keys the detail rows written by SaveSheet1 to SaveSheet3. The period
 * string comes from PublicInfo.Sys_Comp.CW_YJNBZ in nearly every handler, with monthly as the
 * fallback. The bIsClickSheet flag and the load and edit flags in pubXMLFileLst are the state
 * these steps share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 适用广播事业单位会计制度的企业 
    /// </summary>
    public partial class frmTS_CW_SYDWKJZD_GB : Form, IFormState, ITS_SB_DeclareState
    {
        private decimal[] srzc;
        /// <summary>
        /// Starts as a 150-slot placeholder from init_var and is replaced by the result of
        /// frmTS_SB_Extract.init_str_model at the end of LoadCWBB1.
        /// </summary>
        private String[] zcfzb;
        /// <summary>
        /// Set by init_var to the start and end strings of the current month, season or year,
        /// matching the company's reporting frequency.
        /// </summary>
        private String sq_start = "";
        private String sq_stop = "";

        public frmTS_CW_SYDWKJZD_GB()
        {
            InitializeComponent();

            srzc = new decimal[100];

            // init_var reads PublicInfo.Sys_Comp, so company information must be in place before
            // this form is constructed.
            init_var();
        }

        /// <summary>
        /// Defaults to EnumModuleType.纳税申报. Callers must set ModuleType before the form loads,
        /// because frmTS_CW_SYDWKJZD_GB_Load reads it only once, to hide the declare and feedback
        /// buttons.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.纳税申报;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        public void init_var()
        {

            // Selects the period bounds from the frequency code. For example, the season value
            // takes SeasonStartString and SeasonEndString, and any value not listed falls back to
            // the month bounds.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            // Gives zcfzb a placeholder so it is never null before LoadCWBB1 rebuilds it from the
            // balance-sheet layout.
            zcfzb = new string[150];
        }

        /// <summary>
        /// One descriptor per report that may appear as a sheet. IsLoadXML and IsLoadData track
        /// whether a sheet's layout and stored data have been loaded, and FpSOperater also keeps
        /// edit and formula-check state in these entries. The code looks entries up by BDH, which
        /// must match a sheet's Tag, and Save_SB_All and tsbExport_Click also index the list by
        /// sheet position.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        private void LoadTS_XMLFileInfo()
        {
            // Clears the list the field currently points to. tsbSelect_Click therefore swaps in a
            // new list before calling this, so the old descriptors and their flags survive.
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> tsBBBXXLst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度);
            // Orders the descriptors by OrderNo so sheets are built in that order, whatever order
            // GetModelList returns.
            tsBBBXXLst = tsBBBXXLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < tsBBBXXLst.Count; i++)
            {
                // The template path is relative to the application's startup folder. Only reports
                // with IsMust == 1 start out mandatory and visible; all others start hidden, and
                // no entry has its layout or data loaded yet.
                TS_XMLFileInfoEx fileInfo = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = tsBBBXXLst[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", tsBBBXXLst[i].XmlPath),
                    IsMust = (tsBBBXXLst[i].IsMust == 1) ? true : false,
                    IsVisible = (tsBBBXXLst[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(fileInfo);
            }

            // Picks the period string used to look up the taxpayer's saved report selection, with
            // the same frequency mapping and monthly fallback as init_var.
            String bblx = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    bblx = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    bblx = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    bblx = TS_SB_Date.YearString;
                    break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;
            }

            // Any report the taxpayer selected for this period becomes visible. For example, a
            // descriptor with IsMust 0 whose BDH appears in this list ends up with IsVisible true,
            // while a must-fill report stays visible either way.
            List<TS_BB_BXXSel> tsBBBXXSelLst = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度, bblx);
            for (int i = 0; i < tsBBBXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Stops at the first descriptor with a matching BDH, so only one entry per
                    // selected BDH is affected.
                    if (tsBBBXXSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        private void frmTS_CW_SYDWKJZD_GB_Load(object sender, EventArgs e)
        {
            // In the web declaration mode, declaring and feedback are handled elsewhere, so both
            // buttons are hidden. Any other mode leaves the toolbar as designed.
            switch (ModuleType)
            {
                case EnumModuleType.纳税申报:
                    break;
                case EnumModuleType.web纳税申报:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            // Lets pending window messages run first, so the split container has its final size
            // before SplitterDistance is computed from it.
            Application.DoEvents();

            scTBSM.Panel2Collapsed = true;
            // Uses integer division before multiplying. A height of 509 gives 509 / 3 = 169, then
            // 169 * 2 = 338, so the info panel gets about a third once it is expanded.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Both grids show only their designer columns, bound through DataPropertyName, so
            // extra properties on the bound report and result objects are not added as columns.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Hides feedback in every module type, after the switch above.
            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_SYDWKJZD_GB_Shown(object sender, EventArgs e)
        {
            // The descriptors must exist before the sheets are built from them. The flag must be
            // armed before the explicit handler call, or fpSpread1_ActiveSheetChanged would return
            // without loading the first sheet.
            LoadTS_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;

            fpSpread1_ActiveSheetChanged(null, null);

            // Only companies whose QYDM is 22 are told how to switch the financial report
            // category.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        private void Load_SB_Data(int inBDH)
        {
            // Takes the last sheet whose Tag equals inBDH. If none matches, sv stays a new,
            // detached SheetView, so the loaders below write into nothing visible. Every sheet Tag
            // must hold a boxed int, or the cast throws.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // A sheet's data cannot be loaded before its layout, so a descriptor whose IsLoadXML
            // is still false aborts the load with an exception.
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
                    // Reapplies the stored formula-check state on every activation, even when the
                    // data is already loaded, so the toolbar button reflects the sheet now shown.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // Data is read from the database only once per sheet. Later activations return
                    // here, so unsaved edits are not overwritten by stored values.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the loader runs. Save_SB_All and its validation
                        // rely on it to know which sheets hold data.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            // Sheet Tags choose the loader. A Tag that matches none of these three leaves the
            // sheet as built from its layout.
            if (inBDH == 99091)
            {
                LoadCWBB1(sv);
            }

            if (inBDH == 99092)
            {
                LoadCWBB2(sv);
            }

            if (inBDH == 99093)
            {
                LoadCWBB3(sv);
            }

        }

        private void LoadCWBB1(SheetView sv)
        {

            // Unlike the other handlers, this switch uses literal codes 1, 2 and 3 rather than
            // enumCW_YJNBZ members. SSSQ is the period key for the database lookup, and sq_text is
            // the text shown in the header.
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String sq_text = string.Empty;
            switch (swzd)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    sq_text = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    sq_text = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
            }

            //根据新版本进行日期相应修改
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Drops the first seven characters of the period span text. The default case uses the
            // monthly span text.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sq_text.ToString().Substring(7);

            // These header cells, like the date cells above, are written to the active sheet while
            // the figures go to sv. The two are the same sheet when this is reached through
            // fpSpread1_ActiveSheetChanged.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The header record is keyed by the taxpayer's registration key, the report's UI code
            // and the period. Its absence means nothing has been saved for this period yet.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表, SSSQ);
            if (tbb != null)
            {
                // The handler is called explicitly because assigning the value Checked already has
                // raises no CheckedChanged event, and the stored state must still be written to
                // pubXMLFileLst and applied to the sheet.
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Fetches the detail rows by a filter string built from the header key.
                IList<TS_CW_SYDWKJZD_GB_Zcfzb> tsCWZCFZB = BLLInstance.CreateTS_CW_SYDWKJZD_GB_Zcfzb().GetModelList("BXH=" + tbb.BXH);

                // Rows 5 to 41 hold two side-by-side blocks. Columns 0–3 are item, line number,
                // and the two amount columns; columns 4–7 repeat that for the right-hand half.
                for (int i = 5; i <= 41; i++)
                {
                    int ORDERNO = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int ORDERNO_RIGHT = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < tsCWZCFZB.Count; j++)
                    {
                        // Places a stored row wherever its LC equals a line number on either side.
                        // A record with LC 12 fills columns 2–3 of the row whose column 1 reads
                        // 12, and columns 6–7 of any row whose column 5 reads 12.
                        if (tsCWZCFZB[j].LC == ORDERNO)
                        {
                            sv.Cells[i, 2].Text = tsCWZCFZB[j].NCS.ToString();
                            sv.Cells[i, 3].Text = tsCWZCFZB[j].QMS.ToString();
                        }
                        if (tsCWZCFZB[j].LC == ORDERNO_RIGHT)
                        {
                            sv.Cells[i, 6].Text = tsCWZCFZB[j].NCS.ToString();
                            sv.Cells[i, 7].Text = tsCWZCFZB[j].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved header, formula checking is switched on and the sheet keeps its
                // template values.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Rebuilt after the values are filled in, from the active sheet, so it reflects the
            // figures just loaded.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report's status display for this period after loading.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        private void LoadCWBB2(SheetView sv)
        {

            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String sq_text = string.Empty;

            switch (swzd)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    sq_text = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    sq_text = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
            }

            //根据新版本进行日期相应修改
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq_text.ToString().Substring(7);


            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Same header lookup as LoadCWBB1, but for this report's UI code. Values go only into
            // columns 2 and 3 of each row.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报, SSSQ);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_GB_Srzcb_yb> tsCWSRZCB_YB = BLLInstance.CreateTS_CW_SYDWKJZD_GB_Srzcb_yb().GetModelList("BXH=" + tbb.BXH);
                // An empty detail list leaves the template values untouched, but the formula state
                // from the header is still applied.
                if (tsCWSRZCB_YB.Count > 0)
                {
                    // Rows 5 to 29 carry a line number in column 1. Each stored record whose LC
                    // matches fills that row's two amount columns, BYS and BNLJ.
                    for (int i = 5; i <= 29; i++)
                    {
                        int ORDERNO = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < tsCWSRZCB_YB.Count; j++)
                        {
                            if (tsCWSRZCB_YB[j].LC == ORDERNO)
                            {
                                sv.Cells[i, 2].Text = tsCWSRZCB_YB[j].BYS.ToString();
                                sv.Cells[i, 3].Text = tsCWSRZCB_YB[j].BNLJ.ToString();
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

        private void LoadCWBB3(SheetView sv)
        {

            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String sq_text = string.Empty;
            switch (swzd)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    sq_text = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    sq_text = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    sq_text = TS_SB_Date.MonthSpanString;
                    break;
            }

            //根据新版本进行日期相应修改
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq_text.ToString().Substring(7);


            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表, SSSQ);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_GB_Czbzsrzcb> tsCWCZBZSRZCB = BLLInstance.CreateTS_CW_SYDWKJZD_GB_Czbzsrzcb().GetModelList("BXH=" + tbb.BXH);
                if (tsCWCZBZSRZCB.Count > 0)
                {
                    // Rows 5 to 51 are scanned, and each row's column-1 line number decides how
                    // many amounts are restored.
                    for (int i = 5; i <= 51; i++)
                    {
                        int ORDERNO = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        if (ORDERNO <= 14 || ORDERNO >= 41)
                        {
                            for (int j = 0; j < tsCWCZBZSRZCB.Count; j++)
                            {
                                if (tsCWCZBZSRZCB[j].LC == ORDERNO)
                                {
                                    sv.Cells[i, 2].Text = tsCWCZBZSRZCB[j].BNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tsCWCZBZSRZCB.Count; j++)
                            {
                                if (tsCWCZBZSRZCB[j].LC == ORDERNO)
                                {
                                    sv.Cells[i, 2].Text = tsCWCZBZSRZCB[j].BNS.ToString();
                                    sv.Cells[i, 3].Text = tsCWCZBZSRZCB[j].SNS.ToString();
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

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Validation runs only while formula checking is on. With it off, every sheet passes.
            if (tsbFormula.Checked)
            {
                // Only the sheet tagged 99091 has a rule. Row 41 must match across the two blocks:
                // column 2 must equal column 6, and column 3 must equal column 7. For example, 100
                // vs 100 and 200 vs 199 fails on the second pair, shows a warning and returns
                // false.
                if ((int)sv.Tag == 99091)
                {
                    //67行数据qmshj		等于	135行数据qshj
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text) || TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n67行数据不等于135行数据");
                        return false;
                    }
                }
            }
            // Sheets with any other Tag always pass.
            return true;
        }

        #region Toolbar
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the value still in the cell editor, so the save reads what the user typed.
            fpSpread1.StopCellEditing();

            try
            {//针对当前表进行保存。。

                // When validation fails, this return skips the success message, the edit-flag
                // reset and the operation log below.
                if (!Check_Data(fpSpread1.ActiveSheet)) { return; }
                // Dispatches on the active sheet's Tag. A sheet matching none of the three codes
                // still reports success and has its edit flag cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved mark only after a save that did not throw, so
                // tsbDeclare_Click still sees pending edits after a failed save.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Placed after the catch, so the log entry is written whether saving succeeded or
            // failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-广播事业单位-保存数据");
        }
        private void SaveSheet1(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the header for this report and period with the same key LoadCWBB1 uses, so
            // saved rows are found again on load.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表, SSSQ);
            if (tbb == null)
            {
                // The first save in a period creates the header. Its SFGSJY records whether
                // formula checking is on for this sheet, and DJXH ties it to the same registration
                // key used in the lookup.
                TS_BB_BSY tbb_temp = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh//财务报表新增G3_djxh字段，用于版本切换时区分报表。
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbb_temp);
                // Reads the header back after Add to obtain its BXH, which the detail rows need.
                tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表, SSSQ);
            }

            if (tbb != null)
            {
                // An existing header has its formula-check flag refreshed from the sheet's current
                // state on every save.
                tbb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tbb);

                #region tx 存储表1
                List<TS_CW_SYDWKJZD_GB_Zcfzb> tx = new List<TS_CW_SYDWKJZD_GB_Zcfzb>();

                // Collects the left block: columns 0–3 of rows 5 to 41, with column 1 as the line
                // number.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_GB_Zcfzb data = new TS_CW_SYDWKJZD_GB_Zcfzb();

                    data = new TS_CW_SYDWKJZD_GB_Zcfzb
                    {
                        BXH = tbb.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };

                    // Rows whose line number converts to 0 are skipped, so heading or blank rows
                    // are not stored.
                    if (data.LC == 0) { continue; }

                    fpSpread1.StopCellEditing();

                    tx.Add(data);
                }

                // Collects the right block from columns 4–7 of the same rows, into the same list.
                // Line numbers therefore need to be distinct across both blocks for LoadCWBB1 to
                // put each value back in one place.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_GB_Zcfzb data = new TS_CW_SYDWKJZD_GB_Zcfzb();

                    data = new TS_CW_SYDWKJZD_GB_Zcfzb
                    {
                        BXH = tbb.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };

                    if (data.LC == 0) { continue; }

                    fpSpread1.StopCellEditing();
                    tx.Add(data);
                }
                // The full row set for this header is passed in one call with the header key.
                BLLInstance.CreateTS_CW_SYDWKJZD_GB_Zcfzb().DeleteAddTran(tbb.BXH, tx);
                #endregion

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-广播事业单位会计制度-资产负债表-保存数据");

            // Refreshes the status display so the sheet shows it has saved data for the period.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        private void SaveSheet2(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报, SSSQ);
            if (tbb == null)
            {
                TS_BB_BSY tbb_temp = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报,
                    SSSQ = SSSQ,

                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh//财务报表新增G3_djxh字段，用于版本切换时区分报表。
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbb_temp);
                tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报, SSSQ);
            }

            if (tbb != null)
            {
                tbb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tbb);


                #region tx 存储表2
                List<TS_CW_SYDWKJZD_GB_Srzcb_yb> tx = new List<TS_CW_SYDWKJZD_GB_Srzcb_yb>();

                // Stores rows 5 to 29 as item, line number, BYS and BNLJ, matching the columns
                // LoadCWBB2 reads back.
                for (int i = 5; i <= 29; i++)
                {

                    TS_CW_SYDWKJZD_GB_Srzcb_yb data = new TS_CW_SYDWKJZD_GB_Srzcb_yb();

                    data = new TS_CW_SYDWKJZD_GB_Srzcb_yb
                    {
                        BXH = tbb.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };

                    if (data.LC == 0) { continue; }

                    fpSpread1.StopCellEditing();

                    tx.Add(data);
                }

                // The complete row set and the header key go in one call, as in SaveSheet1.
                BLLInstance.CreateTS_CW_SYDWKJZD_GB_Srzcb_yb().DeleteAddTran(tbb.BXH, tx);
                #endregion

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-广播事业单位会计制度-收入支出表-月报-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        private void SaveSheet3(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表, SSSQ);
            if (tbb == null)
            {
                TS_BB_BSY tbb_temp = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表,
                    SSSQ = SSSQ,

                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh//财务报表新增G3_djxh字段，用于版本切换时区分报表。
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbb_temp);
                tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表, SSSQ);
            }

            if (tbb != null)
            {
                tbb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tbb);


                #region tx 存储表3
                List<TS_CW_SYDWKJZD_GB_Czbzsrzcb> tx = new List<TS_CW_SYDWKJZD_GB_Czbzsrzcb>();
                // Column 3 is saved as SNS for every row, but LoadCWBB3 restores it only for line
                // numbers 15 to 40.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_SYDWKJZD_GB_Czbzsrzcb data = new TS_CW_SYDWKJZD_GB_Czbzsrzcb();
                    data = new TS_CW_SYDWKJZD_GB_Czbzsrzcb
                    {
                        BXH = tbb.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };

                    if (data.LC == 0) { continue; }

                    fpSpread1.StopCellEditing();

                    tx.Add(data);
                }

                BLLInstance.CreateTS_CW_SYDWKJZD_GB_Czbzsrzcb().DeleteAddTran(tbb.BXH, tx);
                #endregion

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-广播事业单位会计制度-财政补助收入支出表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Makes Enter behave like Tab in the spreadsheet, moving to the next cell. SendWait
            // returns only after the key has been processed.
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx item in pubXMLFileLst)
            {
                if ((int)sheet.Tag == 9901)
                {

                }
            }
        }

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. Only a tab click, or code that sets the flag
        /// first, lets the next sheet change load data; the handler clears it straight away.
        /// </summary>
        private bool bIsClickSheet = false;

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Ignores sheet changes that were not armed and calls while no sheet is active.
            // Clearing the flag at once means a second notification for the same switch does
            // nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) { return; }
            bIsClickSheet = false;

            // The layout must be loaded before Load_SB_Data, which throws if the descriptor's
            // IsLoadXML is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            // Shows the filling instructions for the newly active sheet's Tag in the info panel.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = string.Empty;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Reapplies the declaration lock for the current period each time a sheet is
            // processed, with the same "4" code as tsbDeclare_Click and UpdateSBState.
            FpSOperater.DeclareLocked(fpSpread1, "4", SSSQ);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms the gate before the spreadsheet switches sheets, so the resulting
            // ActiveSheetChanged does the load.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Reports whether any sheet has unsaved edits, based on the flags kept in
            // pubXMLFileLst.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any keystroke in a cell editor marks the active sheet as edited. tsbSave_Click and
            // Save_SB_All clear the mark, and tsbDeclare_Click refuses while any is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            Boolean BCheck = tsbFormula.Checked;
            if (BCheck)
            {
            }
            SheetView sheet = fpSpread1.ActiveSheet;
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            // Returns without asking when IfCanEditMsg rejects editing this sheet for the period.
            if (TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sssq) == false) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {

                fpSpread1.StopCellEditing();
                // Commits the open editor first, so its pending value is cleared along with the
                // rest of the active sheet.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }

        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = string.Empty;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the declaration record for the period under the same "4" code used for
            // locking. Without one, there is nothing to reset and a warning is shown.
            DeclarationInfo tsSBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, "4", SSSQ);
            if (tsSBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the declaration by its BXH, then refreshes the status display for
                    // the period.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(tsSBXX.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, SSSQ);

                    // Makes every cell of the active sheet focusable again and resets its text to
                    // black. Other sheets are not touched here; fpSpread1_ActiveSheetChanged calls
                    // DeclareLocked again when they are next activated.
                    for (Int32 row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
                    {
                        for (Int32 col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[row, col].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[row, col].ForeColor = Color.Black;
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

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open cell editor before saving every sheet.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void Save_SB_All()
        {
            // Save_SB_All runs in three passes: load every sheet, validate the loaded ones, then
            // save them all. A failing check stops it before anything is written.
            frmProgress frmprogress = new frmProgress();
            try
            {
                frmprogress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                //进行更新界面
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done. With 3 sheets, this gives 0, 33 and 66.
                    frmprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmprogress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Arms the gate and then switches sheets. If the assignment raises
                        // ActiveSheetChanged, that call loads the sheet and clears the flag, so
                        // the explicit call that follows returns at once; if sheet i was already
                        // active, the explicit call does the load.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = (SheetView)fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A load failure is logged and rethrown. The outer catch then abandons the
                        // whole save, and nothing has been written by that point.
                        throw;
                    }
                }
                frmprogress.Close();

                //数据校验
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Finds the descriptor whose BDH equals the sheet's Tag, to learn whether the
                    // sheet was loaded.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(delegate (TS_XMLFileInfoEx item) { return item.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag; });
                    // Sheets whose data was never loaded are not validated.
                    if (temp.IsLoadData == false) { continue; }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // Switches to the first sheet that fails validation, so its warning can be
                        // acted on, and saves nothing.
                        fpSpread1.ActiveSheet = (SheetView)fpSpread1.Sheets[i];
                        return;
                    }
                }

                frmprogress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                frmprogress.Show();
                //保存
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmprogress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度资产负债表)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度收入支出表月报)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.财务报表事业单位企业会计制度财政补助收入支出表)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }

                    // Each sheet's unsaved mark is cleared as soon as that sheet is written.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.Sheets[i].Tag, false);
                }

                frmprogress.Close();
                // Brings the form back to the front after the progress window closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frmprogress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-广播事业单位-全部保存数据");
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring from unsaved sheets is blocked; every sheet must be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare frmTS_SB_Declare = new frmTS_SB_Declare
            {
                EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表
            };
            // Shown modally, so the lists read below are the dialog's final results.
            frmTS_SB_Declare.ShowDialog();

            // Keeps only reports that are both mandatory and unsaved, and lists them in the
            // report-info tab.
            List<TS_SB_SBReport> tsSBSBReportLst = frmTS_SB_Declare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (tsSBSBReportLst.Count > 0)
            {
                dgvBXX.DataSource = tsSBSBReportLst;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frmTS_SB_Declare.LstResult.Count > 0)
            {
                // If there are both missing reports and audit results, the results tab is selected
                // last and is the one shown.
                dgvSHJG.DataSource = frmTS_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (tsSBSBReportLst.Count > 0 || frmTS_SB_Declare.LstResult.Count > 0)
            {
                // Opens the info panel and sets the toolbar toggle, so the next tsbTBSM_Click
                // closes the panel instead of getting out of step.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Applies the declaration lock to the sheets for the current period after the dialog,
            // using the same frequency mapping as elsewhere.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
                case (int)enumCW_YJNBZ.季报:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString);
                    break;
                case (int)enumCW_YJNBZ.年报:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstInsert = new List<TS_XMLFileInfoEx>();

            string sQJ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    sQJ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    sQJ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    sQJ = TS_SB_Date.YearString;
                    break;
                default:
                    sQJ = TS_SB_Date.MonthString;
                    break;
            }

            frmTS_BB_SelEx frmTS_BB_Sel = new frmTS_BB_SelEx(sQJ);
            // A fresh list is loaded from the database for the dialog; the current list, with its
            // per-sheet load and edit flags, is kept unless a selection is confirmed.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // LoadTS_XMLFileInfo fills and clears whatever pubXMLFileLst points to, so a new list
            // is assigned first to keep the old one intact.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmTS_BB_Sel.pubXMLFileInfoLst = pubXMLFileLst;
            frmTS_BB_Sel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表事业单位企业会计制度;
            // Only a confirmed dialog changes the form's state; otherwise the saved list is put
            // back.
            if (frmTS_BB_Sel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstNew = frmTS_BB_Sel.pubXMLFileInfoLst;
                for (int i = 0; i < lstNew.Count; i++)
                {
                    if (!lstNew[i].IsVisible) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstNew[i].TS_BB_BXX.BJC && (!pubXMLFileLst[i].IsVisible))//1.如果该表选择了-->新增
                        {
                            lstInsert.Add(lstNew[i]);
                            break;
                        }
                    }
                }

                // The dialog's list becomes current and the sheets are rebuilt from it. The
                // descriptors come from a fresh database load, so they start without loaded data
                // or edit marks.
                pubXMLFileLst = lstNew;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel, the old descriptors return with their load and edit flags unchanged.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // The button has no CheckOnClick in the designer, so the click flips Checked here,
            // which raises CheckedChanged.
            tsbFormula.Checked = !tsbFormula.Checked;
            // A formula-check toggle counts as an unsaved change, so it is saved into SFGSJY
            // before declaring is allowed.
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the choice for the active sheet in pubXMLFileLst, where SaveSheet1 to
            // SaveSheet3 read it through Get_FormulaEn, then applies it to the sheet. It needs a
            // non-null ActiveSheet with an int Tag.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text shows formula checking is on; black shows it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The toggle and the panel's collapsed state are kept opposite each other, so a
            // checked button means the info panel is visible.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmprogress = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };


            try
            {
                frmprogress.Show();
                //进行更新界面
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Activates each sheet the same way Save_SB_All does, so every sheet has its
                    // data loaded before export.
                    frmprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmprogress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Unlike Save_SB_All, a failing sheet is only logged here, and the export
                        // still goes ahead with whatever loaded.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = (SheetView)fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmprogress.Close();
            }
            catch (Exception ex)
            {
                frmprogress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // Exports the whole spreadsheet, passing the form title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches the form between full screen and normal size, using the button passed in.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is shown to the user with its message instead of escaping the
                // click handler.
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
                // Errors from reading the file are turned into a warning with the exception
                // message.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelImport()
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Excel 文件(*.xls)|*.xls";

            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The filter allows only .xls files, which NPOI reads through HSSFWorkbook; the
                // first worksheet in the file is taken.
                FileStream file = new FileStream(fd.FileName, FileMode.Open, FileAccess.Read);
                IWorkbook workbook = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
            }
        }
        #endregion

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the declaration result form modally.
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        //更新申报状态
        public void UpdateSBState()
        {
            // Reapplies the declaration lock to the sheets for the current period, with the same
            // "4" code and frequency mapping used after declaring and on sheet activation.
            int swzd = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = string.Empty;
            switch (swzd)
            {
                case (int)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, "4", SSSQ);
        }

    }
}
