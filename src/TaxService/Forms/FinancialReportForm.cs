/*
 * Edits one group of financial statement sheets in a FarPoint spreadsheet, one sheet per
 * configured report, and stores each sheet's figures per taxpayer and reporting period. When the
 * form is shown, LoadTS_XMLFileInfo builds pubXMLFileLst, FpSOperater turns that list into sheets,
 * and fpSpread1_ActiveSheetChanged fills a sheet from stored rows the first time it becomes
 * active. Saving finds or creates a period header record (TS_BB_BSY), then hands all line rows for
 * that header to DeleteAddTran. pubXMLFileLst holds each report's load, edit and formula flags,
 * and bIsClickSheet decides whether a sheet change reloads anything. Most methods derive the
 * period string from CW_YJNBZ by one switch, with monthly as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ICell = NPOI.SS.UserModel.ICell;
using IRow = NPOI.SS.UserModel.IRow;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZZ_ZQ : Form, IFormState, ITS_SB_DeclareState
    {
        private decimal[] srzc;
        /// <summary>
        /// Sized to 150 entries by init_var, then replaced by the result of
        /// frmTS_SB_Extract.init_str_model each time the balance sheet loads its stored data.
        /// </summary>
        private string[] zcfzb;


        /// <summary>
        /// Start and end of the current reporting period; init_var sets them from the company's
        /// frequency setting.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Backing field for ModuleType; Load reads it, so it has to be set before the form loads.
        /// </summary>
        private EnumModuleType pubModuleType = 0;
        /// <summary>
        /// One entry per report, sorted by OrderNo, carrying that report's XML-loaded, data-loaded,
        /// editing and formula flags. Save_SB_All and tsbExport_Click index it alongside
        /// fpSpread1.Sheets, so they expect the two to share count and order.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>(); //报备报表清单
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler does work only while this is true and
        /// resets it at once. A tab click, Shown and the batch loops set it before changing sheets.
        /// Code that sets ActiveSheet with the flag false, such as the failed check in Save_SB_All,
        /// switches sheets without reloading.
        /// </summary>
        private bool bIsClickSheet = false;//表示用户单击时sheet变化，不操作装载sheet

        #region 界面定义
        /// <summary>
        /// InitializeComponent has to run before init_var because the toolbar and spreadsheet
        /// fields are created there. init_var reads PublicInfo.Sys_Comp, so the company settings
        /// must already be in place when the form is constructed.
        /// </summary>
        public frmTS_CW_KJZZ_ZQ()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// Main leaves the toolbar as designed; Third hides declare and feedback during Load. Set
        /// it before the form is shown.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return this.pubModuleType; }
            set { this.pubModuleType = value; }
        }

        #endregion

        #region 界面定义
        /// <summary>
        /// Maps the reporting frequency to period start and end strings. Monthly, quarterly and
        /// yearly each take their own bounds; any other value falls back to the monthly bounds.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            this.zcfzb = new string[150];
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst in place by calling Clear first. tsbSelect_Click relies on this:
        /// it swaps in a fresh list before calling, so the old list survives if the selection
        /// dialog is cancelled.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            //根据不同报表类型加载不同的报表清单
            //从配置表加载报表列表
            pubXMLFileLst.Clear();
            // Configured report definitions for this report group. The sort by OrderNo below fixes
            // the order in which sheets are later created.
            List<TS_BB_BXX> temlst = BLLInstance.CreateTS_BB_BXX().GetModelList((int) EnumTS_SB_UISZDM.CWKJZZ_ZQ);
            temlst=temlst.OrderBy(r=>r.OrderNo).ToList();
            for (int i = 0; i < temlst.Count; i++)
            {
                // New entries start with both load flags false, so Load_SB_Data treats every
                // report as not yet filled. IsVisible begins equal to IsMust, so only mandatory
                // reports show until the selection records below turn on more. PathAbsolute joins
                // the template folder under the startup path with XmlPath; Path.Combine returns
                // XmlPath unchanged if it is already rooted.
                var tsXMLInfo=new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = temlst[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", temlst[i].XmlPath),
                    IsMust = (temlst[i].IsMust == 1 ? true : false),
                    IsVisible = (temlst[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(tsXMLInfo);
            }

          

            //标记已有报表
            string freq = string.Empty;
            // Same frequency-to-period mapping as elsewhere, but it yields the period key used to
            // look up stored selections.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            // Reports this taxpayer chose earlier for the same group and period.
            List<TS_BB_BXXSel> temlst2 =
                BLLInstance.CreateTS_BB_BXXSel()
                    .GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int) EnumTS_SB_UISZDM.CWKJZZ_ZQ, freq);
            // Each stored selection makes the first entry with the same BDH visible. For example,
            // an optional report with IsMust 0 and a stored selection for its BDH becomes visible.
            // Because of the break, a duplicate BDH in pubXMLFileLst leaves the later entry
            // untouched.
            for (int i = 0; i < temlst2.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (temlst2[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the layout only; no data is read here. Loading waits for Shown, when the form
        /// and its controls have been created.
        /// </summary>
        private void frmTS_CW_KJZZ_ZQ_Load(object sender, EventArgs e)
         {
            
            switch (ModuleType)
            {
                case EnumModuleType.Main:
                    break;
                case EnumModuleType.Third:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            Application.DoEvents();
            // The lower panel with instructions and results starts collapsed; tsbTBSM_Click and
            // tsbDeclare_Click open it.
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiplication. For example, a height of 509 gives
            // 509 / 3 = 169, then 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // The grids show only their designer columns, which are bound through DataPropertyName
            // to the declaration dialog's report and result lists.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Hides the feedback button in every module type, after the switch above.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Fixed order: build the report list, create the sheets from it, then load the active
        /// sheet. LoadSpreadSheetEx needs pubXMLFileLst filled, and Load_SB_Data expects the
        /// entry's XML to be loaded already.
        /// </summary>
        private void frmTS_CW_KJZZ_ZQ_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The handler returns early unless the flag is set, so setting it and calling the
            // handler directly forces the first sheet to load its data, instructions and lock
            // state.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);


            // Shows this hint only for the one company category checked here.
            if (PublicInfo.Sys_Comp.QYDM == (int) EnumQYDM.QTQY)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
        #endregion
        #region 读数据
        //根据BDH加载数据
        private void Load_SB_Data(int inBDH)
        {
            //查找对应的表单
            SheetView sv = new SheetView();
            // Takes the last sheet whose Tag equals inBDH. If no sheet matches, sv stays a new,
            // empty SheetView. Every sheet's Tag must hold a boxed int, or the cast throws.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int) fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Refuses to fill a report whose template has not been loaded, so data never goes into
            // a sheet without its layout.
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

            // The formula setting is reapplied on every activation, but stored data is read only
            // once per entry. IsLoadData is set before the loaders below run, and later
            // activations return right after the formula step.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //加载公式设置
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Dispatches on the report code. A sheet with any other code gets its formula setting
            // and nothing more.
            if (inBDH == (int) EnumTS_SB_UISZDM.CW_ZQ_ZCFZ)
            {
                LoadCW_KJZZ_ZQ_ZCFZ(sv);
            }
            if (inBDH == (int) EnumTS_SB_UISZDM.CW_ZQ_LRB)
            {
                LoadCW_KJZZ_ZQ_Lrb(sv);
            }
            if (inBDH == (int) EnumTS_SB_UISZDM.CW_ZQ_XJLLB)
            {
                LoadCW_KJZZ_ZQ_Xjllb(sv);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB)
            {
                LoadCW_KJZZ_ZQ_Syzqy(sv);
            }
        }

        #region 证券
        /// <summary>
        /// Header cells are written to fpSpread1.ActiveSheet while figures go to sv. The two are
        /// the same sheet when this runs from fpSpread1_ActiveSheetChanged, which loads the sheet
        /// that has just become active.
        /// </summary>
        private void LoadCW_KJZZ_ZQ_ZCFZ(SheetView sv)
        {
            // freq is the key for stored records; freqspan is the display text for the period
            // header.
            string freq = null;
            string freqspan = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    freqspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    freqspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
            }
            //表头
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Drops the first seven characters of the period span for display. The span text must
            // therefore be at least seven characters long. The default case uses the monthly span.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = (freqspan).ToString().Substring(7);
            // Taxpayer number and name go into the header cells next to the period.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Header record for this registration, report and period. Null means this report has
            // not been saved for the period.
            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ, freq);
            //加载历史数据
            if (tmBsY != null)
            {
                // Restores the formula-check state saved with the header. The handler is also
                // called directly because the control raises CheckedChanged only when the value
                // actually changes, and the sheet's formula flag still has to be written when it
                // does not.
                if (tmBsY.SFGSJY == (int)EnumTrue.True)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // All line rows stored under this header, selected with a text filter on the
                // header key.
                IList<TS_CW_KJZZ_ZQ_Zcfzb> temlst = BLLInstance.CreateTS_CW_KJZZ_ZQ_Zcfzb().GetModelList("BXH=" + tmBsY.BXH);
                // Rows 5 to 32 (28 rows) hold two column groups, each with its own line number. A
                // stored row fills whichever side has its LC. For example, a row whose LC1 cell
                // reads 3 takes the stored LC 3 row, with QMYE going to JE1 and NCYE to JE2. The
                // right side does the same with LC2, JE3 and JE4.
                for (int i = 5; i <= 32; i++)
                {
                    int rowlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.LC1].Text);
                    int rowlc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.LC2].Text);
                    for (int j = 0; j < temlst.Count; j++)
                    {
                        if (temlst[j].LC == rowlc)
                        {
                            sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE1].Text = temlst[j].QMYE.ToString();
                            sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE2].Text = temlst[j].NCYE.ToString();
                        }

                        if (temlst[j].LC == rowlc2)
                        {
                            sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE3].Text = temlst[j].QMYE.ToString();
                            sv.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE4].Text = temlst[j].NCYE.ToString();
                        }
                    }
                }
            }
            else//本期未进行过申报的表
            {
                // With no saved header, formula checking is switched on by default.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Takes a snapshot of the active sheet through init_str_model after the stored figures
            // are in place, and keeps it in zcfzb.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status display for this period after loading.
            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Same pattern as the balance sheet, but with one line-number column. The period text goes
        /// to cell [3,2], and the data rows are 5 to 28 (24 rows).
        /// </summary>
        private void LoadCW_KJZZ_ZQ_Lrb(SheetView sv)
        {
            string freq = null;
            string freqspan = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    freqspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    freqspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
            }
            //表头
            fpSpread1.ActiveSheet.Cells[3, 2].Text = (freqspan).ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_LRB, freq);
            //加载历史数据
            if (tmBsY != null)
            {
                if (tmBsY.SFGSJY == (int)EnumTrue.True)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_ZQ_Lrb> temlst = BLLInstance.CreateTS_CW_KJZZ_ZQ_Lrb().GetModelList("BXH=" + tmBsY.BXH);
                // An empty list leaves the sheet blank; the formula state above has already been
                // restored.
                if (temlst.Count > 0)
                {
                    for (int i = 5; i <= 28; i++)
                    {
                        // Matches each stored row to the sheet row whose LC cell has the same
                        // number. BQJE goes to the current-period column and SQJE to the
                        // prior-period column.
                        int rowlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.LC].Text);
                        for (int j = 0; j < temlst.Count; j++)
                        {
                            if (temlst[j].LC == rowlc)
                            {
                                sv.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.BJE].Text = temlst[j].BQJE.ToString();
                                sv.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.SJE].Text = temlst[j].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else//本期未进行过申报的表
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Same pattern as the profit sheet, but the data rows run from 6 to 46 (41 rows), so one
        /// more header row comes first.
        /// </summary>
        private void LoadCW_KJZZ_ZQ_Xjllb(SheetView sv)
        {
            string freq = null;
            string freqspan = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    freqspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    freqspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
            }
            //表头
            fpSpread1.ActiveSheet.Cells[3, 2].Text = (freqspan).ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB, freq);
            //加载历史数据
            if (tmBsY != null)
            {
                if (tmBsY.SFGSJY == (int)EnumTrue.True)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_ZQ_Xjllb> temlst = BLLInstance.CreateTS_CW_KJZZ_ZQ_Xjllb().GetModelList("BXH=" + tmBsY.BXH);
                if (temlst.Count > 0)
                {
                    // Rows are matched by LC, not by position, so the template row order can
                    // change as long as the line numbers stay.
                    for (int i = 6; i <= 46; i++)
                    {
                        int rowlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, (int)EnumCW_KJZZ_ZQ_XJLLB.LC].Text);
                        for (int j = 0; j < temlst.Count; j++)
                        {
                            if (temlst[j].LC == rowlc)
                            {
                                sv.Cells[i, (int)EnumCW_KJZZ_ZQ_XJLLB.BQJE].Text = temlst[j].BQJE.ToString();
                                sv.Cells[i, (int)EnumCW_KJZZ_ZQ_XJLLB.SQJE].Text = temlst[j].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else//本期未进行过申报的表
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Unlike the other loaders, this sheet is filled by position: stored row j goes to sheet
        /// row j + 5, and LC is not read. It depends on GetModelList returning rows in the same
        /// order SaveSheet4 wrote them, which is sheet rows 5 to 28.
        /// </summary>
        private void LoadCW_KJZZ_ZQ_Syzqy(SheetView sv)
        {
            string freq = null;
            string freqspan = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    freqspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    freqspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    freqspan = TS_SB_Date.MonthSpanString;
                    break;
            }
            //表头
            fpSpread1.ActiveSheet.Cells[2, 7].Text = (freqspan).ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB, freq);
            //加载历史数据
            if (tmBsY != null)
            {
                if (tmBsY.SFGSJY == (int)EnumTrue.True)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_ZQ_Syzqy> temlst = BLLInstance.CreateTS_CW_KJZZ_ZQ_Syzqy().GetModelList("BXH=" + tmBsY.BXH);
                // The loop covers the whole list, so every stored row is written back to the
                // sheet.
                for (int j = 0; j < temlst.Count; j++)
                {
                    // A cell whose text contains "--" keeps its text. The same guard applies to
                    // all sixteen columns below, eight current-year (BN1 to BN8) and eight
                    // prior-year (SN1 to SN8).
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNTZZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNTZZB].Text = temlst[j].BN1.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNKTZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNKTZB].Text = temlst[j].BN2.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYHGQ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYHGQ].Text = temlst[j].BN3.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNHBFCYHL].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNHBFCYHL].Text = temlst[j].BN4.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYYGJJ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYYGJJ].Text = temlst[j].BN5.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYCFZZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYCFZZB].Text = temlst[j].BN6.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNGZBCFZ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNGZBCFZ].Text = temlst[j].BN7.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNFFZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNFFZB].Text = temlst[j].BN8.ToString();
                    }
                    // The prior-year columns begin here and map SN1 to SN8 in the same order as
                    // the current-year group.
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNTZZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNTZZB].Text = temlst[j].SN1.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNKTZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNKTZB].Text = temlst[j].SN2.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYHGQ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYHGQ].Text = temlst[j].SN3.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNHBFCYHL].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNHBFCYHL].Text = temlst[j].SN4.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYYGJJ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYYGJJ].Text = temlst[j].SN5.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYCFZZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYCFZZB].Text = temlst[j].SN6.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNGZBCFZ].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNGZBCFZ].Text = temlst[j].SN7.ToString();
                    }
                    if (!sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNFFZB].Text.Contains("--"))
                    {
                        sv.Cells[j + 5, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNFFZB].Text = temlst[j].SN8.ToString();
                    }
                }
            }
            else//本期未进行过申报的表
            {
                // A report with no saved header opens with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }

       
        #endregion


        #endregion

        #region 数据校验
        /// <summary>
        /// Returns false after showing a warning when a rule fails, and true otherwise. Rules run
        /// only while formula checking is on, and only the balance sheet has one: in row 32, JE1
        /// must equal JE3 and JE2 must equal JE4. For example, 100 and 100 with 50 and 40 fails on
        /// the second pair.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (tsbFormula.Checked)
            {
                //证券
                if ((int) sv.Tag == (int) EnumTS_SB_UISZDM.CW_ZQ_ZCFZ)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, (int) EnumCW_KJZZ_ZQ_ZCFZ.JE1].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, (int) EnumCW_KJZZ_ZQ_ZCFZ.JE3].Text)
                        ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, (int) EnumCW_KJZZ_ZQ_ZCFZ.JE2].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, (int) EnumCW_KJZZ_ZQ_ZCFZ.JE4].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n22行数据不等于49行数据");
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// Saves only the active sheet. The edit flag is cleared only after the save helper returns
        /// without error.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the typed value is on the sheet before it is
            // checked and read.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns before the operation log below, so only completed or
                // failed saves get logged.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                //证券
                if ((int) fpSpread1.ActiveSheet.Tag == (int) EnumTS_SB_UISZDM.CW_ZQ_ZCFZ)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_LRB)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                
                // Shown after the dispatch whether or not the tag matched one of the four reports.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int) fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any failure from lookup, header update or row replacement ends here. The sheet
                // keeps its editing flag, so IsEditing still reports unsaved data.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-证券公司-保存数据");
        }

        #region 证券
        /// <summary>
        /// Get-or-create for the period header, then replaces all balance-sheet line rows under it.
        /// Called from both single save and save all.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            string freq = null;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            // Lookup key is registration number, report code and period.
            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ, freq);

            //新建表
            if (tmBsY == null)
            {
                TS_BB_BSY modelBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ,
                    SSSQ = freq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // After Add the header is read again, so tmBsY is the stored record and the BXH
                // used for the line rows comes from the store.
                BLLInstance.CreateTS_BB_BSY().Add(modelBSY);

                tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ, freq);
            }
            //更新表头
            if (tmBsY != null)
            {
                // Copies the sheet's current formula flag into the header so the next load
                // restores it.
                tmBsY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tmBsY);

                //更新子表
                List<TS_CW_KJZZ_ZQ_Zcfzb> lstBKJ = new List<TS_CW_KJZZ_ZQ_Zcfzb>();//存储资产负债表的模型
                TS_CW_KJZZ_ZQ_Zcfzb modelKJ;
                // First pass: the left group (LC1, JE1, JE2) of rows 5 to 32. Rows whose line
                // number converts to 0 are left out.
                for (int i = 5; i <= 32; i++)
                {
                    modelKJ = new TS_CW_KJZZ_ZQ_Zcfzb();
                    modelKJ = new TS_CW_KJZZ_ZQ_Zcfzb
                    {
                        BXH = tmBsY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.LC1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE2].Text)
                    };
                    if (modelKJ.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBKJ.Add(modelKJ);
                }

                // Second pass: the right group (LC2, JE3, JE4) of the same rows, appended to the
                // same list. The list ends up as all left lines followed by all right lines.
                for (int i = 5; i <= 32; i++)
                {
                    modelKJ = new TS_CW_KJZZ_ZQ_Zcfzb();
                    modelKJ = new TS_CW_KJZZ_ZQ_Zcfzb
                    {
                        BXH = tmBsY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.LC2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE3].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_ZCFZ.JE4].Text)
                    };
                    if (modelKJ.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBKJ.Add(modelKJ);
                }
                // Receives the header key and every line row built above. The loader matches by
                // LC, so each line number should appear only once across both groups.
                BLLInstance.CreateTS_CW_KJZZ_ZQ_Zcfzb().DeleteAddTran(tmBsY.BXH, lstBKJ);
            }
            // Writes its own operation log entry, so a single save click on the balance sheet logs
            // twice, once here and once in tsbSave_Click.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-证券公司-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Same get-or-create and replace steps as SaveSheet1, for the profit sheet: one LC column,
        /// data rows 5 to 28, current and prior amounts.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            string freq = null;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            // Header key uses the profit report code; each report has its own header per period.
            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_LRB, freq);

            //新建表
            if (tmBsY == null)
            {
                TS_BB_BSY modelBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.CW_ZQ_LRB,
                    SSSQ = freq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelBSY);

                tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_LRB, freq);
            }
            //更新表头
            if (tmBsY != null)
            {
                tmBsY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tmBsY);

                //更新子表
                List<TS_CW_KJZZ_ZQ_Lrb> lstBKJ = new List<TS_CW_KJZZ_ZQ_Lrb>();//存储利润表的模型
                TS_CW_KJZZ_ZQ_Lrb modelKJ;
                // 24 rows are read, and those whose LC converts to 0 are skipped, so blank
                // separator rows are not stored.
                for (int i = 5; i <= 28; i++)
                {
                    modelKJ = new TS_CW_KJZZ_ZQ_Lrb();
                    modelKJ = new TS_CW_KJZZ_ZQ_Lrb
                    {
                        BXH = tmBsY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.LC].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.BJE].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.SJE].Text)
                    };
                    if (modelKJ.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBKJ.Add(modelKJ);
                }
                BLLInstance.CreateTS_CW_KJZZ_ZQ_Lrb().DeleteAddTran(tmBsY.BXH, lstBKJ);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Same get-or-create and replace steps for the cash-flow sheet, over rows 6 to 46 to match
        /// LoadCW_KJZZ_ZQ_Xjllb.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            string freq = null;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB, freq);

            //新建表
            if (tmBsY == null)
            {
                TS_BB_BSY modelBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB,
                    SSSQ = freq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelBSY);

                tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB, freq);
            }
            //更新表头
            if (tmBsY != null)
            {
                tmBsY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tmBsY);

                //更新子表
                List<TS_CW_KJZZ_ZQ_Xjllb> lstBKJ = new List<TS_CW_KJZZ_ZQ_Xjllb>();//存储现金流量表的模型
                TS_CW_KJZZ_ZQ_Xjllb modelKJ;
                // 41 rows are read, and rows with LC 0 are skipped before the list is passed on.
                for (int i = 6; i <= 46; i++)
                {
                    modelKJ = new TS_CW_KJZZ_ZQ_Xjllb();
                    modelKJ = new TS_CW_KJZZ_ZQ_Xjllb
                    {
                        BXH = tmBsY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_LRB.LC].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_XJLLB.BQJE].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_XJLLB.SQJE].Text)
                    };
                    if (modelKJ.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBKJ.Add(modelKJ);
                }
                BLLInstance.CreateTS_CW_KJZZ_ZQ_Xjllb().DeleteAddTran(tmBsY.BXH, lstBKJ);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-现金流量表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        /// <summary>
        /// Saves the owners' equity sheet. Its line rows carry sixteen amounts each and get a line
        /// number worked out from the row index instead of one read from a cell.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            string freq = null;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB, freq);

            //新建表
            if (tmBsY == null)
            {
                TS_BB_BSY modelBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB,
                    SSSQ = freq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelBSY);

                tmBsY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB, freq);
            }
            //更新表头
            if (tmBsY != null)
            {
                tmBsY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(tmBsY);

                //更新子表
                List<TS_CW_KJZZ_ZQ_Syzqy> lstBKJ = new List<TS_CW_KJZZ_ZQ_Syzqy>();//存储所有者权益变动表的模型
                TS_CW_KJZZ_ZQ_Syzqy modelKJ;
                // Each of the 24 rows from 5 to 28 becomes one stored row with LC = i + 1. For
                // example, row 5 is stored as LC 6 and row 28 as LC 29. The loader puts rows back
                // by list position, not by this number.
                for (int i = 5; i <= 28; i++)
                {

                    modelKJ = new TS_CW_KJZZ_ZQ_Syzqy();
                    modelKJ = new TS_CW_KJZZ_ZQ_Syzqy
                    {
                        BXH = tmBsY.BXH,
                        LC = i + 1,
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNTZZB].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNKTZB].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYHGQ].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNHBFCYHL].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYYGJJ].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNYCFZZB].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNGZBCFZ].Text),
                        BN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.BNFFZB].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNTZZB].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNKTZB].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYHGQ].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNHBFCYHL].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYYGJJ].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNYCFZZB].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNGZBCFZ].Text),
                        SN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, (int)EnumCW_KJZZ_ZQ_SYZQYB.SNFFZB].Text)
                    };
                    if (modelKJ.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBKJ.Add(modelKJ);
                }
                BLLInstance.CreateTS_CW_KJZZ_ZQ_Syzqy().DeleteAddTran(tmBsY.BXH, lstBKJ);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-所有者权益表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, freq);
        }
        #endregion

        //Excel中按tab键和enter键时，光标的移动不受限制，只对按方向键时的光标移动受限制
        //通过DialogKey事件来定制tab键和enter键的行为
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is replaced by a simulated Tab, so pressing Enter moves the cursor the same
            // way Tab does. SendWait returns only after the Tab keystroke has been processed.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        //单击表格时执行
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Programmatic sheet changes made while the flag is false do nothing here. Resetting
            // the flag before any work makes a re-entry during the steps below return at once.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            //字段初始化
            bIsClickSheet = false;

            //界面设定
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //加载数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //填报说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            // Recomputes the period key so the sheet just shown can be locked when this period has
            // already been declared.
            string freq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            //检查是否申报，锁定申报数据列；
            FpSOperater.DeclareLocked(fpSpread1, ((int) EnumTS_SB_SZLB.CWBB).ToString(), freq);
        }

        /// <summary>
        /// Raised for a tab click before the active sheet changes, so the change handler that
        /// follows knows a reload is wanted.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Part of IFormState: tells the host whether any sheet still has unsaved edits, judged
        /// from the editing flags in pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Marks the active sheet as edited. tsbFormula_Click also calls it, so toggling formula
        /// checking counts as an unsaved change.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int) fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Clears the active sheet's input only after the period check allows editing and the user
        /// confirms. Nothing is written to storage until the next save.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
           
            string freq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            // When editing is not allowed for this report and period, the method returns without
            // clearing anything.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, freq))
            {

                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
               
                // Commits any open cell editor before the clear, so the clear runs on committed
                // cell values.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Deletes the period's declaration record and reopens the active sheet for editing. Other
        /// sheets are unlocked the next time activation runs DeclareLocked for them.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            string freq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            // Declaration record for this registration, the financial-report category code and the
            // period. Null means nothing was declared, and a warning is shown.
            DeclarationInfo mS_SBXX =
                BLLInstance.CreateTS_SB_SBXX()
                    .GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int) EnumTS_SB_SZLB.CWBB).ToString(), freq);

            if (mS_SBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new BLL.TS_SB_SBXX().Delete(mS_SBXX.BXH);

                    //重绘右下角状态
                    FpSOperater.DisplayBBZT(fpSpread1, freq);

                    // Visits every cell of the active sheet, rows times columns, making each
                    // focusable and drawing its text in black again.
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

        #region 保存全部报表
        /// <summary>
        /// Commits the open edit, then runs the full load, check and save sequence.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Three steps in order. First, activate every sheet so each is loaded. Second, check every
        /// sheet whose data was loaded and stop at the first failure without saving anything.
        /// Third, save each sheet by its report code and clear its edit flag.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frm = new frmProgress();
            try
            {
                frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is i * 100 / count as a double and then truncated. With 4 sheets it
                    // reads 0, 25, 50 and 75; the window is closed before it would reach 100.
                    frm.ProValue = (int)((double)(i) * 100 / fpSpread1.Sheets.Count);
                    // The progress text takes the short name from the list entry at the same index
                    // as the sheet.
                    frm.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Sets the gate, switches sheets, then calls the handler. Whichever runs
                        // first, the change event or the direct call, does the loading, and the
                        // flag it resets makes the other return early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Rethrown so the outer catch closes the progress window and reports the
                        // error; no sheet has been saved at this point.
                        throw;
                    }
                }

                frm.Close();

                //检查
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Looks up the list entry by the sheet's report code. Sheets that were never
                    // filled are skipped, so checks run only on loaded data.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(temp1 => temp1.TS_BB_BXX.BDH == (int) fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                        continue;

                    // Check_Data has already shown the warning. Activating the failing sheet shows
                    // it to the user, and since the gate is false this does not reload it.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                frm.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = (int)((double)(i) * 100 / fpSpread1.Sheets.Count);
                    frm.Text = string.Format(@"正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);



                    // Each sheet goes to the save helper for its code. A sheet with any other code
                    // saves nothing but still has its edit flag cleared below.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_LRB)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.CW_ZQ_SYZQYB)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                frm.Close();

                // Brings this form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-证券公司-全部保存数据");
        }
        #endregion
        #region 申报
        /// <summary>
        /// Declaration runs in a separate modal dialog, started only when every sheet is saved.
        /// After it closes, its report and result lists are shown here and the sheets are locked
        /// again.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare mfrmTS_SB_Declare = new frmTS_SB_Declare();
            mfrmTS_SB_Declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.CWBB;
            mfrmTS_SB_Declare.ShowDialog();
            
            //报表完整性检查：列出未保存的必填报表
            List<TS_SB_SBReport>  lstReport = mfrmTS_SB_Declare.LstReport.Where(t=>(t.IsSaved==false)&&(t.IsMust==true)).ToList();
            // Lists mandatory reports that are still unsaved. When both lists have rows, the
            // results tab is selected last and ends up in front.
            if (lstReport.Count>0)
            {
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }
            List<TS_SB_SBResult> lstResult = mfrmTS_SB_Declare.LstResult;
            if (lstResult.Count>0)
            {
                dgvSHJG.DataSource = lstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // Opens the lower panel and checks the instructions button, so the next tsbTBSM_Click
            // collapses it.
            if (lstReport.Count>0 || lstResult.Count>0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Re-applies the declaration lock for the current period, since the dialog may have
            // just declared the reports.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case (int)FreqEnum.Freq_YJN:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #endregion
        #region 按钮事件
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// The selection dialog edits a freshly built list. On OK the sheets are rebuilt from the
        /// returned list; on cancel the previous list and its flags are put back.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string freq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    freq = TS_SB_Date.MonthString;
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    freq = TS_SB_Date.SeasonString;
                    break;
                case (int)FreqEnum.Freq_YJN:
                    freq = TS_SB_Date.YearString;
                    break;
                default:
                    freq = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(freq);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // The fresh list has to be assigned before LoadTS_XMLFileInfo runs, because that
            // method clears pubXMLFileLst. Otherwise the list kept for the cancel case would be
            // emptied too.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CWKJZZ_ZQ;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> ltsSelXMLInfo = frm.pubXMLFileInfoLst;
                pubXMLFileLst = ltsSelXMLInfo; 
                // Rebuilds the sheets from the chosen list. The false argument differs from the
                // initial load in Shown, which passes true.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// The designer does not set the button to check on click, so the toggle is done here. The
        /// CheckedChanged handler then stores the new state for the active sheet, and the edit mark
        /// makes it count as unsaved until the next save writes it to the header.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// Writes the check state into the active sheet's entry and turns that sheet's formulas on
        /// or off. Red text means checking is on. The sheet loaders also call this directly, so the
        /// active sheet must exist with an int Tag.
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
        /// Flips the button state and shows or hides the lower information panel to match.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Activates every sheet first so each is loaded before export. A failure on one sheet is
        /// logged and the loop moves on; only an error outside the loop skips the export. The
        /// form's caption is passed to ExportToExcel.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = (int)((double)(i) * 100 / fpSpread1.Sheets.Count);
                    frm.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Same gate, switch and call sequence as in Save_SB_All, so each sheet is
                        // loaded once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// Any error from ExcelDownload, including an unsupported report code, is shown to the user
        /// with its message. The designer creates this button hidden.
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
        /// <summary>
        /// Builds the file content and a suggested name from the active sheet's report code, then
        /// writes the bytes to the path the user picks. The default content is a literal text
        /// encoded with the system ANSI code page; for the cash-flow sheet it is replaced with a
        /// bundled resource.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bytText = System.Text.Encoding.Default.GetBytes("财务报表-企业会计准则-下载模板");

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumTS_SB_UISZDM.CW_ZQ_ZCFZ:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-企业会计准则-资产负债表";
                    break;
                case (int)EnumTS_SB_UISZDM.CW_ZQ_LRB:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-企业会计准则-利润表";
                    break;
                case (int)EnumTS_SB_UISZDM.CW_ZQ_XJLLB:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-企业会计准则-现金流量表";
                    bytText = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                // Any report code not listed, including the owners' equity sheet, throws here
                // before the dialog opens.
                default:
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name.
                FileStream TF_Stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                TF_Stream.Write(bytText, 0, bytText.Length);
                TF_Stream.Close();
            }
        }

        /// <summary>
        /// Any exception from reading the chosen file is caught here and shown with its message.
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
        /// HSSFWorkbook reads the legacy binary .xls format, matching the dialog filter, and
        /// GetSheetAt(0) takes the first worksheet in the file.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                
                FileStream stream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(stream);

                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
            }
        }
        #endregion

        /// <summary>
        /// Opens the declaration result window modally.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result fr = new frmTS_SB_Result();
            fr.ShowDialog();
        }

        /// <summary>
        /// Implements ITS_SB_DeclareState: lets outside code re-apply the declaration lock for the
        /// current period. It uses the same frequency mapping as the rest of the form, with monthly
        /// as the fallback.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)FreqEnum.Freq_YJY:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
                case (int)FreqEnum.Freq_YJJ:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case (int)FreqEnum.Freq_YJN:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
    }
}
