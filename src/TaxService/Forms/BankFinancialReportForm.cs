/*
 * Lets the user enter, check, save and declare a set of bank financial statements for one taxpayer
 * and one reporting period, with one FarPoint sheet per report. The Shown handler builds the
 * report list and the sheets. Each sheet is then filled on its first activation through
 * fpSpread1_ActiveSheetChanged, which acts only after bIsClickSheet has been set by a tab click or
 * by a caller. Loaders read stored lines under a header record or, for three statements, a
 * downloaded extract. Saving checks balances and then replaces all stored lines under the header.
 * Flags in pubXMLFileLst link loading, editing, saving and declaring, and declared periods lock
 * the cells.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.BLL;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
using TS_CW_YH_Jbqkb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Jbqkb;
using TS_CW_YH_Lrb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Lrb;
using TS_CW_YH_Sjjnqkb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Sjjnqkb;
using TS_CW_YH_Syzqybdb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Syzqybdb;
using TS_CW_YH_Xjllb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xjllb;
using TS_CW_YH_Xtywlrb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywlrb;
using TS_CW_YH_Xtywzcfzb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb;
using TS_CW_YH_Yywszmxb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Yywszmxb;
using TS_CW_YH_Zcfzb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Zcfzb;
using TS_CW_YH_Zcjzzb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Zcjzzb;
using TS_CW_YH_Zcqkb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Zcqkb;
using TS_CW_YH_Zczlqkb = Pelbevio.eTax.TaxService.Model.TS_CW_YH_Zczlqkb;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// This form loads, checks, saves and declares the bank-type financial reports. Each sheet's
    /// Tag is its report number (BDH), and that number drives every load and save branch.
    /// </summary>
    public class frmTS_CW_YH : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Decides which toolbar buttons stay visible when the form loads. It starts as ModuleTS,
        /// which changes nothing in frmTS_CW_Bank_Load. Only ModuleWBS hides the line, declaration
        /// and feedback buttons there.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.ModuleTS;
        /// <summary>
        /// Holds the income statement snapshot that init_str_model returns at the end of
        /// LoadCW_YH_LRB. Until the income statement is first filled, it is the empty 150-slot
        /// array created by init_var.
        /// </summary>
        private String[] lrb;
        /// <summary>
        /// Cash-flow counterpart of lrb. It is replaced at the end of LoadCW_YH_XJLL with the
        /// snapshot of the active sheet's rows up to the extract end row.
        /// </summary>
        private String[] xjllb;
        /// <summary>
        /// Balance sheet counterpart of lrb. It is replaced at the end of LoadCW_YH_ZCFZ with the
        /// snapshot taken over the same range passed to CW_ADD_DATA.
        /// </summary>
        private String[] zcfzb;
        /// <summary>
        /// Start of the reporting period, chosen in init_var from the reporting cycle. The three
        /// extract branches pass it with sq_stop to CW_PD to find the extract file for this period.
        /// </summary>
        private String sq_start = "";
        /// <summary>
        /// End bound paired with sq_start. Both are set only in init_var, which runs from the
        /// constructor, so they describe the period as it stood when the form was created.
        /// </summary>
        private String sq_stop = "";

        /// <summary>
        /// Per-report state shared by the whole form: the settings row, the template path, the
        /// required and visible flags, and whether the template and the data have been loaded.
        /// Save-all and export index it by sheet position, lookups elsewhere go by report number,
        /// and tsbSelect_Click replaces the whole list.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for sheet loading. A tab click or a caller that wants a load sets it, and
        /// fpSpread1_ActiveSheetChanged clears it before filling. One set therefore allows at most
        /// one load, and any sheet change that arrives without it is ignored.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Only the controls, the period bounds and the snapshot arrays are prepared here. The
        /// report list and the sheets are built later in the Shown handler, once the form is on
        /// screen.
        /// </summary>
        public frmTS_CW_YH()
        {
            InitializeComponent();
            // init_var reads the reporting cycle from PublicInfo.Sys_Comp, so that object must
            // already be populated when the form is constructed, or this call throws.
            init_var();            
        }

        /// <summary>
        /// Set by the caller before the form loads. frmTS_CW_Bank_Load reads the backing field
        /// once, so a change made after loading does not hide or show any buttons again.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }

        /// <summary>
        /// This sets the period bounds from the reporting cycle: 1 is monthly, 2 is quarterly and 3
        /// is yearly, and any other value is treated as monthly. It also prepares the three
        /// 150-slot snapshot arrays that the loaders replace.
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
            lrb = new String[150];
            xjllb = new String[150];
            zcfzb = new String[150];
        }

        #region 加载
        /// <summary>
        /// 加载服务器税务报表设置表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first makes the method rebuild the list rather than append to it.
            // tsbSelect_Click relies on this when it swaps in an empty list and calls this method
            // again.
            pubXMLFileLst.Clear();
            // The report settings for category 93 are loaded and sorted by OrderNo, and that order
            // becomes the sheet order.
            var lst = BLLInstance.CreateTS_BB_BXX().GetModelList(93);
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false, so a sheet's template and
                // data are loaded only on its first activation. Path.Combine returns XmlPath
                // unchanged when it is a rooted path. Otherwise the template is looked up under
                // TaxService\BBBY beside the executable.
                TS_XMLFileInfoEx fileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lst[i].XmlPath),
                    IsMust = lst[i].IsMust == 1 ? true : false,
                    IsVisible = lst[i].IsMust == 1 ? true : false, //初始化可见性：必填表可见，其他不可见
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // Entries keep the OrderNo order of the sorted list. Sheets are built in this
                // order, and Save_SB_All and tsbExport_Click assume it when they index this list
                // by sheet number.
                pubXMLFileLst.Add(fileInfo);
            }

            //设置可见性

            string sssq = string.Empty;
            // The period string is part of the selection lookup key below, so only selections
            // stored for this same monthly, quarterly or yearly period string are found.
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
            // Visibility is only switched on here, never off. A required report therefore stays
            // visible even when no selection row exists for it, and a saved selection can only add
            // reports to the visible set.
            var lstSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 93, sssq);
            // Saved selections are matched to reports by BDH. A selection with no matching report
            // is ignored.
            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        // Because of the break, a selection turns on only the first entry with its
                        // report number. If two entries shared a BDH, the later one would keep its
                        // initial visibility.
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one sheet, identified by its report number, the first time it is activated. The
        /// caller must build the sheet's template first, as fpSpread1_ActiveSheetChanged does
        /// through LoadSpreadSheetActiveEx, or the check below throws. A report number with no
        /// loader branch still gets its formula state applied and its IsLoadData flag set.
        /// </summary>
        private void Load_SB_Data(Int32 inBDH)
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Sheet tags hold the report number (BDH) as a boxed int, and the cast fails if a
                // Tag is null or of another type. If no sheet matches, sv stays as an empty
                // detached SheetView.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // There is no break, so if two sheets carried the same tag, the last one in
                    // sheet order would be the one filled.
                    sv = fpSpread1.Sheets[i];
                }
            }

            // This pass only validates. It stops the method before any cell or flag is touched
            // when the template for this report has not been loaded.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The exception propagates to the caller. Save_SB_All logs and rethrows
                        // it, which ends the whole save, while tsbExport_Click logs it and
                        // continues with the next sheet.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // If no entry in pubXMLFileLst has this report number, neither loop acts, the
            // IsLoadData guard never applies, and the matching loader runs again on every
            // activation.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula-check state is applied every time the sheet is shown. Data, by
                    // contrast, is filled only on the first visit because of the IsLoadData guard,
                    // so later visits keep the user's unsaved edits.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) return;
                    // The flag is set before filling. If a loader throws part-way, that sheet is
                    // not refilled on later visits.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            //资产负债表
            if (inBDH == TS_BB.YHL.CWBiaoBeiAnYHL.DBH)
            {
                // These are separate ifs, not else-ifs, and each report number is expected to
                // match one branch. Every loader receives sv, the sheet found above, for its data
                // cells.
                LoadCW_YH_ZCFZ(sv);
            }

            //利润表
            if (inBDH == TS_BB.YHL.CWBiaoBeiAnYHL.LRB)
            {
                LoadCW_YH_LRB(sv);
            }

            //现金流量表
            if (inBDH == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB)
            {
                LoadCW_YH_XJLL(sv);
            }

            //所有者权益变动表
            if (inBDH == TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB)
            {
                LoadCW_YH_QYBD(sv);
            }

            //基本情况表
            if (inBDH == TS_BB.YHL.YHLJBQKBQC1.BDH)
            {
                LoadCW_YH_Jbqkb(sv);
            }

            //金融企业资产情况表
            if (inBDH == TS_BB.YHL.YHLJBQKBJW1.BDH)
            {
                LoadCW_YH_Zcqkb(sv);
            }

            //资产减值准备明细表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB)
            {
                LoadCW_YH_Zcjzzb(sv);
            }

            //银行资产质量情况表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK)
            {
                LoadCW_YH_Zczlqkb(sv);
            }

            //税金及社保费用缴纳情况表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK)
            {
                LoadCW_YH_Sjjnqkb(sv);
            }
            // 银行-营业外收支明细表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB)
            {
                LoadCW_YH_Yywszmxb(sv);
            }

            // 银行-信托利润表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB)
            {
                LoadCW_YH_Xtywlrb(sv);
            }

            // 银行-信托资产负债表
            if (inBDH == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
            {
                LoadCW_YH_Xtywzcfzb(sv);
            }
        }

        /// <summary>
        /// 加载银行-利润表
        /// </summary>
        private void LoadCW_YH_LRB(SheetView sv)
        {
            // The reporting cycle chooses the period key. 1 is monthly, 2 is quarterly and 3 is
            // yearly, and any other value falls back to monthly. In that fallback, quarter stays
            // empty, so the period cell is blanked.
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    // djch keys the header lookup and the status display, while quarter is only
                    // written into the period header cell. The two strings are chosen together for
                    // each cycle.
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The header cells are written to ActiveSheet while the data goes into sv. This works
            // because the loader is reached for the sheet that has just been made active.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = quarter;
            // The header labels and values are rebuilt on every fill, replacing whatever the
            // template held in these three cells.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // A header record for this taxpayer, report and period means the sheet was saved
            // before. In that case the stored lines are reloaded. If there is no header record, an
            // imported extract is tried instead.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.LRB, djch);
            if (sbsy != null)
            {
                if (sbsy.SFGSJY == 1)
                {
                    // Checked is set and the handler is then called directly. A ToolStripButton
                    // raises CheckedChanged only when the value actually changes, so without the
                    // direct call the stored formula state might never be applied to this sheet.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Lrb().GetModelList("BXH=" + sbsy.BXH);

                // Rows 4–20 have two blocks side by side. The left block takes its line number
                // (LC) from column 1 with values in 2–3, and the right block takes it from column
                // 5 with values in 6–7. Stored lines are matched by LC rather than by position, so
                // any row whose LC has no record keeps its template text.
                for (int i = 4; i <= 20; i++)
                {
                    // A line-number cell that is not numeric converts to 0. No stored LC of 0 is
                    // written by the save routines, so such rows never match.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // The right block's line number comes from column 5. Both line numbers are
                    // read before the inner loop, so each stored line is compared against both
                    // blocks of the row.
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // Each stored line is checked against both blocks of every row. With 17 rows
                    // and 40 stored lines, that is 680 comparisons. A line number that appeared in
                    // both blocks would fill both places.
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            // SNJE goes to the first value column and BQJE to the second. These
                            // are the same columns SaveSheet2 reads back into those fields.
                            sv.Cells[i, 2].Text = lstChild[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = lstChild[j].BQJE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            // Right-block line 27 is never overwritten from stored data, so
                            // whatever the template holds there stays in place.
                            if (lc_dj == 27) continue;

                            // The right block uses the same field pairing in columns 6 and 7.
                            sv.Cells[i, 6].Text = lstChild[j].SNJE.ToString();
                            sv.Cells[i, 7].Text = lstChild[j].BQJE.ToString();
                        }
                    }
                }
            }
            else  //读取导入的申请数据
            {
                // There are no saved records, so the code looks for a downloaded extract archive
                // under the startup folder. Only the first archive name returned is used.
                String dwdm = PublicInfo.Sys_Comp.NSRSBH;
                // Everything about the extract, including the archive, the unpacked folder and the
                // temp path, is resolved relative to the executable's folder.
                string startupPath = Application.StartupPath;

                // When Create_Temp returns false, the whole extract attempt is skipped and the
                // sheet keeps its template values. Formula checking is still switched on below.
                bool b = frmTS_SB_Extract.Create_Temp(startupPath);
                String filename = "";
                if (b)
                {
                    List<String> NameList;
                    // The returned list is cast to List<String>. A null result falls through to
                    // the LoadSQSJDB call at the end of this chain.
                    NameList = (List<String>)frmTS_SB_Extract.getzipname(startupPath);
                    if (NameList != null)
                    {
                        if (NameList.Count > 0)
                        {
                            filename = NameList[0];
                            if (filename != "")
                            {
                                // If unpacking fails, nothing further happens on this path. Even
                                // the LoadSQSJDB fallback is not reached, so the sheet keeps its
                                // template values.
                                bool bb = frmTS_SB_Extract.EX_ZIP(startupPath, filename);
                                if (bb)
                                {
                                    // The period string returned by get_sq is used only to build
                                    // the temporary folder path that is removed after the copy.
                                    String mouth = frmTS_SB_Extract.get_sq();
                                    // This picks the extract file that matches the current period
                                    // bounds and report type. An empty result means the extract
                                    // has nothing usable for this period.
                                    String filename_new = frmTS_SB_Extract.CW_PD(startupPath, sq_start, sq_stop, "CWBBJRQYYHL");
                                    if (filename_new != "")
                                    {
                                        // The extract writes straight into the active sheet rather
                                        // than into sv. Its success flag is not inspected, and the
                                        // folder below is removed either way.
                                        bool dd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, startupPath, filename_new, 1, 0, 38, 3, 0, 1, "lrb");
                                        // The extracted folder is removed after its data has been
                                        // copied into the sheet, so the next load extracts it
                                        // again from the archive.
                                        string tempFolder = startupPath + "\\TaxService\\Temp_CWSQ\\CW_" + mouth + "\\" + filename_new;
                                        bool cc = frmTS_SB_Extract.Del_file(tempFolder);
                                    }
                                    else
                                    {
                                        // No extract file matches this period, so the fallback is
                                        // called and the sheet keeps the values its template
                                        // provided.
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An archive list with no names takes the same fallback.
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        // A null archive list takes the same fallback.
                        LoadSQSJDB();
                    }
                }
                // Sheets that are filled from an extract or left blank always start with formula
                // checking turned on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // This takes a snapshot of the sheet after it has been filled and keeps it in the
            // field for this report.
            lrb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 0, 38);
            // The declaration status for the period is shown on the sheet after filling, whichever
            // source the data came from.
            FpSOperater.DisplayBBZT(fpSpread1, djch);

        }

        /// <summary>
        /// 加载银行-资产负债表
        /// </summary>
        private void LoadCW_YH_ZCFZ(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The balance sheet puts the period span in the same header cell as the income
            // statement, row 2 column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = quarter;
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.DBH, djch);
            // When a stored header exists, its SFGSJY value sets the formula state before any
            // stored line is written into the sheet.
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Zcfzb().GetModelList("BXH=" + sbsy.BXH);
                // The balance sheet spans rows 5–39, with line numbers in columns 1 and 5. Both
                // the opening and closing columns of each block are filled from the matching LC.
                for (int i = 5; i <= 39; i++)
                {
                    // Left-block line numbers sit in column 1 and right-block ones in column 5.
                    // SaveSheet1 reads the same columns when it builds the list.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            // NCYE fills the first value column and QMYE the second in each block,
                            // mirroring the fields SaveSheet1 fills from these columns.
                            sv.Cells[i, 2].Text = lstChild[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = lstChild[j].QMYE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            sv.Cells[i, 6].Text = lstChild[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = lstChild[j].QMYE.ToString();
                        }
                    }
                }
            }
            else  //读取导入的申请数据
            {
                String dwdm = PublicInfo.Sys_Comp.NSRSBH;
                string startupPath = Application.StartupPath;

                // The extract sequence is the same as in the income statement loader. Only the
                // arguments to CW_ADD_DATA and the snapshot range differ.
                bool b = frmTS_SB_Extract.Create_Temp(startupPath);
                String filename = "";
                if (b)
                {
                    List<String> NameList;
                    NameList = (List<String>)frmTS_SB_Extract.getzipname(startupPath);
                    if (NameList != null)
                    {
                        if (NameList.Count > 0)
                        {
                            filename = NameList[0];
                            if (filename != "")
                            {
                                // A failed unpack again leaves the sheet untouched and skips the
                                // fallback as well.
                                bool bb = frmTS_SB_Extract.EX_ZIP(startupPath, filename);
                                if (bb)
                                {
                                    String mouth = frmTS_SB_Extract.get_sq();
                                    // The same extract type string is passed for all three
                                    // statements. Which statement's data is copied is chosen by
                                    // the last argument of CW_ADD_DATA.
                                    String filename_new = frmTS_SB_Extract.CW_PD(startupPath, sq_start, sq_stop, "CWBBJRQYYHL");
                                    if (filename_new != "")
                                    {
                                        // The numeric arguments give the layout of the extract for
                                        // this report and differ from the income statement's. They
                                        // must agree with the row range used by init_str_model
                                        // below.
                                        bool dd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, startupPath, filename_new, 1, 5, 41, 3, 7, 2, "zcfzb");
                                        string tempFolder = startupPath + "\\TaxService\\Temp_CWSQ\\CW_" + mouth + "\\" + filename_new;
                                        // The unpacked folder is deleted after the copy, so a
                                        // later load unpacks the archive again from scratch.
                                        bool cc = frmTS_SB_Extract.Del_file(tempFolder);
                                    }
                                    else
                                    {
                                        // This is the fallback when no extract file matches the
                                        // period bounds.
                                        LoadSQSJDB();
                                    }

                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }
                // Without a stored header, the balance sheet always starts with formula checking
                // on, whichever branch of the extract chain was taken.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The snapshot range (3, 7, 41) matches the arguments given to CW_ADD_DATA above.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 41);
            // The status display runs after the snapshot, whether the data came from storage, from
            // the extract or from nowhere.
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-现金流量表
        /// </summary>
        private void LoadCW_YH_XJLL(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The cash-flow header shows the calendar year from the system clock rather than the
            // period span string that the income statement and balance sheet use.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The header lookup key has the same shape as in the other loaders: G3_djxh, this
            // report's number and the period string.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Xjllb().GetModelList("BXH=" + sbsy.BXH);

                // The cash-flow sheet spans rows 4–24. Left lines 1 and 16 and right line 26 are
                // never filled from stored data.
                for (int i = 4; i <= 24; i++)
                {
                    // Line numbers come from columns 1 and 5 as on the income statement, and
                    // values go to columns 2–3 and 6–7.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            if (lc_db == 1 || lc_db == 16) continue;

                            // SNJE and BQJE pair with the first and second value columns, matching
                            // the fields SaveSheet3 fills from these cells.
                            sv.Cells[i, 2].Text = lstChild[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = lstChild[j].BQJE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            if (lc_dj == 26) continue;
                            // Right-block values use the same field pairing in columns 6 and 7.
                            sv.Cells[i, 6].Text = lstChild[j].SNJE.ToString();
                            sv.Cells[i, 7].Text = lstChild[j].BQJE.ToString();
                        }
                    }
                }
            }
            else  //读取导入的申请数据
            {
                String dwdm = PublicInfo.Sys_Comp.NSRSBH;
                string startupPath = Application.StartupPath;

                // Extraction follows the same steps as in the other two main statements: create
                // the temp folder, take the first archive, unpack it, find this period's file and
                // copy it.
                bool b = frmTS_SB_Extract.Create_Temp(startupPath);
                String filename = "";
                if (b)
                {
                    List<String> NameList;
                    NameList = (List<String>)frmTS_SB_Extract.getzipname(startupPath);
                    if (NameList != null)
                    {
                        if (NameList.Count > 0)
                        {
                            filename = NameList[0];
                            if (filename != "")
                            {
                                bool bb = frmTS_SB_Extract.EX_ZIP(startupPath, filename);
                                if (bb)
                                {
                                    // Here the extract file is looked up before get_sq is read,
                                    // which is the reverse of the other two loaders. Both results
                                    // feed the temp-folder path below.
                                    String filename_new = frmTS_SB_Extract.CW_PD(startupPath, sq_start, sq_stop, "CWBBJRQYYHL");
                                    String mouth = frmTS_SB_Extract.get_sq();
                                    if (filename_new != "")
                                    {
                                        // The extract arguments differ from the income
                                        // statement's. The end row 46 matches the snapshot taken
                                        // at the end of this method.
                                        bool dd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, startupPath, filename_new, 1, 0, 46, 3, 0, 2, "xjllb");
                                        string tempFolder = startupPath + "\\TaxService\\Temp_CWSQ\\CW_" + mouth + "\\" + filename_new;
                                        bool cc = frmTS_SB_Extract.Del_file(tempFolder);
                                    }
                                    else
                                    {
                                        // This is the fallback when no extract file matches the
                                        // period.
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }
                // Sheets without stored data start with formula checking on, whatever happened in
                // the extract chain.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The snapshot end row (46) matches the extract range passed above.
            xjllb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 0, 46);
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-所有者权益变动表
        /// </summary>
        private void LoadCW_YH_QYBD(SheetView sv)
        {
            #region 记录
            // djch selects the stored header, and quarter goes into the header cell in column 5 of
            // this wider sheet.
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The equity sheet has more columns, so its period cell sits further right than on the
            // income statement.
            fpSpread1.ActiveSheet.Cells[2, 5].Text = quarter;
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // Unlike the three main statements, this report has no extract fallback when the
            // lookup finds no header.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB, djch);
            if (sbsy != null)
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The list is used in the order the data layer returns it, and that order decides
                // which row each record fills.
                var lst = BLLInstance.CreateTS_CW_YH_Syzqybdb().GetModelList("BXH=" + sbsy.BXH);
                // Records are placed by position: record i goes to row i+7. Cells whose text
                // contains "--" are template-locked and are left alone. The last record in the
                // list is not written back, and saving always stores 29 lines (LC 1–29) from rows
                // 7–35.
                for (int i = 0; i < lst.Count - 1; i++)
                {
                    // Columns 2–10 hold the current-year values (BN1–BN9) and columns 11–19 hold
                    // the prior-year values (SN1–SN9). The order must match SaveSheet4QYBD.
                    if (!sv.Cells[i + 7, 2].Text.Contains("--")) sv.Cells[i + 7, 2].Text = lst[i].BN1.ToString();
                    // The row index is i+7 throughout. With the 29 records that SaveSheet4QYBD
                    // writes, i stops at 27, so rows 7–34 are refilled and row 35 keeps its
                    // template text.
                    if (!sv.Cells[i + 7, 3].Text.Contains("--")) sv.Cells[i + 7, 3].Text = lst[i].BN2.ToString();
                    if (!sv.Cells[i + 7, 4].Text.Contains("--")) sv.Cells[i + 7, 4].Text = lst[i].BN3.ToString();
                    if (!sv.Cells[i + 7, 5].Text.Contains("--")) sv.Cells[i + 7, 5].Text = lst[i].BN4.ToString();
                    if (!sv.Cells[i + 7, 6].Text.Contains("--")) sv.Cells[i + 7, 6].Text = lst[i].BN5.ToString();
                    if (!sv.Cells[i + 7, 7].Text.Contains("--")) sv.Cells[i + 7, 7].Text = lst[i].BN6.ToString();
                    if (!sv.Cells[i + 7, 8].Text.Contains("--")) sv.Cells[i + 7, 8].Text = lst[i].BN7.ToString();
                    if (!sv.Cells[i + 7, 9].Text.Contains("--")) sv.Cells[i + 7, 9].Text = lst[i].BN8.ToString();
                    if (!sv.Cells[i + 7, 10].Text.Contains("--")) sv.Cells[i + 7, 10].Text = lst[i].BN9.ToString();
                    if (!sv.Cells[i + 7, 11].Text.Contains("--")) sv.Cells[i + 7, 11].Text = lst[i].SN1.ToString();
                    if (!sv.Cells[i + 7, 12].Text.Contains("--")) sv.Cells[i + 7, 12].Text = lst[i].SN2.ToString();
                    if (!sv.Cells[i + 7, 13].Text.Contains("--")) sv.Cells[i + 7, 13].Text = lst[i].SN3.ToString();
                    if (!sv.Cells[i + 7, 14].Text.Contains("--")) sv.Cells[i + 7, 14].Text = lst[i].SN4.ToString();
                    if (!sv.Cells[i + 7, 15].Text.Contains("--")) sv.Cells[i + 7, 15].Text = lst[i].SN5.ToString();
                    if (!sv.Cells[i + 7, 16].Text.Contains("--")) sv.Cells[i + 7, 16].Text = lst[i].SN6.ToString();
                    if (!sv.Cells[i + 7, 17].Text.Contains("--")) sv.Cells[i + 7, 17].Text = lst[i].SN7.ToString();
                    if (!sv.Cells[i + 7, 18].Text.Contains("--")) sv.Cells[i + 7, 18].Text = lst[i].SN8.ToString();
                    if (!sv.Cells[i + 7, 19].Text.Contains("--")) sv.Cells[i + 7, 19].Text = lst[i].SN9.ToString();
                }
            }
            else
            {
                // Without a stored header, the sheet keeps its template and formula checking is
                // turned on. No snapshot is taken for this report in either branch.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display for the period is refreshed after filling, as in the other
            // loaders.
            FpSOperater.DisplayBBZT(fpSpread1, djch);
            #endregion
        }

        /// <summary>
        /// 加载银行-基本情况表
        /// </summary>
        private void LoadCW_YH_Jbqkb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // This sheet shows the calendar year from the system clock in header cell row 2 column
            // 3, not the period span.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // This is the report number of the basic information sheet. SaveSheet5 creates and
            // updates the header under the same number and period.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBQC1.BDH, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Jbqkb().GetModelList("BXH=" + sbsy.BXH);
                // Rows 4–23 are filled. The left block uses LC in column 1 with the value in
                // column 2, and the right block uses column 4 with the value in column 5.
                for (int i = 4; i <= 23; i++)
                {
                    // Left-block line numbers are in column 1 and right-block ones in column 4.
                    // This sheet has only one value column per block.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        // If the right block's line number is 21, the whole row is skipped for
                        // every record. This includes the left-block cell on the same row.
                        if (lc_dj == 21)
                        {
                            continue;
                        }
                        if (lstChild[j].LC == lc_db)
                        {
                            // JE is the only amount per line and goes to column 2 for the left
                            // block.
                            sv.Cells[i, 2].Text = lstChild[j].JE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            // The right-block amount goes to column 5, where SaveSheet5 reads it
                            // back.
                            sv.Cells[i, 5].Text = lstChild[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no stored header, the template stays and formula checking starts on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-金融企业资产情况表
        /// </summary>
        private void LoadCW_YH_Zcqkb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The calendar year from the system clock goes into the header cell at row 2 column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // This lookup uses the asset situation report number. SaveSheet6 writes under the same
            // key, so the two stay in step.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBJW1.BDH, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Zcqkb().GetModelList("BXH=" + sbsy.BXH);
                // Left line 1 and right line 29 are never filled from stored data.
                for (int i = 4; i <= 22; i++)
                {
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // The column layout matches the basic information sheet: LC in columns 1 and
                    // 4, amounts in columns 2 and 5.
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            if (lc_db == 1) continue;
                            // JE is written to the left amount column, matching the column
                            // SaveSheet6 reads.
                            sv.Cells[i, 2].Text = lstChild[j].JE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            if (lc_dj == 29) continue;
                            // The right-block amount goes to column 5.
                            sv.Cells[i, 5].Text = lstChild[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no stored header, the template stays and formula checking is on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-资产减值准备明细表
        /// </summary>
        private void LoadCW_YH_Zcjzzb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The year goes into column 5 of the header on this wider sheet.
            fpSpread1.ActiveSheet.Cells[2, 5].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // This is the lookup for the impairment detail report. The matching SaveSheet7 keeps
            // only rows with a numeric line number.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Zcjzzb().GetModelList("BXH=" + sbsy.BXH);
                // Records are placed by position from row 6 onward, with no check against the LC
                // column. This relies on the stored list coming back in the same order in which
                // rows 6–20 were saved, skipping rows whose LC was 0.
                for (int i = 0; i <= lstChild.Count - 1; i++)
                {

                    // Seven amounts per record fill columns 2–8 in the order SaveSheet7 reads
                    // them. For example, if all 15 rows from 6 to 20 carried line numbers when
                    // saved, 15 records come back and fill rows 6–20 in order.
                    sv.Cells[i + 6, 2].Text = lstChild[i].NQYE.ToString();
                    sv.Cells[i + 6, 3].Text = lstChild[i].BNJT.ToString();
                    sv.Cells[i + 6, 4].Text = lstChild[i].HXHS.ToString();
                    sv.Cells[i + 6, 5].Text = lstChild[i].CXZC.ToString();
                    sv.Cells[i + 6, 6].Text = lstChild[i].JZHS.ToString();
                    sv.Cells[i + 6, 7].Text = lstChild[i].QTBH.ToString();
                    sv.Cells[i + 6, 8].Text = lstChild[i].NMYE.ToString();
                }
            }
            else
            {
                // With no stored header, formula checking is turned on and the template values
                // remain.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-银行资产质量情况表
        /// </summary>
        private void LoadCW_YH_Zczlqkb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // This sheet's header layout differs: the labelled year goes in row 2 column 0, and
            // the taxpayer name sits beside the number in row 1 column 3.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "年度： " + DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // This is the lookup for the asset quality report, under the same key shape as every
            // other loader.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Zczlqkb().GetModelList("BXH=" + sbsy.BXH);
                // Left line 1 and right line 25 are never filled from stored data.
                for (int i = 4; i <= 30; i++)
                {
                    // Loading visits rows 4–30 for both blocks, while SaveSheet8 reads the left
                    // block only to row 27.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            if (lc_db == 1) continue;
                            // The left amount goes in column 2 and the right one in column 5, as
                            // SaveSheet8 stores them.
                            sv.Cells[i, 2].Text = lstChild[j].JE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            if (lc_dj == 25) continue;
                            // The right-block amount goes to column 5 for any line number other
                            // than the one skipped above.
                            sv.Cells[i, 5].Text = lstChild[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-税金及社保费用缴纳情况表
        /// </summary>
        private void LoadCW_YH_Sjjnqkb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // The calendar year goes into header cell row 2 column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // This is the lookup for the tax and social-fee report. Its records are placed by
            // position below.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Sjjnqkb().GetModelList("BXH=" + sbsy.BXH);
                // Records are placed by position from row 4, with no LC matching. Rows whose LC
                // was 0 at save time were not stored, so those rows are missing from the list.
                for (int i = 0; i <= lstChild.Count - 1; i++)
                {

                    // Four amounts per record fill columns 2–5. With all 17 rows from 4 to 20
                    // numbered at save time, 17 records come back and land on rows 4–20.
                    sv.Cells[i + 4, 2].Text = lstChild[i].NCWJ.ToString();
                    sv.Cells[i + 4, 3].Text = lstChild[i].BNYJ.ToString();
                    sv.Cells[i + 4, 4].Text = lstChild[i].BNSJ.ToString();
                    sv.Cells[i + 4, 5].Text = lstChild[i].NMWJ.ToString();
                }
            }
            else
            {
                // With no stored header, formula checking starts on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 加载银行-营业外收支明细表
        /// </summary>
        private void LoadCW_YH_Yywszmxb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            // The header cells on this sheet hold bare values: the year at row 1 column 4, the
            // name at row 2 column 1 and the taxpayer number at row 1 column 1.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // This is the lookup for the non-operating income and expense report, keyed like the
            // others.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Yywszmxb().GetModelList("BXH=" + sbsy.BXH);

                // This loader writes the taxpayer number and name into bare cells without a label
                // prefix, unlike the main statements.
                for (int i = 4; i <= 39; i++)
                {
                    // Both blocks span rows 4–39, with LC in columns 1 and 4. This is the same
                    // range SaveSheet5Yywszmxb reads.
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            // The left-block amount goes to column 2.
                            sv.Cells[i, 2].Text = lstChild[j].JE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            // The right-block amount goes to column 5.
                            sv.Cells[i, 5].Text = lstChild[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 信托业务利润表
        /// </summary>
        private void LoadCW_YH_Xtywlrb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // Header layout: taxpayer number at row 1 column 3, name at row 2 column 1 and year at
            // row 1 column 1.
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = DateTime.Now.ToString("yyyy");
            // This is the lookup for the trust income report.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Xtywlrb().GetModelList("BXH=" + sbsy.BXH);

                // This sheet has only one block. LC comes from column 1, the prior-year value goes
                // in column 2 and the current-year value in column 3.
                for (int i = 4; i <= 27; i++)
                {
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            // SNJE fills column 2 and BNJE fills column 3, matching
                            // SaveSheet6Xtywlrb.
                            sv.Cells[i, 2].Text = lstChild[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = lstChild[j].BNJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 信托业务资产负债表
        /// </summary>
        private void LoadCW_YH_Xtywzcfzb(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            String quarter = string.Empty;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    quarter = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    quarter = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    quarter = TS_SB_Date.YearSpanString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            // The trust balance sheet uses the same header cells as the trust income sheet, but
            // writes the year first.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // This is the lookup for the trust balance sheet. Check_Data also tests this report's
            // total row.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB, djch);
            if (sbsy != null)   //已申报过
            {
                if (sbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //遍历子表填充数据
                var lstChild = BLLInstance.CreateTS_CW_YH_Xtywzcfzb().GetModelList("BXH=" + sbsy.BXH);

                // Rows 5–22 have two blocks, with line numbers in columns 1 and 5, and are matched
                // by LC like the balance sheet.
                for (int i = 5; i <= 22; i++)
                {
                    int lc_db = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc_dj = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstChild.Count; j++)
                    {
                        if (lstChild[j].LC == lc_db)
                        {
                            // NCJE fills the first value column and NMJE the second in each block,
                            // as SaveSheet7Xtywzcfzb reads them.
                            sv.Cells[i, 2].Text = lstChild[j].NCJE.ToString();
                            sv.Cells[i, 3].Text = lstChild[j].NMJE.ToString();
                        }
                        if (lstChild[j].LC == lc_dj)
                        {
                            // The right block uses columns 6 and 7 with the same field pairing.
                            sv.Cells[i, 6].Text = lstChild[j].NCJE.ToString();
                            sv.Cells[i, 7].Text = lstChild[j].NMJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }
        #endregion

        #region 工具栏
        /// <summary>
        /// 检查数据
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // These balance rules run only when formula checking is on for the sheet. With
            // checking off, every sheet passes.
            if (tsbFormula.Checked)
            {
                // The cast needs each sheet Tag to be a boxed int, as it is everywhere else in the
                // form.
                if ((int)sv.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH)
                {
                    // On the balance sheet, row 39's left totals (columns 2 and 3) must equal its
                    // right totals (columns 6 and 7). The message gives the lines by their printed
                    // line numbers, 27 and 61, not by sheet rows.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 7].Text))
                    {
                        // The warning is shown here, so callers only need to stop when the result
                        // is false.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n27行数据不等于61行数据");
                        return false;
                    }


                    // For both the opening and closing columns, row 23 must be at least the sum of
                    // rows 24, 25, 26, 28 and 29, with row 27 left out. For example, 100 ≥
                    // 40+30+10+10+5 = 95 passes, and 90 fails.
                    for (int i = 6; i <= 7; i++)
                    {
                        // Only the right block, columns 6 and 7, is tested by this rule. The loop
                        // returns at the first column that fails.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, i].Text)
                            < TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, i].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[25, i].Text) +
                            TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, i].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, i].Text) +
                             TS_DataConvert.GetDecimalFromCellText(sv.Cells[29, i].Text)
                            )
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n45行数据应大于等于46+47+48+50+51");
                            return false;
                        }
                    }

                }
                // On the trust balance sheet, row 22's left totals must equal its right totals.
                if ((int)sv.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
                {
                    // The same equality rule as on the bank balance sheet, applied to this sheet's
                    // total row 22.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 6].Text)
                            || TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n18行数据不等于34行数据");
                        return false;
                    }
                }
            }
            // Every other report passes, and so do both balance sheets when their rules hold.
            return true;
        }

        /// <summary>
        /// 保存所有数据
        /// </summary>
        private void Save_SB_All()
        {
            // This instance is replaced at the next step and never shown. The variable exists so
            // the catch block always has something to close.
            Pelbevio.eTax.Common.Utility.frmProgress m_frmPro = new Pelbevio.eTax.Common.Utility.frmProgress();
            try
            {

                // This window tracks the forced load pass, and its caption shows each report's
                // short name.
                m_frmPro = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                // The first pass activates every sheet in turn, so each one gets its template and
                // data before any check runs.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // This is integer percent progress. With 12 sheets, sheet index 3 gives
                    // 3*100/12 = 25.
                    m_frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text indexes pubXMLFileLst by sheet position, so the sheet
                    // order is expected to match the list order.
                    m_frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Every sheet is loaded first so that sheets the user never opened hold
                        // their data before checking and saving. The sequence is: set the click
                        // flag, switch the sheet, then call the handler by hand, because without
                        // the flag the change of sheet is ignored.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (System.Exception ex1)
                    {
                        // The error is logged and rethrown, so a failure on any sheet ends
                        // save-all in the outer catch before any sheet is checked or saved.
                        Log.Error(ex1);
                        throw;
                    }
                }
                // The load pass leaves the last sheet active. Later steps change the active sheet
                // only when a check fails.
                m_frmPro.Close();

                //保存前检测逻辑关系正确性！
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Only sheets whose data has actually been loaded are checked. A sheet whose
                    // data is not loaded is skipped instead of being tested against blank cells.
                    var temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // FirstOrDefault finds the entry by report number rather than by position, so
                    // this loop does not depend on list order.
                    if (!temp.IsLoadData) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // Checking stops at the first failing sheet, which is made active so the
                        // warning matches what is on screen. Nothing at all is saved in that case.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A fresh progress window is created and shown for the save phase.
                m_frmPro = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                m_frmPro.Show();
                // Every sheet is saved whether or not it passed through the check loop. Each one
                // goes to the save routine that matches its Tag, and sheets with other tags are
                // only marked as not editing.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress is integer percent again. The caption now uses the sheet name
                    // rather than the report short name.
                    m_frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    m_frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    //资产负债表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH)
                    {
                        // Each save routine looks up or creates the header record for its report,
                        // stores the formula state and replaces the stored lines.
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    //利润表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    //现金流量表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    //所有者权益表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }
                    //基本情况表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLJBQKBQC1.BDH)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }

                    //金融企业资产情况表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLJBQKBJW1.BDH)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }

                    //资产减值准备明细表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    //资产质量情况表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
                    //税金及社保费用缴纳情况表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK)
                    {
                        SaveSheet9(fpSpread1.Sheets[i]);
                    }
                    //营业外收支明细表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB)
                    {
                        SaveSheet5Yywszmxb(fpSpread1.Sheets[i]);
                    }
                    //信托利润表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB)
                    {
                        SaveSheet6Xtywlrb(fpSpread1.Sheets[i]);
                    }
                    //信托资产负债表
                    if ((int)fpSpread1.Sheets[i].Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
                    {
                        SaveSheet7Xtywzcfzb(fpSpread1.Sheets[i]);
                    }

                    // This clears the unsaved flag so that declaring is no longer blocked for this
                    // sheet.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                // The window is closed before the success message so that the message is not
                // hidden behind it.
                m_frmPro.Close();
                // The form is reactivated after the progress window closes so that the message box
                // appears over this form.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // The catch covers both passes. Sheets handed to their save routine before the
                // failure are not revisited, and the editing flags of the remaining sheets stay as
                // they were.
                m_frmPro.Close();
                Log.Error(ex);
                // After the catch, the operation log entry is still written. The early return
                // after a failed check skips it.
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-全部保存数据");
        }

        /// <summary>
        /// 保存银行-资产负债表
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            // The period string must be built exactly as in the loader, or the header lookup would
            // miss the record that the loader reads.
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }
            // Lookup key: G3_djxh, this report's number and the period string. This is the same
            // key LoadCW_YH_ZCFZ uses to read the lines back.
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.DBH, djch);
            // If no header record exists for this report and period, one is created. It is then
            // read back, because the saved lines need the BXH that the database assigns.
            if (sbsy == null)   //未申报过
            {
                // A new header gets the taxpayer number, the report number, the period, the entry
                // time and the current formula state. QSSJ and JZSJ start empty.
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.CWBiaoBeiAnYHL.DBH,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.DBH, djch);
            }
            // If the header is still missing after the insert, no lines are written, but the log
            // entry and the status display below still run.
            if (sbsy != null)
            {
                // The current formula-check state is stored on the header so that the next load
                // restores it.
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                // Update runs even right after an insert, so the stored formula state always
                // follows the current toolbar state for this report.
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                var lrb_lst = new List<TS_CW_YH_Zcfzb>();
                // Rows whose line-number cell is empty or not numeric give LC 0 and are skipped.
                // Only rows that carry a line number are stored.
                for (int i = 5; i <= 39; i++)
                {
                    // Left block: LC from column 1 and the two amounts from columns 2 and 3 of
                    // rows 5–39.
                    TS_CW_YH_Zcfzb m = new TS_CW_YH_Zcfzb();
                    m = new TS_CW_YH_Zcfzb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (m.LC == 0) continue;
                    // Any open cell editor is ended as each kept row is added to the list.
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                for (int i = 5; i <= 39; i++)
                {
                    // Right block: LC from column 5 and the amounts from columns 6 and 7 over the
                    // same rows.
                    TS_CW_YH_Zcfzb m = new TS_CW_YH_Zcfzb();
                    m = new TS_CW_YH_Zcfzb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                // This replaces all stored lines for the header in one call, so lines missing from
                // the list are removed.
                BLLInstance.CreateTS_CW_YH_Zcfzb().DeleteAddTran(sbsy.BXH, lrb_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-资产负债表-保存数据");

            // The status display is refreshed for the period after the save.
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-利润表
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {

            int bdh = (int)sheet.Tag;
            // The period choice is the same as in the loader, and LoadCW_YH_LRB uses the same key
            // to read these lines back.
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            //利润表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.LRB, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.CWBiaoBeiAnYHL.LRB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.LRB, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Left-block lines come first in the list, then right-block lines, all under one
                // header.
                var lrb_lst = new List<TS_CW_YH_Lrb>();
                for (int i = 4; i <= 20; i++)
                {
                    // Left block: rows 4–20, LC in column 1, SNJE and BQJE from columns 2 and 3.
                    TS_CW_YH_Lrb m = new TS_CW_YH_Lrb();
                    m = new TS_CW_YH_Lrb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                // The right block is read only from rows 4–19, although loading fills it from rows
                // 4–20.
                for (int i = 4; i <= 19; i++)
                {
                    TS_CW_YH_Lrb m = new TS_CW_YH_Lrb();
                    m = new TS_CW_YH_Lrb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                // All previous lines for this header are replaced. A line number present in both
                // blocks would be stored twice, once per block.
                BLLInstance.CreateTS_CW_YH_Lrb().DeleteAddTran(sbsy.BXH, lrb_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-利润表-保存数据");
            // The status display is refreshed for the period once the lines are stored.
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-现金流量表
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            //现金流量表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Lines from both blocks go into one list under the same header.
                var xjl_lst = new List<TS_CW_YH_Xjllb>();
                for (int i = 4; i <= 24; i++)
                {
                    // Left block, rows 4–24: LC in column 1, SNJE in column 2, BQJE in column 3.
                    TS_CW_YH_Xjllb m = new TS_CW_YH_Xjllb();
                    m = new TS_CW_YH_Xjllb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    xjl_lst.Add(m);
                }
                // The right block is read from rows 4–23, one row fewer than the left block.
                for (int i = 4; i <= 23; i++)
                {
                    // Right block: LC in column 5, amounts in columns 6 and 7.
                    TS_CW_YH_Xjllb m = new TS_CW_YH_Xjllb();
                    m = new TS_CW_YH_Xjllb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    xjl_lst.Add(m);
                }
                // This replaces every stored cash-flow line for this header.
                BLLInstance.CreateTS_CW_YH_Xjllb().DeleteAddTran(sbsy.BXH, xjl_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-所有者权益变动表
        /// </summary>
        private void SaveSheet4QYBD(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            // The period choice matches LoadCW_YH_QYBD, so the lines saved here are the ones that
            // loader finds.
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //所有者权益表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                var qybd_lst = new List<TS_CW_YH_Syzqybdb>();
                // Rows 7–35 are always stored as LC 1–29 by position, whatever is in the sheet.
                // Cells marked "--" convert through GetDecimalFromCellText like any other text.
                for (int i = 0; i <= 28; i++)
                {
                    // LC is the row position, not a sheet cell: row 7 is LC 1, row 20 is LC 14 and
                    // row 35 is LC 29.
                    TS_CW_YH_Syzqybdb m = new TS_CW_YH_Syzqybdb()
                    {
                        BXH = sbsy.BXH,
                        LC = i + 1,
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 2].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 3].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 4].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 5].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 6].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 7].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text),
                        BN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text),
                        BN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 10].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 11].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 13].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 14].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text),
                        SN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text),
                        SN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 19].Text)
                    };
                    // There is no LC check here, so blank rows are stored as well.
                    fpSpread1.StopCellEditing();
                    qybd_lst.Add(m);
                }
                // The list always holds 29 entries, so this store always writes 29 lines for the
                // header.
                BLLInstance.CreateTS_CW_YH_Syzqybdb().DeleteAddTran(sbsy.BXH, qybd_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-基本情况表
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //基本情况表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBQC1.BDH, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLJBQKBQC1.BDH,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBQC1.BDH, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Basic information lines from both blocks share one list.
                var jbqkb_lst = new List<TS_CW_YH_Jbqkb>();
                for (int i = 4; i <= 23; i++)
                {
                    // Left block, rows 4–23: LC in column 1, JE in column 2.
                    TS_CW_YH_Jbqkb m = new TS_CW_YH_Jbqkb();
                    m = new TS_CW_YH_Jbqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    jbqkb_lst.Add(m);
                }
                // The right block is read from rows 4–20 only, while loading visits rows up to 23.
                for (int i = 4; i <= 20; i++)
                {
                    // Right block: LC in column 4, JE in column 5.
                    TS_CW_YH_Jbqkb m = new TS_CW_YH_Jbqkb();
                    m = new TS_CW_YH_Jbqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    jbqkb_lst.Add(m);
                }
                // This replaces every stored line for this header with the list built above.
                BLLInstance.CreateTS_CW_YH_Jbqkb().DeleteAddTran(sbsy.BXH, jbqkb_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-基本情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-金融企业资产情况表
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //金融企业资产情况表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBJW1.BDH, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLJBQKBJW1.BDH,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLJBQKBJW1.BDH, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Asset situation lines from both blocks share one list under the header.
                var zcqkb_lst = new List<TS_CW_YH_Zcqkb>();
                for (int i = 4; i <= 22; i++)
                {
                    // Left block, rows 4–22: LC in column 1, JE in column 2.
                    TS_CW_YH_Zcqkb m = new TS_CW_YH_Zcqkb();
                    m = new TS_CW_YH_Zcqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    zcqkb_lst.Add(m);
                }
                // The right block is read from rows 4–21 only.
                for (int i = 4; i <= 21; i++)
                {
                    // Right block: LC in column 4, JE in column 5.
                    TS_CW_YH_Zcqkb m = new TS_CW_YH_Zcqkb();
                    m = new TS_CW_YH_Zcqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    zcqkb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Zcqkb().DeleteAddTran(sbsy.BXH, zcqkb_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-固定资产情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-资产减值准备明细表
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //资产减值准备明细表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // The single impairment block fills this list.
                var jzzbmxb_zcqkb_lst = new List<TS_CW_YH_Zcjzzb>();
                // There is only one block. Rows 6–20 with a numeric LC in column 1 are stored, and
                // the seven amount columns go in sheet order.
                for (int i = 6; i <= 20; i++)
                {
                    TS_CW_YH_Zcjzzb m = new TS_CW_YH_Zcjzzb();
                    m = new TS_CW_YH_Zcjzzb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NQYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNJT = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        HXHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        CXZC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QTBH = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        NMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                    };
                    // Rows without a line number are left out of the list.
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    jzzbmxb_zcqkb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Zcjzzb().DeleteAddTran(sbsy.BXH, jzzbmxb_zcqkb_lst);
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-资产减值准备明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-银行资产质量情况表
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //银行资产质量情况表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Asset quality lines from both blocks share one list.
                var zczlqkb_zcqkb_lst = new List<TS_CW_YH_Zczlqkb>();
                // The left block is read from rows 4–27 and the right block from rows 4–30.
                for (int i = 4; i <= 27; i++)
                {
                    // Left block: LC in column 1, JE in column 2.
                    TS_CW_YH_Zczlqkb m = new TS_CW_YH_Zczlqkb();
                    m = new TS_CW_YH_Zczlqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    zczlqkb_zcqkb_lst.Add(m);
                }
                for (int i = 4; i <= 30; i++)
                {
                    // Right block: LC in column 4, JE in column 5, over the longer row range.
                    TS_CW_YH_Zczlqkb m = new TS_CW_YH_Zczlqkb();
                    m = new TS_CW_YH_Zczlqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    zczlqkb_zcqkb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Zczlqkb().DeleteAddTran(sbsy.BXH, zczlqkb_zcqkb_lst);
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-资产质量情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-税金及社保费用缴纳情况表
        /// </summary>
        private void SaveSheet9(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //税金及社保费用缴纳情况表
            TS_BB_BSY sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK, djch);
            if (sbsy == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK, djch);
            }
            if (sbsy != null)
            {
                sbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy);
                // Tax and social-fee lines go into this list.
                var sjbf_zcqkb_lst = new List<TS_CW_YH_Sjjnqkb>();
                // Rows 4–20 are stored, with four amount columns each.
                for (int i = 4; i <= 20; i++)
                {
                    TS_CW_YH_Sjjnqkb m = new TS_CW_YH_Sjjnqkb();
                    m = new TS_CW_YH_Sjjnqkb()
                    {
                        BXH = sbsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNYJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        NMWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    // Rows without a numeric line number are not stored, so LoadCW_YH_Sjjnqkb gets
                    // one record per numbered row.
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    sjbf_zcqkb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Sjjnqkb().DeleteAddTran(sbsy.BXH, sjbf_zcqkb_lst);
            }


            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-税金及社保费用缴纳情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行-营业外收支明细表
        /// </summary>
        private void SaveSheet5Yywszmxb(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            //银行-营业外收支明细表
            TS_BB_BSY yywszmxb_yh = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB, djch);
            if (yywszmxb_yh == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                yywszmxb_yh = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB, djch);
            }
            if (yywszmxb_yh != null)
            {
                yywszmxb_yh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(yywszmxb_yh);
                var yywszmxb_zcqkb_lst = new List<TS_CW_YH_Yywszmxb>();
                // Both blocks span rows 4–39, with LC in columns 1 and 4 and amounts in columns 2
                // and 5.
                for (int i = 4; i <= 39; i++)
                {
                    // Left block: LC in column 1, JE in column 2.
                    TS_CW_YH_Yywszmxb m = new TS_CW_YH_Yywszmxb();
                    m = new TS_CW_YH_Yywszmxb()
                    {
                        BXH = yywszmxb_yh.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    yywszmxb_zcqkb_lst.Add(m);
                }
                for (int i = 4; i <= 39; i++)
                {
                    // Right block: LC in column 4, JE in column 5.
                    TS_CW_YH_Yywszmxb m = new TS_CW_YH_Yywszmxb();
                    m = new TS_CW_YH_Yywszmxb()
                    {
                        BXH = yywszmxb_yh.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    yywszmxb_zcqkb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Yywszmxb().DeleteAddTran(yywszmxb_yh.BXH, yywszmxb_zcqkb_lst);
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行-营业外收支明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行- 信托业务利润表
        /// </summary>
        private void SaveSheet6Xtywlrb(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }

            //利润表
            TS_BB_BSY sbsy_xtlrb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB, djch);
            // The header is created on the first save and then read back for its BXH.
            if (sbsy_xtlrb == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy_xtlrb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB, djch);
            }
            if (sbsy_xtlrb != null)
            {
                sbsy_xtlrb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy_xtlrb);
                var lrb_lst = new List<TS_CW_YH_Xtywlrb>();
                // Rows 4–27 are stored for the single block.
                for (int i = 4; i <= 27; i++)
                {
                    // LC in column 1, SNJE in column 2, BNJE in column 3, matching
                    // LoadCW_YH_Xtywlrb.
                    TS_CW_YH_Xtywlrb m = new TS_CW_YH_Xtywlrb();
                    m = new TS_CW_YH_Xtywlrb()
                    {
                        BXH = sbsy_xtlrb.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Xtywlrb().DeleteAddTran(sbsy_xtlrb.BXH, lrb_lst);
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行-信托业务利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// 保存银行- 信托业务资产负债表
        /// </summary>
        private void SaveSheet7Xtywzcfzb(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            String djch = null;
            switch (cw_yjnbz)
            {
                case 1:
                    djch = TS_SB_Date.MonthString;
                    break;
                case 2:
                    djch = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    djch = TS_SB_Date.YearString;
                    break;
                default:
                    djch = TS_SB_Date.MonthString;
                    break;
            }


            //信托资产负债表
            TS_BB_BSY sbsy_xtzcfzb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB, djch);
            if (sbsy_xtzcfzb == null)   //未申报过
            {
                TS_BB_BSY sbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB,
                    SSSQ = djch,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(sbsy1);
                sbsy_xtzcfzb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB, djch);
            }
            if (sbsy_xtzcfzb != null)
            {
                sbsy_xtzcfzb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sheet.Tag);
                BLLInstance.CreateTS_BB_BSY().Update(sbsy_xtzcfzb);
                var lrb_lst = new List<TS_CW_YH_Xtywzcfzb>();
                // Both blocks span rows 5–22, with LC in columns 1 and 5.
                for (int i = 5; i <= 22; i++)
                {
                    // Left block: LC in column 1, NCJE in column 2, NMJE in column 3.
                    TS_CW_YH_Xtywzcfzb m = new TS_CW_YH_Xtywzcfzb();
                    m = new TS_CW_YH_Xtywzcfzb()
                    {
                        BXH = sbsy_xtzcfzb.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                for (int i = 5; i <= 22; i++)
                {
                    // Right block: LC in column 5, NCJE in column 6, NMJE in column 7.
                    TS_CW_YH_Xtywzcfzb m = new TS_CW_YH_Xtywzcfzb();
                    m = new TS_CW_YH_Xtywzcfzb()
                    {
                        BXH = sbsy_xtzcfzb.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (m.LC == 0) continue;
                    fpSpread1.StopCellEditing();
                    lrb_lst.Add(m);
                }
                // This replaces all stored lines for this header.
                BLLInstance.CreateTS_CW_YH_Xtywzcfzb().DeleteAddTran(sbsy_xtzcfzb.BXH, lrb_lst);
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行-信托业务资产负载表-保存数据");
            // The status display is refreshed for the period after the trust balance sheet is
            // stored.
            FpSOperater.DisplayBBZT(fpSpread1, djch);
        }

        /// <summary>
        /// Runs before Shown, so buttons are hidden before the report list and the sheets exist.
        /// </summary>
        private void frmTS_CW_Bank_Load(object sender, EventArgs e)
        {
            // In the ModuleWBS mode the line-editing and declaration buttons are hidden. The
            // feedback button is hidden below in every mode.
            switch (pubModuleType)
            {
                case EnumModuleType.ModuleTS:
                    break;
                case EnumModuleType.ModuleWBS:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Pending messages are processed before the splitter is sized, so that Height reflects
            // the laid-out form.
            Application.DoEvents();
            // The bottom panel with instructions, report information and audit results starts
            // hidden. tsbTBSM_Click and tsbDeclare_Click open it.
            scTBSM.Panel2Collapsed = true;
            // The information panel starts collapsed, and the splitter is set for when it is
            // opened. With integer math a height of 500 gives 500/3*2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Both grids use only the designer's columns. dgvBXX's name and flag columns are
            // filled in its DataBindingComplete handler.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is visible, so the user sees the form while the list and the first
        /// sheet load.
        /// </summary>
        private void frmTS_CW_YH_Shown(object sender, EventArgs e)
        {
            // The report list is loaded before the sheets are built, because LoadSpreadSheetEx
            // creates sheets from that list.
            LoadTS_XMLFileInfo();

            // Builds the visible sheets from pubXMLFileLst. tsbSelect_Click calls it again,
            // passing false, after the selection changes.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The click flag is set and the handler is called by hand so that the first active
            // sheet is filled when the form opens. No tab click has happened at this point.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The hint about switching the report category is shown only when QYDM is 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }

        }

        /// <summary>
        /// This saves only the active sheet, after committing any edit and running its balance
        /// check.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Any open cell editor is committed first so that the value being typed is part of the
            // check and the save.
            fpSpread1.StopCellEditing();
            // Each branch below matches at most one tag, so one save routine runs for a known
            // report and none runs for an unknown one.
            try
            {
                // A failed balance check cancels the save, and the warning has already been shown.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                //资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                //利润表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                //现金流量表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                //所有者权益表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }
                //基本情况表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBQC1.BDH)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }

                //金融企业资产情况表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBJW1.BDH)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }

                //资产减值准备明细表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                //资产质量情况表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }
                //税金及社保费用缴纳情况表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK)
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }
                //营业外收支明细表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB)
                {
                    SaveSheet5Yywszmxb(fpSpread1.ActiveSheet);
                }
                //信托利润表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB)
                {
                    SaveSheet6Xtywlrb(fpSpread1.ActiveSheet);
                }
                //信托资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
                {
                    SaveSheet7Xtywzcfzb(fpSpread1.ActiveSheet);
                }

                // The success message appears for any tag, including one with no save routine.
                MessageEx.ShowOkMsg("保存成功！");
                // The unsaved flag is cleared only after every matching save call has returned. If
                // any of them throws, the flag stays set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (System.Exception ex)
            {
                // Errors from the check or from any save routine are logged here and reported with
                // a generic message.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-银行类-保存数据");
        }

        /// <summary>
        /// This saves every sheet, loading them all first and stopping before any save if a check
        /// fails.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The cell being typed is committed before the forced load pass, so its value is not
            // lost when sheets are switched.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// After confirmation, this clears the active sheet's input cells, provided the period
        /// still allows editing.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The period string for the edit check is chosen as in the loaders, with monthly as
            // the fallback.
            string sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Clearing is refused if the sheet cannot be edited for the current period, and
            // IfCanEditMsg is expected to have told the user.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sq))
            {
                return;
            }

            // Only an OK answer clears the sheet. Any other result leaves it as it is.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing is done by FpSOperater.ClearData on the active sheet, not by the form's
                // own ClearData method.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The declaration dialog runs modally, and its report and result lists are read after
            // it closes.
            var frmDeclare = new frmTS_SB_Declare();
            frmDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表信息;
            frmDeclare.ShowDialog();

            // Reports that are required but not yet saved are listed on the report-info tab. When
            // there are also audit results, the results tab is selected last and ends up shown.
            var bbLst = frmDeclare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (bbLst.Count > 0)
            {
                // Only required and unsaved reports are bound, and the grid's binding handler
                // formats each row.
                dgvBXX.DataSource = bbLst;
                tcInfo.SelectedTab = tpBXX;
            }

            // Audit results replace any earlier contents of the results grid.
            if (frmDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The bottom panel is opened and the toggle synced whenever there is anything to show.
            if (bbLst.Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // After the declaration dialog closes, sheets are locked according to the declaration
            // record for the current period.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Collects reports that the dialog marks visible but that were hidden in the rebuilt
            // list.
            IList<TS_XMLFileInfoEx> pubXMLFileInfoLstOLD = new List<TS_XMLFileInfoEx>();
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
            // The dialog is created for the current period string, which matches the one used to
            // load the stored selection.
            var frm = new frmTS_BB_SelEx(sssq);
            // The report list is rebuilt from the database before the dialog opens, so the dialog
            // starts from the stored selection rather than from earlier choices in this form.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog receives the rebuilt list itself, not a copy.
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表_银行类;

            // Cancel restores the list the form had before, so the sheets and per-report flags
            // stay as they were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                var temp = frm.pubXMLFileInfoLst;

                foreach (TS_XMLFileInfoEx item in temp)
                {
                    if (!item.IsVisible) continue;
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BJC == item.TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            pubXMLFileInfoLstOLD.Add(item);
                            break;
                        }
                    }
                }
                // The dialog's list replaces the form's list, and the sheets are rebuilt from it.
                pubXMLFileLst = temp;
                // Rebuilding passes false as the last argument, unlike the first build in the
                // Shown handler.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // The rebuilt list is dropped and the old one comes back with its loaded and
                // editing flags intact.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Clears the input cells of the active sheet, which are identified by a cell Tag of "1".
        /// </summary>
        private void ClearData()
        {
            // Every cell of the sheet is visited, with rows in the outer loop and columns in the
            // inner loop.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    // Only cells tagged "1" are cleared, and all other cells keep their text.
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag == null) continue;
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }
            // The active cell is moved one row and column forward, then back, which leaves it
            // where it was. This fails if the active cell is already in the last row or column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// This removes the declaration record for the current period and unlocks the active sheet.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // This period string is used to find the declaration record.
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
            // The declaration record is looked up by taxpayer, declaration type and period. With
            // no record there is nothing to reset.
            var model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), sssq);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // The declaration record is deleted and then the status display is refreshed
                    // for the period.
                    new TS_SB_SBXX().Delete(model.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, sssq);
                    // Only the active sheet's cells are made focusable and black again. Other
                    // sheets keep their locked look until they are locked or unlocked again.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            // StopCellEditing runs before each cell is unlocked.
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }
                    // The success message appears only after the record is deleted and the active
                    // sheet is recoloured.
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        #endregion

        #region FarPoint工具栏

        /// <summary>
        /// Enter is sent as Tab, so pressing Enter moves to the next cell instead of triggering a
        /// dialog default.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // SendWait blocks until the Tab has been processed, so the cursor has moved before the
            // handler returns.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }


        /// <summary>
        /// The branches pick out the income statement, cash-flow and balance sheet entries that
        /// match the active sheet, but no branch changes anything.
        /// </summary>
        private void LoadSQSJDB()
        {
            foreach (TS_XMLFileInfoEx item in pubXMLFileLst)
            {
                //利润表
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Central load path for a sheet: adjust the toolbar, build the template, fill the data,
        /// show the notes, then relock for the period.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // This handler does nothing unless bIsClickSheet is set. Only a sheet tab click, or a
            // caller that sets the flag first, lets a sheet change trigger loading. A change of
            // ActiveSheet made in code on its own is ignored.
            if ((fpSpread1.ActiveSheet == null) || !bIsClickSheet) return;

            // Extraction is hidden for every report this form loads. It appears only on a sheet
            // whose tag is not listed here.
            if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBQC1.BDH
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBJW1.BDH
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                // The equity change report is not in the list above, so the extract button is
                // shown on that sheet.
                tsbExtract.Visible = true;
            }

            // Adding and removing lines are hidden on every fixed-layout report listed here.
            if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBQC1.BDH

                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLJBQKBJW1.BDH
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.JZZBMXB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.ZCZLQK
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.SJJBFYJNQK
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.YYWSZMXB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWLRB
                || (int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.YHLCWBBQTBiaoNeiBiao.XTYWZCFZB)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before loading starts. Any ActiveSheetChanged raised while the
            // sheet is being built or filled therefore returns early and does not load a second
            // time. The next load needs another tab click or an explicit SheetTabClick call.
            bIsClickSheet = false;
            // The active sheet's template is built before Load_SB_Data runs, because that method
            // throws if the XML has not been loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // The tag is read again after the template is built, since the active sheet does not
            // change in between.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The filling instructions for this report are shown in txtTBSM in the bottom panel.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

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

            // Cells are locked again for the current period after every load, so data just filled
            // into a declared period cannot be edited.
            FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), sssq);
        }

        /// <summary>
        /// Only raises the flag. The load itself happens in fpSpread1_ActiveSheetChanged when the
        /// active sheet changes.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// This reports unsaved edits on any sheet, so callers can warn before closing.
        /// </summary>
        public bool IsEditing()
        {
            // Delegates to FpSOperater over the sheets, using the IsEditing flags set by
            // fpSpread1_EditChange and cleared by the save handlers.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved. Declaring is then blocked until it is
            // saved.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress window starts with save wording, and it is shown while every sheet is
            // loaded ahead of the export.
            Pelbevio.eTax.Common.Utility.frmProgress m_frmPro = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {

                // The window is shown for the whole load pass.
                m_frmPro.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // This is integer percent: with 8 sheets, sheet index 6 gives 600/8 = 75.
                    m_frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption takes the report short name from pubXMLFileLst by position,
                    // which expects sheets and list entries to be in the same order.
                    m_frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The export uses the same forced-load pass as save-all, so every sheet
                        // holds its data before being written to Excel. If one sheet fails, the
                        // error is logged and the rest are still loaded.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (System.Exception ex1)
                    {
                        Log.Error(ex1);
                    }
                }
                // The window is closed before exporting, so the export runs without it.
                m_frmPro.Close();
            }
            catch (Exception ex)
            {
                m_frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The export runs only if the load pass above raised no exception outside the
            // per-sheet catch.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button works as a toggle by flipping Checked itself, and the panel follows it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // This period string is passed to the extract check.
            string djch = string.Empty;
            // Unlike elsewhere, a cycle other than 1, 2 or 3 leaves the period empty here instead
            // of falling back to monthly.
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                djch = TS_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                djch = TS_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                djch = TS_SB_Date.YearString;
            }
            // Extraction works on the active sheet only.
            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, djch);
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Any open edit is ended before the formula state changes.
            fpSpread1.StopCellEditing();
            // Toggling Checked here raises CheckedChanged, which stores and applies the new state.
            // The sheet is then marked unsaved so the change gets persisted.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is recorded for the active sheet's report, and then formulas are turned
            // on or off for it.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // EnableFormula reads the state just written, so the order of these two calls matters.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                // Red text marks formula checking as on, and black text marks it as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        private void ExcelImport()
        {
            // Nothing is read unless the user picks a file and confirms.
            OpenFileDialog dlg = new OpenFileDialog();
            // Only .xls files are offered, because the workbook is read with NPOI's HSSF classes,
            // which read only that format.
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The stream is opened read-only on the chosen file, and NPOI reads the workbook
                // from it.
                FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                // Only the first worksheet of the file is read.
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfWorkbook.GetSheetAt(0);

                // Only the income statement, equity change, cash-flow and balance sheets take
                // Excel imports. On any other active sheet nothing is changed.
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.LRB)
                {
                    // For the income statement, sheet rows 5–37 are filled from the same row
                    // numbers in the file. Each value is read one column to the right (j+1),
                    // unlike the other reports.
                    for (int i = 5; i <= 37; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        // Two amount columns, 2 and 3, are imported for each row.
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing "--" are template placeholders and are never
                            // overwritten. A missing row or cell in the file throws, and the
                            // caller reports a general import error.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // File column j+1 feeds sheet column j, so file columns 3 and 4 go
                                // to sheet columns 2 and 3.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-银行类-利润表-导入数据");
                }
                // This import fills rows 36–40 on the sheet, but those rows fall outside the 29
                // rows that SaveSheet4QYBD stores.
                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB)
                {
                    // The equity change import covers rows 7–40 and columns 2–19, with columns
                    // read at the same index.
                    for (int i = 7; i <= 40; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 19; j++)
                        {
                            // The check is an exact match with "--", while LoadCW_YH_QYBD skips
                            // any cell that merely contains "--".
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-银行类-变动表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB)
                {
                    // Cash flow: rows 5–45, columns 2 and 3, at the same positions in the file.
                    for (int i = 5; i <= 45; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-银行类-现金流量表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == TS_BB.YHL.CWBiaoBeiAnYHL.DBH) //资产负债表
                {
                    // The balance sheet import reads both blocks, columns 2–3 and 6–7, from rows
                    // 6–40 at the same positions in the file.
                    for (int i = 6; i <= 40; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }

                        // This imports the balance sheet's right block, columns 6 and 7.
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-银行类-资产负债表-导入数据");
                }
            }
        }

        /// <summary>
        /// Any exception from ExcelImport, including a missing row or cell in the file, ends in a
        /// general warning with no details.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// 导出模板
        /// </summary>
        private void ExcelDownload()
        {
            // Only .xls is offered, matching the format of the embedded templates.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            // This starting value is always replaced, either by a case below or by the exception
            // thrown in the default case.
            byte[] byData = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // Templates exist only for the four main statements. Any other active sheet raises
            // "表代号错误", which the click handler shows to the user.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                // The case labels compile only because these report numbers are constants.
                case TS_BB.YHL.CWBiaoBeiAnYHL.LRB:
                    dlg.Title = dlg.FileName = "财务报表-银行类-利润表";
                    // Each template is an embedded resource and is written out byte for byte.
                    byData = Properties.Resources.Cwbb2013YhlLrb;
                    break;
                case TS_BB.YHL.CWBiaoBeiAnYHL.SYZQYBDB:
                    dlg.Title = dlg.FileName = "财务报表-银行类-所有者权益变动表";
                    byData = Properties.Resources.Cwbb2013YhlBdb;
                    break;
                case TS_BB.YHL.CWBiaoBeiAnYHL.XJLLB:
                    dlg.Title = dlg.FileName = "财务报表-银行类-现金流量表";
                    byData = Properties.Resources.Cwbb2013YhlXjllb;
                    break;
                case TS_BB.YHL.CWBiaoBeiAnYHL.DBH:
                    dlg.Title = dlg.FileName = "财务报表-银行类-资产负债表";
                    byData = Properties.Resources.Cwbb2013YhlZcfzb;
                    break;
                default:
                    // The save dialog is never opened for another report, and the click handler
                    // shows this message instead.
                    throw new Exception("表代号错误");
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites any existing file of the same name.
                FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(byData, 0, byData.Length);
                fs.Close();
            }
        }
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // Unlike the import handler, this one appends the exception message to the
                // warning.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs after binding. The name column's value is set here from the bound report, and the
        /// two flag columns are filled by hand.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport bb = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // This shows the short name with the full name in brackets for each report that
                // still needs saving.
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", bb.TS_BB_BXX.BJC, bb.TS_BB_BXX.BSM);

                // "√" marks a required report, and otherwise the cell is emptied.
                if (bb.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (bb.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // A red cross marks a report that has not been saved.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm switches the form and updates the button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape toggles full screen, the same as the toolbar button.
        /// </summary>
        private void frmTS_CW_YH_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles in either direction.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {

        }

        /// <summary>
        /// This reapplies the declaration lock for the current period. Other parts of the program
        /// call it through the declare-state interface after a declaration changes.
        /// </summary>
        public void UpdateSBState()
        {
            // Same period choice as elsewhere. DeclareLocked sets the cell locks from the
            // declaration record for that period.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, TS_SB_ZH_SH.TS_SB_SBXX_DJ_YHL.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The designer's component container is released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// A horizontal splitter with the spreadsheet on top and the information tabs below.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// The spreadsheet whose sheets are tagged with report numbers.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// The formula-check toggle, which starts checked and hidden in the designer.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        /// <summary>
        /// A read-only box that shows the filling instructions.
        /// </summary>
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Grid listing the required reports still unsaved after a declaration attempt.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Grid listing the audit results from the declaration dialog.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;

        /// <summary>
        /// Standard designer dispose: the component container is released only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar, splitter, spreadsheet and tab pages and wires the handlers.
        /// SheetTabClick, ActiveSheetChanged and EditChange on fpSpread1 drive loading and the
        /// unsaved flag.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_YH));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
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
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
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
            this.toolStrip1.Size = new System.Drawing.Size(1007, 27);
            this.toolStrip1.TabIndex = 2;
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
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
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
            this.scTBSM.Size = new System.Drawing.Size(1007, 500);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 25;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1007, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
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
            this.tcInfo.Size = new System.Drawing.Size(1007, 214);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(999, 188);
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
            this.txtTBSM.Size = new System.Drawing.Size(993, 182);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(999, 188);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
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
            this.dgvBXX.Size = new System.Drawing.Size(993, 182);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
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
            this.tpSHJG.Size = new System.Drawing.Size(999, 188);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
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
            this.dgvSHJG.Size = new System.Drawing.Size(993, 182);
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
            // frmTS_CW_YH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 527);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_YH";
            this.Text = "财务报表银行类";
            this.Load += new System.EventHandler(this.frmTS_CW_Bank_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_YH_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmTS_CW_YH_PreviewKeyDown);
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

        #endregion
    }
}
