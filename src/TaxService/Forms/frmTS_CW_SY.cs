/*
 * Edits, checks, saves and files a set of report sheets for one taxpayer and one reporting period,
 * one FarPoint Spread sheet per report table, with the table's BDH number boxed in each sheet's
 * Tag. pubXMLFileLst holds the state every path shares: visibility, layout loaded, data loaded,
 * unsaved edits and formula checking. The Shown handler builds that list and the sheets. Each
 * later visit runs fpSpread1_ActiveSheetChanged, which loads the layout, then fills data from the
 * database or an extracted filing, then locks filed cells. Saving finds or adds a header row per
 * table and period, then replaces its detail rows in one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

using System.IO;
using System.Text;
using Ionic.Zip;
using Pelbevio.eTax.Common.Public;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_SY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Sized for 100 entries, but no shown code writes it.
        /// </summary>
        decimal[] srzc = new decimal[100];
        /// <summary>
        /// Holds the strings that frmTS_SB_Extract.init_str_model returns for columns 3 and 7 of
        /// the balance sheet after each balance-sheet load. init_var first gives it 150 slots, each
        /// null until replaced. LoadCW_SY_ZCFZ is the only loader that sets it; the other tables
        /// leave it as it was.
        /// </summary>
        string[] zcfzb;

        /// <summary>
        /// Start and end of the period, set by init_var and used to find the matching extracted
        /// filing.
        /// </summary>
        string sq_start = "";
        string sq_stop = "";

        /// <summary>
        /// Starts as Declare, so a caller that never sets ModuleType gets the full toolbar when the
        /// Load handler runs.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.Declare;
        /// <summary>
        /// Must be set before the form loads, because frmTS_CW_SY_Load reads it once. Search hides
        /// the declare and feedback buttons; Declare changes nothing there.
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
        /// init_var runs once here, after the designer code, so sq_start and sq_stop hold the
        /// TS_SB_Date strings for CW_YJNBZ as they were when the form was built. No other shown
        /// code calls init_var, so these bounds are not worked out again while the form is open.
        /// </summary>
        public frmTS_CW_SY()
        {
            InitializeComponent();
            init_var();
        }
        
        /// <summary>
        /// One entry per report table of this group, in OrderNo order, joined to the sheets by BDH.
        /// FpSOperater reads and writes each table's editing and formula flags through it.
        /// Save_SB_All and tsbExport_Click also index it by sheet position. tsbSelect_Click
        /// replaces the whole list with the one the selection dialog returns.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Works out the reporting-period start and end used to find an extracted filing. CW_YJNBZ
        /// is 1 for monthly, 2 for quarterly and 3 for yearly; any other value falls back to
        /// monthly.
        /// </summary>
        public void init_var()
        {
            // sq_start and sq_stop are later handed to frmTS_SB_Extract.CW_PD, which picks the
            // extracted filing whose period matches them. For example, CW_YJNBZ 2 stores the
            // season start and end strings, so only a filing for the current season is used to
            // prefill a sheet.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2: // 季
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3: // 年
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            // zcfzb is sized again here and later replaced by init_str_model. srzc is never
            // written in the code shown.
            zcfzb = new string[150];
        }
        
        /// <summary>
        /// Rebuilds the report list from the table definitions, in OrderNo order. Required tables
        /// are always visible. Optional tables are visible only when a saved selection for this
        /// taxpayer and period names them.
        /// </summary>
        void LoadTS_XMLFileInfo()
        {
            // Clears whatever list pubXMLFileLst refers to at the time of the call.
            // tsbSelect_Click points the field at a new, empty list before calling, so this clear
            // does not touch the form's live list, which it puts back afterwards.
            this.pubXMLFileLst.Clear();

            // Fetches every table definition of the CWBB_SY report group from the table catalogue.
            // Each definition carries at least the BDH, the XML layout path, the required flag,
            // the short name BJC and the sort key OrderNo used below.
            List<TS_BB_BXX> ltBBBX = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.CWBB_SY);
            // LINQ OrderBy is a stable sort, so tables with the same OrderNo keep the order the
            // DAL returned. The sheets are built in this order, and the passes in Save_SB_All and
            // tsbExport_Click read this list by sheet index, so both orders must stay the same.
            ltBBBX = ltBBBX.OrderBy(r => r.OrderNo).ToList<TS_BB_BXX>();
            for (int i = 0; i < ltBBBX.Count; i++)
            {
                // PathAbsolute puts the table's XmlPath under the TaxService\BBBY folder of the
                // startup path; Path.Combine returns XmlPath unchanged if it is already rooted.
                // Both load flags start false, so each sheet loads its layout and its data on its
                // first visit, not here.
                TS_XMLFileInfoEx xi = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = ltBBBX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", ltBBBX[i].XmlPath),
                    IsMust = ltBBBX[i].IsMust == 1 ? true : false,
                    IsVisible = ltBBBX[i].IsMust == 1 ? true : false,//如果不存在非必填的报表则默认全部加载，随后可选择需要的报表加载
                    IsLoadXML = false,
                    IsLoadData = false

                };
                pubXMLFileLst.Add(xi);
            }
            //加载保存的报表选择
            string yjdm = string.Empty;
            // The saved selection is keyed by a period code rather than by start and stop strings.
            // This uses the same CW_YJNBZ mapping as init_var, so an unknown value again falls
            // back to the month.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }
            // Saved selections are read by taxpayer id NSRSBH, report group and period code. When
            // none is saved for this period, the loop below does nothing and only the required
            // tables stay visible.
            List<TS_BB_BXXSel> ltBBBXSel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.CWBB_SY, yjdm);
            for (int i = 0; i < ltBBBXSel.Count; i++)
            {
                // Each saved selection is compared with every list entry. A selection whose BDH
                // matches no table definition is ignored without notice.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Matches by BDH and stops at the first match, so a duplicate saved selection
                    // only sets the same flag again.
                    if (ltBBBXSel[i].BDH ==  pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        private void frmTS_CW_SY_Load(object sender, EventArgs e)
        {
            #region   // 根据模块类型调整界面

            // The mode is read once. Changing ModuleType after the form has loaded does not change
            // the toolbar again.
            EnumModuleType g_ModuleType = this.ModuleType;

            switch (g_ModuleType)
            {
                case EnumModuleType.Declare:
                    //nothing
                    break;
                case EnumModuleType.Search:
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }
            #endregion

            // Lets pending layout messages run first, so scTBSM.Height holds its real docked size
            // before the splitter is placed.
            Application.DoEvents();
            // The lower panel, which holds the help text and the two result grids, starts hidden.
            // tsbTBSM_Click toggles it and tsbDeclare_Click opens it when it has something to
            // show.
            scTBSM.Panel2Collapsed = true;
            // Puts the splitter at two thirds of the height. Integer division: a height of 509
            // gives 509 / 3 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With automatic columns off, binding the report list and the audit results in
            // tsbDeclare_Click shows only the columns defined in the designer, not one column per
            // model property.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // The feedback button is hidden in every mode, whatever the switch above sets.
            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_SY_Shown(object sender, EventArgs e)
        {
            // The list must exist before LoadSpreadSheetEx runs, because that call and every later
            // sheet visit read the entries and flags LoadTS_XMLFileInfo creates.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst,true);
            // This must be true before the manual event call below, or the handler returns at once
            // and the first sheet stays empty.
            bIsClickSheet = true;
            // The event is fired by hand with the flag already set, so the first visible sheet
            // gets its data and lock state on first show.
            fpSpread1_ActiveSheetChanged(null, null);

            // 补丁：财务登记完之后没有重新设置菜单信息，导致可进一级页面，没有进二级页面
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，" +
                    "打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Fills one sheet, chosen by its BDH tag, from stored data or from an extracted filing.
        /// This happens only once per sheet, because IsLoadData is set before the Load* call.
        /// </summary>
        void Load_SB_Data(int inBDH)
        {
            // The new SheetView is only a default. The loop below replaces it with the real sheet
            // whose Tag equals inBDH.
            SheetView sv = new SheetView();
            // The loop has no break, so if two sheets carried the same tag, the later one would be
            // used.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Sheets are matched by Tag, which must hold the BDH as a boxed int. The cast
                // throws if a sheet has no tag. If no sheet matches, sv stays an empty new
                // SheetView.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // This pass only checks the layout flag and changes no state. It runs before
            // IsLoadData is touched, so a sheet without its layout is not marked as loaded.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Throws when the sheet's XML layout has not loaded. The fixed row and column
                    // positions used by the Load methods depend on that layout.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Only the first entry with this BDH is considered, because of the break below.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula state is applied on every visit to the sheet, even when its data is
                    // already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // IsLoadData is set before loading, not after. If a Load method then throws,
                    // the sheet is still marked loaded and later visits will not retry it.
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

            // Exactly one loader matches a BDH. A BDH with no loader here is marked loaded but
            // gets no data.
            if (inBDH == (int)BBBYBDH.CW_ZCFZB)
            {
                // Each loader reads LC numbers and writes values through sv, but writes its
                // heading cells through fpSpread1.ActiveSheet. When called from
                // fpSpread1_ActiveSheetChanged they are the same sheet, because inBDH comes from
                // the active sheet's tag.
                LoadCW_SY_ZCFZ(sv);
            }
            if (inBDH == (int)BBBYBDH.CW_SYHDQIK)
            {
                LoadCW_SY_SRZC(sv);
            }
            if (inBDH == (int)BBBYBDH.CW_SYBXZCB)
            {
                LoadCW_SY_CZBZSRZCB(sv);
            }
            if (inBDH == (int)BBBYBDH.CW_SYBIANZCB)
            {
                LoadCW_SY_SRZCNB(sv);
            }
            if (inBDH == (int)BBBYBDH.CWBB5)
            {
                LoadCWBB5(sv);
            }
            if (inBDH == (int)BBBYBDH.CWBB6)
            {
                LoadCWBB6(sv);
            }
            if (inBDH == (int)BBBYBDH.CWBB7)
            {
                LoadCWBB7(sv);
            }
            if (inBDH == (int)BBBYBDH.CWBB8)
            {
                LoadCWBB8(sv);
            }
        }

        /// <summary>
        /// Loads the balance sheet. Saved rows come from the database, matched by LC number. With
        /// no saved header, data is taken from the newest extracted filing zip.
        /// </summary>
        private void LoadCW_SY_ZCFZ(SheetView sv)
        {
            #region  //事业类、民办非企业类

            // yjdm is the period code that keys the header row and DisplayBBZT. strSZSQ is the
            // span text shown at the top of the sheet. Example: CW_YJNBZ 3 gives YearString and
            // YearSpanString; CW_YJNBZ 7 gives MonthString and an empty span.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // Rows 2 and 3, column 0, hold the period text and the reporting unit. When CW_YJNBZ
            // is outside 1 to 3, strSZSQ stays empty, so the period cell is blanked.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSZSQ;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:"
                + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // The header row for G3_djxh, this table and yjdm decides which path is taken. If it
            // exists, values come from the saved detail rows. If not, they come from an extracted
            // filing, and when that fails too the template values stay.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_ZCFZB, yjdm);

            if (model_BB_BSY != null)
            {
                // SFGSJY == 1 means formula checking was on when the table was last saved. That
                // state is restored before the values are filled in.
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly instead of relying on the CheckedChanged
                    // event. That way the state is also written into the list entry and applied to
                    // the sheet when Checked already had that value, a case where a
                    // ToolStripButton raises no event.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the header key; a BXH of
                // 12, for example, becomes the filter "BXH=12".
                IList<TS_CW_SY_Zcfzb> lstModel_CW_SY_Zcfzb =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_Zcfzb()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                // Rows 6 to 33 hold two LC columns. Column 1 is the left side, with values in
                // columns 2 and 3; column 5 is the right side, with values in columns 6 and 7.
                for (int i = 6; i < 34; i++)
                {
                    // A blank or non-numeric LC cell converts to a number that may match no stored
                    // LC, and then the row stays unchanged.
                    int lczy = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // Column 5 holds the LC numbers of the right-hand side. Both LC values are
                    // read once per row before the stored rows are scanned.
                    int lczc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    // Every stored row is compared with both LC cells, so one LC may fill both
                    // sides if it appears in both columns.
                    for (int j = 0; j < lstModel_CW_SY_Zcfzb.Count; j++)
                    {
                        // Example: row 6 has LC 1 in column 1, and a stored row with LC 1 has QMYE
                        // 500 and NCYE 400. Row 6 then gets the ToString text of 500 in column 2
                        // and of 400 in column 3. If several stored rows share an LC, the last one
                        // in list order wins.
                        if (lstModel_CW_SY_Zcfzb[j].LC == lczy)
                        {
                            sv.Cells[i, 2].Text = lstModel_CW_SY_Zcfzb[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = lstModel_CW_SY_Zcfzb[j].NCYE.ToString();
                        }

                        if (lstModel_CW_SY_Zcfzb[j].LC == lczc)
                        {
                            sv.Cells[i, 6].Text = lstModel_CW_SY_Zcfzb[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = lstModel_CW_SY_Zcfzb[j].NCYE.ToString();
                        }
                    }
                }

            }
            else//如果没有申报信息，则从申报数据库取
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // The startup folder is the root for the temp folder, the zip lookup and the path
                // of the XML file deleted after use.
                string temp_url = Application.StartupPath;

                // Prefill only goes ahead when the temp folder can be made and a zip exists. Only
                // the first zip name returned is used.
                if (frmTS_SB_Extract.Create_Temp(temp_url))
                {
                    string f = "";
                    // Only the first name in this list is used, so with several zips the choice
                    // depends on the order getzipname returns.
                    List<string> lst = frmTS_SB_Extract.getzipname(temp_url);
                    if (lst != null)
                    {
                        if (lst.Count > 0)
                        {
                            f = lst[0];

                            if (f != "")
                            {
                                // When unzipping fails, nothing more happens in this branch. The
                                // sheet keeps its template values, but formula checking is still
                                // switched on below.
                                if (frmTS_SB_Extract.EX_ZIP(temp_url, f))// 解压（成功，继续。失败，不继续）
                                {
                                    // get_sq gives the period part of the temp folder name. Below
                                    // it builds the path of the extracted XML file that is deleted
                                    // after its values are copied.
                                    string sel_yj = frmTS_SB_Extract.get_sq();

                                    // CW_PD looks for the filing for this period under the
                                    // "CWBBSYDW" type and returns an empty string when there is
                                    // none.
                                    string xmlfilename = frmTS_SB_Extract.CW_PD(temp_url, sq_start, sq_stop, "CWBBSYDW");
                                    if (xmlfilename != "")
                                    {
                                        // The XML values go into the active sheet with the fixed
                                        // position numbers the balance sheet layout needs. The
                                        // result flag is not checked.
                                        bool add_flag = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, temp_url, xmlfilename,
                                            1, 5, 34, 3, 7, 2, "zcfzb");
                                        // The extracted XML is deleted after use, so later loads
                                        // of the same period do not reuse it.
                                        string del_url = temp_url + "\\TaxService\\Temp_CWSQ\\CW_" + sel_yj + "\\" + xmlfilename;
                                        bool del_flag = frmTS_SB_Extract.Del_file(del_url);
                                    }
                                    else
                                    {
                                        // The same fallback runs when no filing of this period was
                                        // found, when the zip list is empty and when it is null. A
                                        // failed temp folder creation skips it.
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
                }//如果创建不成功，不执行操作

                // With no saved header, formula checking is always switched on, whatever the
                // prefill result.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }

            // Records the current values of columns 3 and 7 up to row 34 after loading. This runs
            // whether the data came from the database or from extraction.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);

            // DisplayBBZT receives the same period code used to fetch the header, so the status it
            // shows refers to the period the data was loaded for.
            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Loads the income and expenditure table from rows 5 to 29. Column 2 takes BQS and column
        /// 3 takes BNLJS.
        /// </summary>
        private void LoadCW_SY_SRZC(SheetView sv)
        {
            #region  //事业类

            // Same period mapping as the balance sheet. yjdm keys the header and the status
            // display; strSZSQ fills the period cell, and an unknown CW_YJNBZ leaves that cell
            // blank.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // Row 2 and row 3 of column 0 get the period text and the taxpayer id, the same
            // heading cells the balance sheet uses.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSZSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:"
                + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // Looks up the header for the CW_SYHDQIK table. As in LoadCW_SY_ZCFZ, whether it
            // exists picks between saved rows and extraction.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYHDQIK, yjdm);

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SY_Srzcb> lstModel_CW_SY_Zcfzb =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_Srzcb()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                // An empty detail list leaves the template values as they are, even though the
                // saved header restored the formula state.
                if (lstModel_CW_SY_Zcfzb.Count > 0)
                {
                    // Only column 1 carries an LC on this table, so each row gets at most one
                    // stored record's values: the last one in list order whose LC matches.
                    for (int i = 5; i < 30; i++)
                    {
                        int lczy = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < lstModel_CW_SY_Zcfzb.Count; j++)
                        {
                            if (lstModel_CW_SY_Zcfzb[j].LC == lczy)
                            {
                                sv.Cells[i, 2].Text = lstModel_CW_SY_Zcfzb[j].BQS.ToString();
                                sv.Cells[i, 3].Text = lstModel_CW_SY_Zcfzb[j].BNLJS.ToString();
                            }
                        }
                    }

                }
            }
            else
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                string temp_url = Application.StartupPath;

                // The extraction path follows the balance sheet's. It uses the first zip only, the
                // same period bounds and the same filing type, and deletes the XML file after its
                // values are copied.
                if (frmTS_SB_Extract.Create_Temp(temp_url))
                {
                    string f = "";
                    List<string> lst = frmTS_SB_Extract.getzipname(temp_url);
                    if (lst != null)
                    {
                        if (lst.Count > 0)
                        {
                            f = lst[0];

                            if (f != "")
                            {
                                if (frmTS_SB_Extract.EX_ZIP(temp_url, f))// 解压（成功，继续。失败，不继续）
                                {
                                    string sel_yj = frmTS_SB_Extract.get_sq();

                                    // This sheet draws on the same extracted filing as the balance
                                    // sheet, so a filing that contains both tables can prefill
                                    // both.
                                    string xmlfilename = frmTS_SB_Extract.CW_PD(temp_url, sq_start, sq_stop, "CWBBSYDW");
                                    if (xmlfilename != "")
                                    {
                                        // Uses the "srzcb" mapping with a single LC column (column
                                        // 1), so the right-side positions are passed as 0.
                                        bool add_flag = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, temp_url, xmlfilename,
                                            1, 0, 30, 3, 0, 2, "srzcb");
                                        string del_url = temp_url + "\\TaxService\\Temp_CWSQ\\CW_" + sel_yj + "\\" + xmlfilename;
                                        bool del_flag = frmTS_SB_Extract.Del_file(del_url);
                                    }
                                    else
                                    {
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

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // No snapshot is taken here; only the balance-sheet loader calls init_str_model.
            FpSOperater.DisplayBBZT(fpSpread1, yjdm);
            #endregion
        }

        /// <summary>
        /// Loads the fiscal subsidy table from rows 5 to 51 inclusive. There is no extraction
        /// fallback, so a missing header only turns formula checking on.
        /// </summary>
        private void LoadCW_SY_CZBZSRZCB(SheetView sv)
        {
            #region  //事业类

            // yjdm is still worked out here, but it only keys the header and DisplayBBZT. strSZSQ
            // fills the period cell as on the other numeric tables.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSZSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" 
                + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // Header lookup for CW_SYBXZCB, using the CW_YJNBZ period code like the other numeric
            // tables.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBXZCB, yjdm);

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SY_Czbzsrzcb> lstModel_CW_SY_Czbzsrzcb =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_Czbzsrzcb()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_Czbzsrzcb.Count > 0)
                {
                    // The bound is inclusive, so rows 5 to 51 are 47 rows. SaveSheet3 writes and
                    // ExcelImport reads the same range.
                    for (int i = 5; i <= 51; i++)
                    {
                        int lczy = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < lstModel_CW_SY_Czbzsrzcb.Count; j++)
                        {
                            if (lstModel_CW_SY_Czbzsrzcb[j].LC == lczy)
                            {
                                // BNS goes to column 2 and SNS to column 3. SaveSheet3 reads the
                                // same columns back into the same fields, so a load and save round
                                // trip keeps them in place.
                                sv.Cells[i, 2].Text = lstModel_CW_SY_Czbzsrzcb[j].BNS.ToString();
                                sv.Cells[i, 3].Text = lstModel_CW_SY_Czbzsrzcb[j].SNS.ToString();
                            }
                        }
                    }

                }
            }
            else
            {
                // This table has no extraction fallback. A period with no header therefore shows
                // the template values with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, yjdm);
            #endregion
        }

        /// <summary>
        /// Loads the yearly income and expenditure table. SNLJS goes to column 2 and BNS to column
        /// 3, the reverse of the names' order; SaveSheet4 reads them back the same way.
        /// </summary>
        private void LoadCW_SY_SRZCNB(SheetView sv)
        {
            #region  //事业类

            // Same mapping as the other numeric loaders. yjdm keys the header and status, and
            // strSZSQ is the period text.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSZSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" 
                + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // The header lookup uses CW_SYBIANZCB with the CW_YJNBZ period code, not the calendar
            // year, even though the saved fields are yearly figures.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBIANZCB, yjdm);

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SY_Srzcbnb> lstModel_CW_SY_Zcfzb =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_Srzcbnb()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_Zcfzb.Count > 0)
                {
                    // Rows 5 to 29, the same rows SaveSheet4 writes back. Each row is matched by
                    // its column-1 LC.
                    for (int i = 5; i < 30; i++)
                    {
                        int lczy = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < lstModel_CW_SY_Zcfzb.Count; j++)
                        {
                            if (lstModel_CW_SY_Zcfzb[j].LC == lczy)
                            {
                                // Example: a stored row with LC 3, SNLJS 80 and BNS 95 puts the
                                // text of 80 in column 2 and of 95 in column 3 of the row whose LC
                                // cell reads 3.
                                sv.Cells[i, 2].Text = lstModel_CW_SY_Zcfzb[j].SNLJS.ToString();
                                sv.Cells[i, 3].Text = lstModel_CW_SY_Zcfzb[j].BNS.ToString();
                            }
                        }
                    }

                }
            }
            else
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                string temp_url = Application.StartupPath;

                // Extraction follows the income and expenditure loader: first zip only, the same
                // period bounds, the same filing type and the "srzcb" mapping.
                if (frmTS_SB_Extract.Create_Temp(temp_url))
                {
                    string f = "";
                    List<string> lst = frmTS_SB_Extract.getzipname(temp_url);
                    if (lst != null)
                    {
                        if (lst.Count > 0)
                        {
                            f = lst[0];

                            if (f != "")
                            {
                                if (frmTS_SB_Extract.EX_ZIP(temp_url, f))// 解压（成功，继续。失败，不继续）
                                {
                                    string sel_yj = frmTS_SB_Extract.get_sq();

                                    string xmlfilename = frmTS_SB_Extract.CW_PD(temp_url, sq_start, sq_stop, "CWBBSYDW");
                                    if (xmlfilename != "")
                                    {
                                        // Shares the "srzcb" extraction mapping with the income
                                        // and expenditure table.
                                        bool add_flag = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, temp_url, xmlfilename,
                                            1, 0, 30, 3, 0, 2, "srzcb");
                                        string del_url = temp_url + "\\TaxService\\Temp_CWSQ\\CW_" + sel_yj + "\\" + xmlfilename;
                                        bool del_flag = frmTS_SB_Extract.Del_file(del_url);
                                    }
                                    else
                                    {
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

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Loads the audit report. Its period is always the current calendar year, not the period
        /// from CW_YJNBZ, and that year is also written into cell [2,1].
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            #region

            // yjdm from this switch reaches only DisplayBBZT at the end. strSZSQ is worked out but
            // not written on this table; the header lookup below uses the four-digit year.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // Heading cells on this table: the year in [2,1], the taxpayer id in [1,1] and the
            // name in [1,3]. A saved row overwrites [2,1] with its own BSND further down.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by DateTime.Now formatted as a four-digit year. Once the calendar year turns,
            // the previous year's saved report is no longer found by this lookup.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB5, DateTime.Now.ToString("yyyy"));

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SY_SJBG> lstModel_CW_SY_SJBG =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_SJBG()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_SJBG.Count > 0)
                {
                    // Only the first stored row is used. SaveSheet5 always writes a single row
                    // with LC 1.
                    sv.Cells[2, 1].Text = lstModel_CW_SY_SJBG[0].BSND.ToString();
                    // The remaining fields go to the cells SaveSheet5 reads them from: audit
                    // opinion [3,1], firm [3,3], report number [4,1], signing accountant [4,3] and
                    // text [5,0].
                    sv.Cells[3, 1].Text = lstModel_CW_SY_SJBG[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = lstModel_CW_SY_SJBG[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = lstModel_CW_SY_SJBG[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = lstModel_CW_SY_SJBG[0].ZCKJSQZ.ToString();
                    sv.Cells[5, 0].Text = lstModel_CW_SY_SJBG[0].BZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // The status shown uses the CW_YJNBZ period code even though the data was loaded by
            // calendar year.
            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Loads the notes table. Its eight text answers sit in column 0 on every second row, 5 to
        /// 19, matching Check_Data and SaveSheet6.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            #region

            // As on the audit report, this switch only supplies yjdm for DisplayBBZT. The header
            // below is keyed by the calendar year.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // Same heading cells as the audit report: the year in [2,1], the id in [1,1] and the
            // name in [1,3].
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the four-digit current year, the same key SaveSheet6 writes.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB6, DateTime.Now.ToString("yyyy"));

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SY_KJFZ> lstModel_CW_SY_KJFZ =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_KJFZ()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_KJFZ.Count > 0)
                {
                    // V1 to V8 go to rows 5, 7, 9 and so on up to 19. The rows between them are
                    // left as the template has them.
                    sv.Cells[5, 0].Text = lstModel_CW_SY_KJFZ[0].V1;
                    sv.Cells[7, 0].Text = lstModel_CW_SY_KJFZ[0].V2;
                    sv.Cells[9, 0].Text = lstModel_CW_SY_KJFZ[0].V3;
                    sv.Cells[11, 0].Text = lstModel_CW_SY_KJFZ[0].V4;
                    sv.Cells[13, 0].Text = lstModel_CW_SY_KJFZ[0].V5;
                    sv.Cells[15, 0].Text = lstModel_CW_SY_KJFZ[0].V6;
                    sv.Cells[17, 0].Text = lstModel_CW_SY_KJFZ[0].V7;
                    sv.Cells[19, 0].Text = lstModel_CW_SY_KJFZ[0].V8;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Loads the research summary table. Stored row j goes to sheet row j + 8, and fields
        /// COL1_1 to COL9_1 go to columns 10 to 56.
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            #region

            // The switch only supplies yjdm for the status display. This table's header and
            // heading year both come from DateTime.Now.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // This table keeps its headings in column 7: the taxpayer id in row 1, the name in row
            // 2 and the year in row 3. SaveSheet7 reads the year back as BSND.
            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by the four-digit current year, like the other report tables that store only
            // yearly data.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB7, DateTime.Now.ToString("yyyy"));

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SY_FZZHZB_ZB> lstModel_CW_SY_FZZHZB_ZB =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_FZZHZB_ZB()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_FZZHZB_ZB.Count > 0)
                {
                    // Stored rows are placed by list order, not by LC, so the order the DAL
                    // returns decides the row. More stored rows than template rows would go past
                    // the sheet.
                    for (int j = 0; j < lstModel_CW_SY_FZZHZB_ZB.Count; j++)
                    {
                        // Example: the third stored record (j = 2) fills row 10. COL1_1 goes to
                        // column 10 and so on through COL9_1 in column 56, 47 numeric columns in
                        // all.
                        sv.Cells[j + 8, 10].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL1_1.ToString();
                        sv.Cells[j + 8, 11].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL1_2.ToString();
                        sv.Cells[j + 8, 12].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL1_3.ToString();
                        sv.Cells[j + 8, 13].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_1.ToString();
                        sv.Cells[j + 8, 14].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_2.ToString();
                        sv.Cells[j + 8, 15].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_3.ToString();
                        sv.Cells[j + 8, 16].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_4.ToString();
                        sv.Cells[j + 8, 17].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_5.ToString();
                        sv.Cells[j + 8, 18].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_6.ToString();
                        sv.Cells[j + 8, 19].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_7.ToString();
                        sv.Cells[j + 8, 20].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL2_8.ToString();
                        sv.Cells[j + 8, 21].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL3_1.ToString();
                        sv.Cells[j + 8, 22].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL3_2.ToString();
                        sv.Cells[j + 8, 23].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL4_1.ToString();
                        sv.Cells[j + 8, 24].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL4_2.ToString();
                        sv.Cells[j + 8, 25].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL4_3.ToString();
                        sv.Cells[j + 8, 26].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL5_1.ToString();
                        sv.Cells[j + 8, 27].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL5_2.ToString();
                        sv.Cells[j + 8, 28].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL5_3.ToString();
                        sv.Cells[j + 8, 29].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL5_4.ToString();
                        sv.Cells[j + 8, 30].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_1.ToString();
                        sv.Cells[j + 8, 31].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_2.ToString();
                        sv.Cells[j + 8, 32].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_3.ToString();
                        sv.Cells[j + 8, 33].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_4.ToString();
                        sv.Cells[j + 8, 34].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_5.ToString();
                        sv.Cells[j + 8, 35].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_6.ToString();
                        sv.Cells[j + 8, 36].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_7.ToString();
                        sv.Cells[j + 8, 37].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_8.ToString();
                        sv.Cells[j + 8, 38].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_9.ToString();
                        sv.Cells[j + 8, 39].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_10.ToString();
                        sv.Cells[j + 8, 40].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_11.ToString();
                        sv.Cells[j + 8, 41].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_12.ToString();
                        sv.Cells[j + 8, 42].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_13.ToString();
                        sv.Cells[j + 8, 43].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_14.ToString();
                        sv.Cells[j + 8, 44].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_15.ToString();
                        sv.Cells[j + 8, 45].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_16.ToString();
                        sv.Cells[j + 8, 46].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_17.ToString();
                        sv.Cells[j + 8, 47].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_18.ToString();
                        sv.Cells[j + 8, 48].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_19.ToString();
                        sv.Cells[j + 8, 49].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_20.ToString();
                        sv.Cells[j + 8, 50].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL6_21.ToString();
                        sv.Cells[j + 8, 51].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL7_0.ToString();
                        sv.Cells[j + 8, 52].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL7_1.ToString();
                        sv.Cells[j + 8, 53].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL8_0.ToString();
                        sv.Cells[j + 8, 54].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL8_1.ToString();
                        sv.Cells[j + 8, 55].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL9_0.ToString();
                        sv.Cells[j + 8, 56].Text = lstModel_CW_SY_FZZHZB_ZB[j].COL9_1.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Loads the research detail table. Rows start at 8 and grow by one for each stored record
        /// after the first.
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {
            #region

            // Only yjdm is used, for the status display. The header is keyed by the calendar year.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjdm = null;
            string strSZSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjdm = TS_SB_Date.MonthString;
                    strSZSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    yjdm = TS_SB_Date.SeasonString;
                    strSZSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    yjdm = TS_SB_Date.YearString;
                    strSZSQ = TS_SB_Date.YearSpanString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjdm = TS_SB_Date.MonthString;
                    break;
            }

            // On the detail table the headings sit in column 2: the id in row 1, the name in row 2
            // and the year in row 3.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by the four-digit current year, the same period SaveSheet8 writes.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB8, DateTime.Now.ToString("yyyy"));

            if (model_BB_BSY != null)
            {
                if (model_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SY_FZZHZB_FB> lstModel_CW_SY_FZZHZB_FB =
                    BLLFactory.BLLInstance.CreateTS_CW_SY_FZZHZB_FB()
                        .GetModelList("BXH=" + model_BB_BSY.BXH);

                if (lstModel_CW_SY_FZZHZB_FB.Count > 0)
                {
                    for (int j = 0; j < lstModel_CW_SY_FZZHZB_FB.Count; j++)
                    {
                        // The template has one data row. Add_Line adds a row before filling the
                        // next record; it works on the active sheet, which is this one while
                        // loading.
                        if (j >= 1)
                        {
                            Add_Line();
                        }

                        // Columns 1 to 9 take the project's text fields: name, number, form,
                        // capitalised or expensed, status, relation, abroad, result and
                        // certificate number.
                        sv.Cells[j + 8, 1].Text = lstModel_CW_SY_FZZHZB_FB[j].XMMC.ToString();
                        sv.Cells[j + 8, 2].Text = lstModel_CW_SY_FZZHZB_FB[j].XMBH.ToString();
                        sv.Cells[j + 8, 3].Text = lstModel_CW_SY_FZZHZB_FB[j].YFXS.ToString();
                        sv.Cells[j + 8, 4].Text = lstModel_CW_SY_FZZHZB_FB[j].ZBHFYHZC.ToString();
                        sv.Cells[j + 8, 5].Text = lstModel_CW_SY_FZZHZB_FB[j].XMSSZT.ToString();
                        sv.Cells[j + 8, 6].Text = lstModel_CW_SY_FZZHZB_FB[j].WTYSTSFCZGL.ToString();
                        sv.Cells[j + 8, 7].Text = lstModel_CW_SY_FZZHZB_FB[j].SFWTJW.ToString();
                        sv.Cells[j + 8, 8].Text = lstModel_CW_SY_FZZHZB_FB[j].YFCG.ToString();
                        sv.Cells[j + 8, 9].Text = lstModel_CW_SY_FZZHZB_FB[j].YFCGZSH.ToString();

                        // Columns 10 to 56 take the same numeric fields, in the same order, as the
                        // summary table loaded by LoadCWBB7.
                        sv.Cells[j + 8, 10].Text = lstModel_CW_SY_FZZHZB_FB[j].COL1_1.ToString();
                        sv.Cells[j + 8, 11].Text = lstModel_CW_SY_FZZHZB_FB[j].COL1_2.ToString();
                        sv.Cells[j + 8, 12].Text = lstModel_CW_SY_FZZHZB_FB[j].COL1_3.ToString();
                        sv.Cells[j + 8, 13].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_1.ToString();
                        sv.Cells[j + 8, 14].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_2.ToString();
                        sv.Cells[j + 8, 15].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_3.ToString();
                        sv.Cells[j + 8, 16].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_4.ToString();
                        sv.Cells[j + 8, 17].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_5.ToString();
                        sv.Cells[j + 8, 18].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_6.ToString();
                        sv.Cells[j + 8, 19].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_7.ToString();
                        sv.Cells[j + 8, 20].Text = lstModel_CW_SY_FZZHZB_FB[j].COL2_8.ToString();
                        sv.Cells[j + 8, 21].Text = lstModel_CW_SY_FZZHZB_FB[j].COL3_1.ToString();
                        sv.Cells[j + 8, 22].Text = lstModel_CW_SY_FZZHZB_FB[j].COL3_2.ToString();
                        sv.Cells[j + 8, 23].Text = lstModel_CW_SY_FZZHZB_FB[j].COL4_1.ToString();
                        sv.Cells[j + 8, 24].Text = lstModel_CW_SY_FZZHZB_FB[j].COL4_2.ToString();
                        sv.Cells[j + 8, 25].Text = lstModel_CW_SY_FZZHZB_FB[j].COL4_3.ToString();
                        sv.Cells[j + 8, 26].Text = lstModel_CW_SY_FZZHZB_FB[j].COL5_1.ToString();
                        sv.Cells[j + 8, 27].Text = lstModel_CW_SY_FZZHZB_FB[j].COL5_2.ToString();
                        sv.Cells[j + 8, 28].Text = lstModel_CW_SY_FZZHZB_FB[j].COL5_3.ToString();
                        sv.Cells[j + 8, 29].Text = lstModel_CW_SY_FZZHZB_FB[j].COL5_4.ToString();
                        sv.Cells[j + 8, 30].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_1.ToString();
                        sv.Cells[j + 8, 31].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_2.ToString();
                        sv.Cells[j + 8, 32].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_3.ToString();
                        sv.Cells[j + 8, 33].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_4.ToString();
                        sv.Cells[j + 8, 34].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_5.ToString();
                        sv.Cells[j + 8, 35].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_6.ToString();
                        sv.Cells[j + 8, 36].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_7.ToString();
                        sv.Cells[j + 8, 37].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_8.ToString();
                        sv.Cells[j + 8, 38].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_9.ToString();
                        sv.Cells[j + 8, 39].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_10.ToString();
                        sv.Cells[j + 8, 40].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_11.ToString();
                        sv.Cells[j + 8, 41].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_12.ToString();
                        sv.Cells[j + 8, 42].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_13.ToString();
                        sv.Cells[j + 8, 43].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_14.ToString();
                        sv.Cells[j + 8, 44].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_15.ToString();
                        sv.Cells[j + 8, 45].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_16.ToString();
                        sv.Cells[j + 8, 46].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_17.ToString();
                        sv.Cells[j + 8, 47].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_18.ToString();
                        sv.Cells[j + 8, 48].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_19.ToString();
                        sv.Cells[j + 8, 49].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_20.ToString();
                        sv.Cells[j + 8, 50].Text = lstModel_CW_SY_FZZHZB_FB[j].COL6_21.ToString();
                        sv.Cells[j + 8, 51].Text = lstModel_CW_SY_FZZHZB_FB[j].COL7_0.ToString();
                        sv.Cells[j + 8, 52].Text = lstModel_CW_SY_FZZHZB_FB[j].COL7_1.ToString();
                        sv.Cells[j + 8, 53].Text = lstModel_CW_SY_FZZHZB_FB[j].COL8_0.ToString();
                        sv.Cells[j + 8, 54].Text = lstModel_CW_SY_FZZHZB_FB[j].COL8_1.ToString();
                        sv.Cells[j + 8, 55].Text = lstModel_CW_SY_FZZHZB_FB[j].COL9_0.ToString();
                        sv.Cells[j + 8, 56].Text = lstModel_CW_SY_FZZHZB_FB[j].COL9_1.ToString();
                    }

                    // A second pass sets the lock on column 8 from the saved status. "未完成" clears
                    // and greys it; "已完成" unlocks it. Any other status leaves the cell as loaded.
                    for (int j = 0; j < lstModel_CW_SY_FZZHZB_FB.Count; j++)
                    {
                        if (lstModel_CW_SY_FZZHZB_FB[j].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[j + 8, 8].Text = "";
                            sv.Cells[j + 8, 8].Locked = true;
                            sv.Cells[j + 8, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lstModel_CW_SY_FZZHZB_FB[j].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[j + 8, 8].Locked = false;
                            sv.Cells[j + 8, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, yjdm);

            #endregion
        }

        /// <summary>
        /// Checks run only while formula checking is on. The first failing rule shows a message,
        /// moves to the cell when one is named, and returns false.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            #region
            // With formula checking off, every sheet passes. That includes the required-text
            // checks on the report, note and research tables, not only the numeric balance check.
            if (tsbFormula.Checked)
            {
                // Each block tests the Tag of the sheet passed in, not the active sheet. That lets
                // Save_SB_All check every loaded sheet in turn.
                if ((int)sv.Tag == (int)BBBYBDH.CW_ZCFZB)
                {
                    // Row 33 holds the totals of both sides. Columns 2 and 3 must equal columns 6
                    // and 7 in closing and opening balance.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 7].Text)
                        )
                    {
                        // Example: a closing total of 1000 in column 2 against 990 in column 6
                        // fails, whatever columns 3 and 7 hold. The cursor is not moved for this
                        // failure.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n47行数据不等于21行数据");
                        return false;
                    }
                }
                if ((int)sv.Tag == (int)BBBYBDH.CWBB5)
                {
                    // Text that is empty after Trim counts as missing, so a cell holding only
                    // spaces fails too. The fields are checked in this order: [3,1], [3,3], [4,1],
                    // [4,3], then [5,0]; only the first gap is reported.
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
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
                if ((int)sv.Tag == (int)BBBYBDH.CWBB6)
                {
                    // The eight note answers are checked top to bottom in the rows SaveSheet6
                    // stores as V1 to V8.
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(一)遵循《事业单位会计准则》、《事业单位会计制度》的声明不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(二)单位整体财务状况、业务活动情况的说明不允许为空！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(三)会计报表中列示的重要项目的进一步说明，包括其主要构成、增减变动情况等不允许为空！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(四)重要资产处理情况的说明不允许为空！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(五)重大投资、借款活动的说明不允许为空！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(六)以名义金额计量的资产名称、数量等情况，以及以名义金额计量理由的说明不允许为空！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(七)以前年度结转结余调整情况的说明不允许为空！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(八)有助于理解和分析会计报表需要说明的其他事项不允许为空！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                }
                if ((int)sv.Tag == (int)BBBYBDH.CWBB7)
                {
                    // Rows 8 to 13 are the fixed rows of the summary table. Every cell from column
                    // 10 onward must be filled.
                    for (int i = 8; i <= 13; i++)
                    {
                        // ColumnCount is read from the sheet, so every column the template has
                        // from 10 on is required in each of the six rows.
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
                if ((int)sv.Tag == (int)BBBYBDH.CWBB8)
                {
                    // The detail table has a varying number of rows, so every row from 8 to the
                    // end is checked.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        // All numeric cells are checked, row by row, before any text column. An
                        // empty number in row 12 is therefore reported ahead of an empty project
                        // name in row 8.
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
                if ((int)sv.Tag == (int)BBBYBDH.CWBB8)
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        // The text columns are checked per row in column order. Name, number,
                        // form, expense type and status are required on every row.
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
                        // The party-relation and abroad fields are required only when the research
                        // form is "委托研发".
                        if (sv.Cells[i, 3].Text.Trim() == "委托研发")
                        {
                            // Example: a row whose form is "委托研发" with column 6 filled and column
                            // 7 empty fails on column 7. A row with any other form skips both
                            // checks.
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
                        // The research result is required only for finished projects. The
                        // certificate number in column 9 is required on every row.
                        if (sv.Cells[i, 5].Text.Trim() == "已完成")
                        {
                            if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                sv.SetActiveCell(i, 8);
                                return false;
                            }
                        }
                        // Unlike column 8, column 9 is checked whatever the status in column 5
                        // says.
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Saves only the active sheet, and only after its checks pass. The editing flag is cleared
        /// only when no exception was thrown. The log entry is always written.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its text is read by the check and the save.
            fpSpread1.StopCellEditing();
            try
            {
                // Returning here leaves the method from inside the try. Neither the success
                // message nor the operation log entry after the try is written for a failed check.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // At most one SaveSheetN matches the tag. A sheet with any other tag reaches the
                // success message without saving anything.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_ZCFZB)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYHDQIK)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYBXZCB)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYBIANZCB)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CWBB5)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CWBB6)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CWBB7)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CWBB8)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }

                // Shown only when the matching save call returned without an exception.
                MessageEx.ShowOkMsg("保存成功！");

                // Clears the unsaved flag of the active sheet's table, so IsEditing and
                // tsbDeclare_Click no longer count it.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Runs after a save or after a caught exception. It adds a general operation log entry
            // on top of the one the SaveSheetN method writes itself.
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业类-保存数据");
        }

        /// <summary>
        /// Saves the balance sheet. A header row for the taxpayer, table and period is made if
        /// missing. Then all detail rows are replaced in one DeleteAddTran call.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // bdh is used only for Get_FormulaEn, which reads the formula flag the list keeps for
            // this sheet's table.
            int bdh = (int)sheet.Tag;

            // sszq must come from the same mapping the loader uses for yjdm. Otherwise the rows
            // saved here would sit under a period key the next load does not ask for.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sszq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    sszq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sszq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sszq = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sszq = TS_SB_Date.MonthString;
                    break;
            }

            // Looked up by G3_djxh, table and period, the same key LoadCW_SY_ZCFZ uses to decide
            // whether saved data exists.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_ZCFZB, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                // The new header gets the taxpayer id, the table, the period, the entry time and
                // the formula flag. QSSJ and JZSJ are left as empty strings.
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CW_ZCFZB,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                // Add does not hand back the key, hence the lookup right after it.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                // The header is read again after Add, so BXH holds the key the database gave it.
                // The detail rows are keyed by that BXH.
                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_ZCFZB, sszq);
            }
            // If the header still cannot be found after Add, no detail rows are written. The log
            // entry and the status refresh below still run.
            if (model_BB_BSY != null)
            {
                // Saves the current formula state to the header on every save, new header or not.
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                // Update runs for a header that was just added as well, writing the same flag a
                // second time.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_Zcfzb> lstModel_CW_SY_Zcfzb = new List<TS_CW_SY_Zcfzb>();

                // The left-side rows come first and the right-side rows second, in one list. Rows
                // whose LC converts to 0 are left out.
                for (int i = 6; i < 34; i++)
                {
                    TS_CW_SY_Zcfzb model_CW_SY_Zcfzb = new TS_CW_SY_Zcfzb();

                    model_CW_SY_Zcfzb = new TS_CW_SY_Zcfzb()
                    {
                        BXH = model_BB_BSY.BXH,

                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model_CW_SY_Zcfzb.LC != 0)
                    {
                        // Commits any open editor before the row is kept. tsbSave_Click and
                        // tsbSaveAll_Click have already done this once before saving.
                        fpSpread1.StopCellEditing();

                        lstModel_CW_SY_Zcfzb.Add(model_CW_SY_Zcfzb);
                    }
                }

                // The right side uses the same rows with columns 5, 6 and 7. Example: 20 nonzero
                // LCs on the left and 18 on the right give a list of 38 records, the left ones
                // first.
                for (int i = 6; i < 34; i++)
                {
                    TS_CW_SY_Zcfzb model_CW_SY_Zcfzb = new TS_CW_SY_Zcfzb();

                    model_CW_SY_Zcfzb = new TS_CW_SY_Zcfzb()
                    {
                        BXH = model_BB_BSY.BXH,

                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model_CW_SY_Zcfzb.LC != 0)
                    {
                        fpSpread1.StopCellEditing();

                        lstModel_CW_SY_Zcfzb.Add(model_CW_SY_Zcfzb);
                    }
                }

                // The detail rows of this BXH are deleted and the list is written in one call, so
                // removed rows do not remain. An empty list still clears them.
                BLLFactory.BLLInstance.CreateTS_CW_SY_Zcfzb()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_Zcfzb);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            // One log entry per balance-sheet save, written even when no header could be found.
            pi.AddOprLog("财务报表-事业类-资产负债表-保存数据");

            // Refreshes the status display for the period that was just saved.
            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the income and expenditure table from rows 5 to 29. Column 2 is stored as BQS and
        /// column 3 as BNLJS.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // As in SaveSheet1, the tag only feeds the formula flag stored in the header.
            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sszq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    sszq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sszq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sszq = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sszq = TS_SB_Date.MonthString;
                    break;
            }

            // Keyed like LoadCW_SY_SRZC, with table CW_SYHDQIK and the CW_YJNBZ period code.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYHDQIK, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CW_SYHDQIK,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYHDQIK, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_Srzcb> lstModel_CW_SY_Zcfzb = new List<TS_CW_SY_Srzcb>();

                // Rows 5 to 29, the rows the loader fills. Only rows whose LC cell converts to a
                // nonzero number are kept.
                for (int i = 5; i < 30; i++)
                {
                    TS_CW_SY_Srzcb model_CW_SY_Zcfzb = new TS_CW_SY_Srzcb();

                    model_CW_SY_Zcfzb.BXH = model_BB_BSY.BXH;
                    model_CW_SY_Zcfzb.LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    model_CW_SY_Zcfzb.BQS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    model_CW_SY_Zcfzb.BNLJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    if (model_CW_SY_Zcfzb.LC != 0)
                    {
                        fpSpread1.StopCellEditing();

                        lstModel_CW_SY_Zcfzb.Add(model_CW_SY_Zcfzb);
                    }
                }

                // Replaces every detail row of this header in one call, as in SaveSheet1, so rows
                // that are no longer on the sheet are dropped.
                BLLFactory.BLLInstance.CreateTS_CW_SY_Srzcb()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_Zcfzb);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业类-收入支出表-保存数据");

            // Refreshes the status display for this period after the save.
            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the fiscal subsidy table from rows 5 to 51 inclusive, the same range
        /// LoadCW_SY_CZBZSRZCB reads.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // The tag only supplies the formula flag for the header.
            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sszq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    sszq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sszq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sszq = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sszq = TS_SB_Date.MonthString;
                    break;
            }

            // Keyed by table CW_SYBXZCB and the CW_YJNBZ period code, the same key
            // LoadCW_SY_CZBZSRZCB uses.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBXZCB, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CW_SYBXZCB,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBXZCB, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_Czbzsrzcb> lstModel_CW_SY_Zcfzb = new List<TS_CW_SY_Czbzsrzcb>();

                // Up to 47 candidate rows. Any row whose LC converts to 0 is skipped, so heading
                // rows without a line number are not stored.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_SY_Czbzsrzcb model_CW_SY_Zcfzb = new TS_CW_SY_Czbzsrzcb();

                    model_CW_SY_Zcfzb.BXH = model_BB_BSY.BXH;
                    model_CW_SY_Zcfzb.LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    // Column 2 is stored as BNS and column 3 as SNS, mirroring the load.
                    model_CW_SY_Zcfzb.BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    model_CW_SY_Zcfzb.SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    if (model_CW_SY_Zcfzb.LC != 0)
                    {
                        fpSpread1.StopCellEditing();

                        lstModel_CW_SY_Zcfzb.Add(model_CW_SY_Zcfzb);
                    }
                }

                // The whole detail set for this header is replaced in one call.
                BLLFactory.BLLInstance.CreateTS_CW_SY_Czbzsrzcb()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_Zcfzb);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业类-财政补助收入支出表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the yearly table. Column 3 is stored as BNS and column 2 as SNLJS, the same
        /// mapping LoadCW_SY_SRZCNB uses.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            // As with the other numeric saves, the tag only supplies the formula flag.
            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sszq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    sszq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sszq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sszq = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sszq = TS_SB_Date.MonthString;
                    break;
            }

            // Keyed by table CW_SYBIANZCB and the CW_YJNBZ period code, matching LoadCW_SY_SRZCNB.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBIANZCB, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CW_SYBIANZCB,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CW_SYBIANZCB, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_Srzcbnb> lstModel_CW_SY_Zcfzb = new List<TS_CW_SY_Srzcbnb>();

                // Rows 5 to 29, matched to stored rows by the LC in column 1; rows whose LC
                // converts to 0 are left out.
                for (int i = 5; i < 30; i++)
                {
                    TS_CW_SY_Srzcbnb model_CW_SY_Zcfzb = new TS_CW_SY_Srzcbnb();

                    model_CW_SY_Zcfzb.BXH = model_BB_BSY.BXH;
                    model_CW_SY_Zcfzb.LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    // Example: a row showing 80 in column 2 and 95 in column 3 is stored as SNLJS
                    // 80 and BNS 95, and loads back into the same cells.
                    model_CW_SY_Zcfzb.BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    model_CW_SY_Zcfzb.SNLJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    if (model_CW_SY_Zcfzb.LC != 0)
                    {
                        fpSpread1.StopCellEditing();

                        lstModel_CW_SY_Zcfzb.Add(model_CW_SY_Zcfzb);
                    }
                }

                // Replaces the detail rows of this header in one call.
                BLLFactory.BLLInstance.CreateTS_CW_SY_Srzcbnb()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_Zcfzb);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业类-收入支出表年报-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the audit report as one row with LC 1, keyed by the calendar year and not by the
        /// CW_YJNBZ period.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            // The tag only supplies the formula flag stored in the header.
            int bdh = (int)sheet.Tag;

            // The period is the four-digit current year, matching LoadCWBB5, so this report is
            // stored once per calendar year.
            string sszq = DateTime.Now.ToString("yyyy"); //会计报告和审计报告只有年报 所以获取当前年份

            // A second save in the same year finds this header and overwrites its single detail
            // row.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB5, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CWBB5,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB5, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_SJBG> lstModel_CW_SY_SJBG = new List<TS_CW_SY_SJBG>();

                var model_CW_SY_SJBG = new TS_CW_SY_SJBG();

                // All six text fields are trimmed before storing. BSND comes from [2,1], which
                // LoadCWBB5 fills with the current year or the saved value.
                model_CW_SY_SJBG = new TS_CW_SY_SJBG()
                {
                    BXH = model_BB_BSY.BXH,

                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };
                // Commits any open editor; the values were already read above.
                fpSpread1.StopCellEditing();

                lstModel_CW_SY_SJBG.Add(model_CW_SY_SJBG);

                // The list holds one record, so after this call the header has exactly one detail
                // row.
                BLLFactory.BLLInstance.CreateTS_CW_SY_SJBG()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_SJBG);
            }


            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业单位-会计报告审计报告-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the eight note texts from column 0, rows 5 to 19, as one row with LC 1.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            // As in the other report saves, the tag only feeds the formula flag.
            int bdh = (int)sheet.Tag;

            // Keyed by the current year like the audit report, matching LoadCWBB6.
            string sszq = DateTime.Now.ToString("yyyy"); //会计报告和审计报告只有年报 所以获取当前年份

            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB6, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CWBB6,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB6, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_KJFZ> lstModel_CW_SY_KJFZ = new List<TS_CW_SY_KJFZ>();

                var model_CW_SY_KJFZ = new TS_CW_SY_KJFZ();

                // BSND is read from [2,1], which LoadCWBB6 fills with the year. The eight answers
                // come from every second row of column 0, from row 5 to row 19.
                model_CW_SY_KJFZ = new TS_CW_SY_KJFZ()
                {
                    BXH = model_BB_BSY.BXH,

                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                    V8 = sheet.Cells[19, 0].Text.Trim()
                };
                fpSpread1.StopCellEditing();

                lstModel_CW_SY_KJFZ.Add(model_CW_SY_KJFZ);

                // One record replaces whatever detail rows the header had.
                BLLFactory.BLLInstance.CreateTS_CW_SY_KJFZ()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_KJFZ);
            }


            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业单位-会计附注-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves every row from 8 to the end. LC and XH are the row position minus 7, so the first
        /// data row gets 1. BSND comes from cell [3,7].
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            // The tag only supplies the formula flag for the header.
            int bdh = (int)sheet.Tag;

            // Keyed by the current year, the same key LoadCWBB7 uses.
            string sszq = DateTime.Now.ToString("yyyy"); //会计报告和审计报告只有年报 所以获取当前年份

            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB7, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CWBB7,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB7, sszq);
            }
            if (model_BB_BSY != null)
            {
                // The formula state is written to the header on every save.
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                // One record per sheet row from row 8 to the end.
                List<TS_CW_SY_FZZHZB_ZB> lstModel_CW_SY_FZZHZB_ZB = new List<TS_CW_SY_FZZHZB_ZB>();


                // Loops over the rows of sheet and reads cells from it, so the rows line up
                // whichever sheet is active.
                for (int j = 8; j < sheet.RowCount; j++)
                {
                    var model_CW_SY_FZZHZB_ZB = new TS_CW_SY_FZZHZB_ZB();

                    // Every row from 8 on is kept; there is no LC filter here. Example: row 8
                    // becomes LC 1 and XH "1", and row 13 becomes LC 6 and XH "6".
                    model_CW_SY_FZZHZB_ZB = new TS_CW_SY_FZZHZB_ZB()
                    {
                        BXH = model_BB_BSY.BXH,
                        LC = j - 7,
                        XH = (j - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[j, 1].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 56].Text)
                    };
                    // Commits any open editor; the row values were already read above.
                    fpSpread1.StopCellEditing();
                    lstModel_CW_SY_FZZHZB_ZB.Add(model_CW_SY_FZZHZB_ZB);
                }

                // Rows removed from the sheet since the last save disappear, because the whole set
                // for this header is replaced.
                BLLFactory.BLLInstance.CreateTS_CW_SY_FZZHZB_ZB()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_FZZHZB_ZB);
            }


            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业单位-会计附注-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Saves the detail rows. Text columns 1 to 9 are kept as trimmed strings, and columns 10
        /// to 56 as decimals.
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {
            // The tag only supplies the formula flag stored in the header.
            int bdh = (int)sheet.Tag;

            string sszq = DateTime.Now.ToString("yyyy"); //会计报告和审计报告只有年报 所以获取当前年份

            // Keyed by the current year, the same key LoadCWBB8 uses.
            TS_BB_BSY model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB8, sszq);

            //如果报表说明表无此纪录需要先增加主表记录
            if (model_BB_BSY == null)
            {
                TS_BB_BSY newLPB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)BBBYBDH.CWBB8,
                    SSSQ = sszq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,

                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };// 录入时间
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(newLPB);

                model_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.G3_djxh, (int)BBBYBDH.CWBB8, sszq);
            }
            if (model_BB_BSY != null)
            {
                model_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_BB_BSY);

                List<TS_CW_SY_FZZHZB_FB> lstModel_CW_SY_FZZHZB_FB = new List<TS_CW_SY_FZZHZB_FB>();


                // Every row from 8 to RowCount is stored. A row added with Add_Line is saved even
                // if it still holds its reset values: blank text and "0.00" numbers.
                for (int j = 8; j < sheet.RowCount; j++)
                {
                    var model_CW_SY_FZZHZB_FB = new TS_CW_SY_FZZHZB_FB();

                    // LC and XH follow the row's position as in SaveSheet7. After a row is
                    // deleted, the rows below it get new numbers on the next save.
                    model_CW_SY_FZZHZB_FB = new TS_CW_SY_FZZHZB_FB()
                    {
                        BXH = model_BB_BSY.BXH,
                        LC = j - 7,
                        XH = (j - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[j, 1].Text.Trim(),
                        XMBH = sheet.Cells[j, 2].Text.Trim(),
                        YFXS = sheet.Cells[j, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[j, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[j, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[j, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[j, 7].Text.Trim(),
                        YFCG = sheet.Cells[j, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[j, 9].Text.Trim(),

                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 56].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstModel_CW_SY_FZZHZB_FB.Add(model_CW_SY_FZZHZB_FB);
                }

                // The stored set for this header is replaced as a whole, so the database rows
                // match the sheet's current rows.
                BLLFactory.BLLInstance.CreateTS_CW_SY_FZZHZB_FB()
                    .DeleteAddTran(model_BB_BSY.BXH, lstModel_CW_SY_FZZHZB_FB);
            }


            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-事业单位-会计附注附表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, sszq);
        }

        /// <summary>
        /// Return moves to the next cell like Tab, so entry goes across the row.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Only Return is remapped; every other dialog key keeps the spreadsheet's own
            // handling.
            if (e.KeyData == Keys.Return)
            {
                // SendWait does not return until the Tab keystroke has been processed, so the
                // active cell has moved before the handler ends.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Fallback for when no extracted XML is found. The loop only checks the balance sheet tag.
        /// </summary>
        void LoadSQSJDB()
        {
            // Reads the active sheet, which is the one being loaded when a Load method calls this.
            SheetView tempSheetView = fpSpread1.ActiveSheet;

            foreach (TS_XMLFileInfoEx temp in pubXMLFileLst)
            {
                if ((int)tempSheetView.Tag == (int)BBBYBDH.CW_ZCFZB)
                {

                }
            }

        }

        /// <summary>
        /// The gate for fpSpread1_ActiveSheetChanged. A tab click sets it, and so does code that
        /// wants the next sheet change to load data; the handler clears it as soon as it gets past
        /// its first check.
        /// </summary>
        bool bIsClickSheet = false;
        /// <summary>
        /// Runs on each sheet change. It shows the add and delete row buttons only on the detail
        /// table, loads the sheet's data and help text, and then locks the sheet if it has been
        /// filed.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The handler only runs after a sheet tab click, or after a caller sets bIsClickSheet
            // by hand as Save_SB_All and tsbExport_Click do. A plain change of the active sheet
            // from code does nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // The add and delete row buttons follow the sheet. Only the detail table, whose number
            // of rows varies, gets them.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CWBB8)
            {
                this.add_lin.Visible = true;
                this.delete_lin.Visible = true;
            }
            else
            {
                this.add_lin.Visible = false;
                this.delete_lin.Visible = false;
            }

            // The flag is cleared before any loading starts. Setting ActiveSheet during loading
            // can raise this event again, and without the flag reset those nested events would
            // reload the sheet.
            bIsClickSheet = false;
            // Loads this sheet's layout from its XML template before Load_SB_Data runs.
            // Load_SB_Data throws when the sheet's entry has IsLoadXML still false, so this call
            // must come first.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);

            // The BDH comes from the active sheet, so the sheet Load_SB_Data finds by tag is the
            // one now shown.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            // Puts the help text for this table into txtTBSM in the lower panel.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            // yjlx keys the lock check to the current period, with the same mapping the loaders
            // use.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjlx = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjlx = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    yjlx = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    yjlx = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjlx = TS_SB_Date.MonthString;
                    break;
            }

            // Locking uses the tax category and current period, so cells of a filed period stay
            // read-only after every sheet change.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), yjlx);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms the gate, so the sheet change caused by this tab click loads that sheet's data.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Passes the list and spreadsheet to FpSOperater.Get_IsEditing. tsbDeclare_Click uses
            // the same call to refuse filing while edits are unsaved.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any edit marks the active sheet as not saved. tsbDeclare_Click and IsEditing use this
        /// flag.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // The flag is stored under the active sheet's BDH. Only tsbSave_Click and Save_SB_All
            // clear it again, after saving.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }

            SheetView sv = this.fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// Clears the active sheet after a check that the period may still be edited and a
        /// confirmation. On the research tables it then puts back their default values and cell
        /// states.
        /// </summary>
        private void tsClear_Click(object sender, EventArgs e)
        {
            // yjlx is the period code used to ask whether this table may still be changed.
            string yjlx = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    yjlx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    yjlx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    yjlx = TS_SB_Date.YearString;
                    break;
                default:
                    yjlx = TS_SB_Date.MonthString;
                    break;
            }

            // IfCanEditMsg decides for this table and period whether the sheet may be changed.
            // When it returns false, nothing is cleared.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, yjlx))
            {
                return;
            }

            // Only OK goes on; any other answer leaves the sheet unchanged.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Commits the open editor first, so its text cannot be written back into a cell
                // after ClearData has emptied it.
                fpSpread1.StopCellEditing();
                // Empties the active sheet's data cells. The research-table loops below then
                // restore the cell states and defaults that depend on the row.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);

                SheetView syr = fpSpread1.ActiveSheet;
                List<string> lst1 = new List<string>();
                List<string> lst2 = new List<string>();
                // On the detail table, column 8 is locked again for each row from its status. The
                // lists are built outside the row loop, so the dropdown items add up row by row.
                if ((int)syr.Tag == (int)BBBYBDH.CWBB8)
                {
                    // Every data row from 8 down to the last row is visited, so rows added with
                    // Add_Line are reset too.
                    for (int i = 8; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        if (syr.Cells[i, 5].Text == "未完成")
                        {
                            syr.Cells[i, 8].Text = "";
                            syr.Cells[i, 8].Locked = true;
                            syr.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (syr.Cells[i, 5].Text == "已完成")
                        {
                            syr.Cells[i, 8].Locked = false;
                            syr.Cells[i, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            syr.Cells[i, 8].Text = "";
                            syr.Cells[i, 8].Locked = true;
                            syr.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        // The research form in column 3 decides what the dropdowns in columns 6
                        // and 7 offer, the same rule fpSpread1_CellClick applies.
                        if (syr.Cells[i, 3].Text == "委托研发")
                        {
                            lst1.Add("存在");
                            lst1.Add("不存在");

                            //编辑单元格为ComboBoxCell的集合。
                            ComboBoxCellType cbc1 = new ComboBoxCellType();
                            cbc1.Items = lst1.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbc1;

                            lst2.Add("委托境内");
                            lst2.Add("委托境外");

                            ComboBoxCellType cbc2 = new ComboBoxCellType();
                            cbc2.Items = lst2.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbc2;
                        }
                        else
                        {
                            lst1.Add("");

                            //编辑单元格为ComboBoxCell的集合。
                            ComboBoxCellType cbc1 = new ComboBoxCellType();
                            cbc1.Items = lst1.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbc1;

                            lst2.Add("");

                            ComboBoxCellType cbc2 = new ComboBoxCellType();
                            cbc2.Items = lst2.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbc2;
                        }
                    }
                }
                // In both research tables every value from column 10 onward is set back to "0.00"
                // after the clear, to match what Add_Line puts in a new row.
                if ((int)syr.Tag == (int)BBBYBDH.CWBB7 || (int)syr.Tag == (int)BBBYBDH.CWBB8)
                {
                    // Example: a detail sheet with rows 8 to 10 and 57 columns gets 3 × 47 = 141
                    // cells set to "0.00".
                    for (int i = 8; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 10; j < syr.ColumnCount; j++)
                        {
                            syr.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the filing record for this period and then unlocks all cells of the active
        /// sheet. When no record exists, only a warning is shown.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // sszq picks the filing record of the current period under the CW_SY tax category,
            // with the usual CW_YJNBZ mapping.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sszq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    sszq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sszq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sszq = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    sszq = TS_SB_Date.MonthString;
                    break;
            }

            // The filing record is looked up by G3_djxh, category and period, the same key the
            // lock check uses.
            DeclarationInfo model_SBXX = BLLFactory.BLLInstance.CreateTS_SB_SBXX()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), sszq);

            if (model_SBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    BLL.TS_SB_SBXX bll_TS_SB_SBXX = new BLL.TS_SB_SBXX();
                    // The filing record is deleted by its BXH before any cell is unlocked.
                    bll_TS_SB_SBXX.Delete(model_SBXX.BXH);

                    // Refreshes the status display for this period after the delete.
                    FpSOperater.DisplayBBZT(fpSpread1, sszq);

                    // Only the active sheet is unlocked here. Other sheets stay locked until they
                    // are visited again, and the visit runs DeclareLocked.
                    for (int r = 0; r < this.fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < this.fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            fpSpread1.StopCellEditing();
                            // Unlocking here means making each cell focusable and setting its text
                            // back to black. The cells' Locked flags are not changed by this loop.
                            this.fpSpread1.ActiveSheet.Cells[r, c].CanFocus = true;
                            this.fpSpread1.ActiveSheet.Cells[r, c].ForeColor = System.Drawing.Color.Black;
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
            // Commits the open editor, so Save_SB_All reads the text still being typed.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        void Save_SB_All()
        {
            // Created outside the try so the catch can close it. The try block replaces it twice,
            // and only the last instance is the one the catch closes.
            frmProgress frm = new frmProgress();

            try
            {
                frm = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                // The first pass visits every sheet so each one loads its stored or extracted
                // data. The progress form made here is never shown; only the second pass shows
                // one.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is an integer percentage. The fourth of 8 sheets (i = 3) shows 3 *
                    // 100 / 8 = 37.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Reads pubXMLFileLst by the sheet index, which assumes the list and
                    // fpSpread1.Sheets share the same order and length.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // info is found by tag rather than by index, so the rollback in the catch
                    // below acts on the entry for this sheet.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Notes whether the sheet held data before this visit, because Load_SB_Data
                    // sets IsLoadData before it loads.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Calling the tab-click handler sets bIsClickSheet. The ActiveSheetChanged
                        // call on the next lines then loads this sheet instead of returning early.
                        this.fpSpread1_SheetTabClick(null, null);

                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {
                        Log.Error(exp);
                        // Undoing the flag for a sheet that was not loaded before lets a later
                        // visit try the load again, instead of leaving a half-filled sheet marked
                        // as loaded.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing ends the whole save in the outer catch. No sheet has been
                        // saved at this point, because saving starts only in the second pass.
                        throw;
                    }
                }
                
                frm.Close();

                //加载完全部的数据
                TS_XMLFileInfoEx tempFileInfo;
                // All sheets are checked before anything is saved. One failure makes that sheet
                // active and stops the save, so nothing is written.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Each sheet's tag must have an entry in the list. A missing one makes
                    // tempFileInfo null, reading IsLoadData then throws, and the outer catch
                    // handles it.
                    tempFileInfo = this.pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
                    // Sheets whose data never loaded are skipped here, so Check_Data only runs on
                    // sheets that hold data.
                    if (!tempFileInfo.IsLoadData)
                    {
                        continue;
                    }
                    else
                    {
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            // bIsClickSheet is false at this point, so switching the active sheet
                            // does not reload anything; it only brings the failing sheet into
                            // view.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            return;
                        }
                    }
                }

                frm = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // This is the only progress form in the method that is shown; the first one was
                // created but never displayed.
                frm.Show();

                // The second pass saves every sheet, loaded or not. The Tag of each sheet picks
                // its SaveSheetN method, and the editing flag is cleared per sheet.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text uses SheetName here, while the first pass used BJC from
                    // the list.
                    frm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CW_ZCFZB)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CW_SYHDQIK)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CW_SYBXZCB)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CW_SYBIANZCB)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CWBB5)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CWBB6)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CWBB7)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)BBBYBDH.CWBB8)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }

                    // The unsaved flag is cleared per sheet right after its save. A failure on a
                    // later sheet leaves the earlier ones marked as saved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                frm.Close();

                // Brings this form back to the front once the progress form has closed.
                this.Activate();

                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                // Any exception in the two passes closes the progress form and shows one generic
                // message. Sheets saved before the failure stay saved.
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // Reached after a full save or a caught exception. A failed check returns earlier and
            // writes no log entry.
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-银行类-全部保存数据");
        }

        /// <summary>
        /// Filing is refused while any sheet has unsaved edits. Afterwards, required tables that
        /// are not saved and any audit results are shown in the bottom panel.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Any sheet still marked as edited blocks the filing dialog.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_SY;
            // ShowDialog blocks until the filing dialog closes. LstReport and LstResult are read
            // only afterwards.
            frm.ShowDialog();

            // Lists only required reports that are not saved, so optional reports never block
            // filing here.
            List<TS_SB_SBReport> tempReport = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (tempReport.Count > 0)
            {
                // Binds the unsaved required reports to the report grid and switches to its tab.
                this.dgvBXX.DataSource = tempReport;
                this.tcInfo.SelectedTab = this.tpBXX;
            }

            if (frm.LstResult.Count > 0)
            {
                // When both lists have items, the results tab ends up selected, because this
                // assignment comes second.
                this.dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }

            if (tempReport.Count > 0 || frm.LstResult.Count > 0)
            {
                // Opens the lower panel and checks tsbTBSM, so the toggle button matches the
                // visible panel.
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            // Locks filed cells for the current period right after the dialog, so a completed
            // filing takes effect without a sheet change.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (yjnbz)
            {
                case 1: // 月
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2: // 季
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3: // 年
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.YearString);
                    break;
                default: // 如果无法获取到，则默认为月报
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Opens the table selection dialog on a freshly rebuilt list. On OK, the dialog's list
        /// replaces the form's list and the sheets are rebuilt from it.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstTempFile = new List<TS_XMLFileInfoEx>();

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yjlx = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    yjlx = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    yjlx = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    yjlx = TS_SB_Date.YearString;
                    break;
                default: // 如果无法获取到，则默认为月报
                    yjlx = TS_SB_Date.MonthString;
                    break;
            }

            // The dialog is given the current period code when it is created.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(yjlx);
            // The list is rebuilt first, so the dialog starts from the stored selection and not
            // from the form's current state.
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            this.LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            // Tells the dialog which report group its list belongs to.
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CWBB_SY;
            // Cancelling keeps the form's list and sheets as they were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> selectXMLFileLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < selectXMLFileLst.Count; i++)
                {
                    if (!selectXMLFileLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == selectXMLFileLst[i].TS_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            lstTempFile.Add(selectXMLFileLst[i]);
                            break;
                        }
                    }
                }
                // The new list replaces the old one, and every load flag starts again from the
                // dialog's values.
                this.pubXMLFileLst = selectXMLFileLst;
                // Rebuilds the sheets from the new list. Its entries came from LoadTS_XMLFileInfo
                // with both load flags false, so unless the dialog changed them, each shown sheet
                // reloads its layout and data on its next visit.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// The button toggles Checked by hand; CheckedChanged then applies the formula state.
        /// Calling EditChange marks the sheet unsaved, because the state is stored with the header.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the open editor before formula checking is switched on or off.
            fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Writes the toggle into the active sheet's entry and applies it. The Load methods also
        /// call this directly with null arguments after restoring SFGSJY.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the new state under the active sheet's BDH. Get_FormulaEn reads it back when
            // the sheet is saved into the header's SFGSJY.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // Applies the stored state to the spreadsheet for the active table.
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);

            // Red text shows that formula checking is on; Check_Data runs its rules only in that
            // state.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the lower help and result panel. tsbDeclare_Click also opens it and sets
            // this button checked.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;

            if (this.tsbTBSM.Checked)
            {
                scTBSM.Panel2Collapsed = false;
            }
            else
            {
                scTBSM.Panel2Collapsed = true;
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                // Unlike Save_SB_All, this progress form is shown during the sheet pass.
                frm.Show();

                // Export first walks every sheet the same way as Save_SB_All, so each sheet holds
                // data before the whole workbook is written to Excel.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text takes the table name from the list by sheet index, like
                    // the first pass of Save_SB_All.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);

                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {
                        // A failing sheet is only logged. The loop goes on with the next sheet,
                        // and IsLoadData is not reset for it.
                        Log.Error(exp);
                    }
                }

                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // An error outside the per-sheet catch returns here, so nothing is exported.
                return;
            }
            //保存成功之后后执行导出操作
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception, including the unknown-table one from ExcelDownload, ends as a
                // warning that includes the exception text.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Writes the Excel template that matches the active sheet. The other tables throw "表代号错误",
        /// which tsbExcelDownload_Click shows as a message.
        /// </summary>
        private void ExcelDownload()
        {
            // The dialog offers only .xls files, the format the matching import reads.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";

            // A placeholder value. Every case that is used assigns the real resource bytes.
            byte[] fileByte = Encoding.Default.GetBytes("财务报表-事业类-下载模板");

            // Only the four numeric tables have templates. The audit report, notes and research
            // tables reach the default case.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)BBBYBDH.CW_ZCFZB:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-事业类-资产负债表";
                    fileByte = Properties.Resources.Cwbb2013BxlLrb;
                    break;
                case (int)BBBYBDH.CW_SYHDQIK:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-事业类-收入支出表";
                    // The income and expenditure table and its yearly version use the same
                    // template resource.
                    fileByte = Properties.Resources.Cwbb2013BxlBdb;
                    break;
                case (int)BBBYBDH.CW_SYBXZCB:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-事业类-财政补助收入支出表";
                    fileByte = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                case (int)BBBYBDH.CW_SYBIANZCB:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-事业类-收入支出表年报";
                    fileByte = Properties.Resources.Cwbb2013BxlBdb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            // Cancelling the dialog writes nothing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream fileStream = new FileStream(saveFileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fileStream.Write(fileByte, 0, fileByte.Length);
                fileStream.Close();
            }
        }
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors such as a file that is not an .xls workbook, or a missing row, are shown
                // with the exception text.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Reads the first sheet of the chosen .xls file into the active sheet. The Excel row and
        /// column numbers match the sheet's own.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            // Cancelling does nothing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Open, FileAccess.Read);
                // HSSFWorkbook reads only the binary .xls format; any other file makes it throw.
                NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                // Only the first worksheet of the workbook is read.
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wb.GetSheetAt(0);

                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_ZCFZB)
                {
                    // A missing Excel row gives a null row, and reading r1.Cells throws.
                    // tsbExcelImport_Click catches that and shows it.
                    for (int i = 6; i < 34; i++)
                    {
                        // Excel row i feeds sheet row i, so the file must keep the template's
                        // layout.
                        NPOI.HSSF.UserModel.HSSFRow r1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int d = 2; d <= 3; d++)
                        {
                            // Cells that show "--" are template markers on the balance sheet and
                            // are left unchanged.
                            if (fpSpread1.ActiveSheet.Cells[i, d].Text != "--")
                            {
                                // A cell missing from the Excel row is read as a blank cell
                                // instead of null, so only a missing row makes the import throw.
                                fpSpread1.ActiveSheet.Cells[i, d].Text = HSSFOp.GetCellString(r1.GetCell(d, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        // The right-side values come from Excel columns 6 and 7, the same
                        // positions as on the sheet.
                        for (int d = 6; d <= 7; d++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, d].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, d].Text = HSSFOp.GetCellString(r1.GetCell(d, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表-事业类-资产负债表-导入数据");
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYHDQIK)
                {
                    // Import starts at row 7, although the same sheet loads and saves from row 5.
                    for (int i = 7; i < 30; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int d = 2; d <= 3; d++)
                        {
                            // This table has no "--" check, so every target cell in columns 2 and
                            // 3 is overwritten.
                            fpSpread1.ActiveSheet.Cells[i, d].Text = HSSFOp.GetCellString(r1.GetCell(d, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表-事业类-收入支出表-导入数据");
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYBXZCB)
                {
                    // Rows 5 to 51, matching the range this table loads and saves.
                    for (int i = 5; i < 52; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int d = 2; d <= 3; d++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, d].Text = HSSFOp.GetCellString(r1.GetCell(d, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表-事业类-财政补助收入支出表-导入数据");
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)BBBYBDH.CW_SYBIANZCB)
                {
                    // Same rows 7 to 29 and the same columns as the income and expenditure import.
                    for (int i = 7; i < 30; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int d = 2; d <= 3; d++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, d].Text = HSSFOp.GetCellString(r1.GetCell(d, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表-事业类-收入支出表-导入数据");
                }
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the filing result dialog modally. The Load handler hides this button in every
            // mode.
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Called from outside through the declare-state interface. It locks the cells again for
        /// the current period after the filing state changes.
        /// </summary>
        public void UpdateSBState()
        {
            // Uses the same category and period mapping as fpSpread1_ActiveSheetChanged, but
            // applies the locks at once, without a sheet change.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (yjnbz)
            {
                case 1: // 月
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2: // 季
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3: // 年
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.YearString);
                    break;
                default: // 如果无法获取到，则默认为月报
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CW_SY).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// On the detail table, clicks keep the dependent cells in line with their row. Changing
        /// the research form clears the relation cells, and the status cell locks or unlocks the
        /// result cell.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The choice lists are new on every click. A row's dropdowns therefore get either
            // exactly two real choices or one empty item.
            List<string> lst1 = new List<string>();
            List<string> lst2 = new List<string>();
            SheetView syr = fpSpread1.ActiveSheet;
            // Clicks on any other table change nothing here.
            if ((int)syr.Tag == (int)BBBYBDH.CWBB8)
            {
                // Clicking the form column clears the relation and abroad answers, so a changed
                // form does not keep answers it no longer allows.
                if (e.Column == 3)
                {
                    // The clear happens on the click itself, before a new form is picked. Clicking
                    // the form cell without changing it still blanks columns 6 and 7.
                    syr.Cells[e.Row, 6].Text = "";
                    syr.Cells[e.Row, 7].Text = "";
                }

                if (e.Column == 6 || e.Column == 7)
                {
                    // Rows 0 to 7 are the header. Only data rows get the dropdowns.
                    if (e.Row > 7)
                    {
                        // For "委托研发" the two dropdowns get their real choices. For any other form
                        // they get one empty item, which leaves nothing to choose.
                        if (syr.Cells[e.Row, 3].Text == "委托研发")
                        {
                            lst1.Add("存在");
                            lst1.Add("不存在");

                            //编辑单元格为ComboBoxCell的集合。
                            ComboBoxCellType cbc1 = new ComboBoxCellType();
                            cbc1.Items = lst1.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbc1;

                            lst2.Add("委托境内");
                            lst2.Add("委托境外");

                            ComboBoxCellType cbc2 = new ComboBoxCellType();
                            cbc2.Items = lst2.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbc2;
                        }
                        else
                        {
                            lst1.Add("");

                            //编辑单元格为ComboBoxCell的集合。
                            ComboBoxCellType cbc1 = new ComboBoxCellType();
                            cbc1.Items = lst1.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbc1;

                            lst2.Add("");

                            ComboBoxCellType cbc2 = new ComboBoxCellType();
                            cbc2.Items = lst2.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbc2;
                        }
                    }
                }

                // The status is read on clicks outside column 5. By then the status chosen in that
                // column has been committed.
                if (e.Column != 5)
                {
                    if (e.Row > 7)
                    {
                        // Any status other than the two known ones leaves column 8 as it is.
                        if (syr.Cells[e.Row, 5].Text == "未完成")
                        {
                            syr.Cells[e.Row, 8].Text = "";
                            syr.Cells[e.Row, 8].Locked = true;
                            syr.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (syr.Cells[e.Row, 5].Text == "已完成")
                        {
                            syr.Cells[e.Row, 8].Locked = false;
                            syr.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
            }
        }

        #region 添加新的行
        /// <summary>
        /// Adds a row to the active sheet, copies the format of the row before it, clears text
        /// columns 1 to 9, and sets numbers to "0.00". Then it numbers column 0 from 1, starting at
        /// row 8.
        /// </summary>
        private void Add_Line()
        {
            // Acts on the active sheet. Its buttons are visible only on the detail table, and
            // LoadCWBB8 calls it while that table is active.
            SheetView accS = fpSpread1.ActiveSheet;
            // AddRows at RowCount - 1 puts the new row before the last row. The copy and resets
            // then act on whatever row ends up last.
            accS.AddRows(accS.RowCount - 1, 1);//加行

            // Worked through with 9 rows, where row 8 is the last data row. The insert makes a new
            // row 8 and moves the old one to row 9. CopyRange then copies row 9, format and data,
            // into row 8, and the resets below blank row 9. The filled row stays above and the
            // fresh row is last.
            accS.CopyRange(accS.RowCount - 1, 0, accS.RowCount - 2, 0, 1, accS.ColumnCount, false);

            // Text columns 1 to 9 of the last row become empty.
            for (int s = 1; s <= 9; s++)
            {
                accS.Cells[accS.RowCount - 1, s].Text = "";
            }


            // Number columns from 10 to the end become "0.00", the same defaults tsClear_Click
            // puts back.
            for (int s = 10; s < accS.ColumnCount; s++)
            {
                accS.Cells[accS.RowCount - 1, s].Text = "0.00";
            }

            // Numbering is rebuilt for every data row, so the numbers stay 1..n after any insert.
            int ck = 1;
            // Example: with data rows 8 to 10, column 0 reads 1, 2 and 3.
            for (int i = 8; i < accS.RowCount; i++)
            {
                accS.Cells[i, 0].Text = ck.ToString();
                ck++;
            }

        }
        #endregion

        private void add_lin_Click(object sender, EventArgs e)
        {
            // Adds one row, through the same routine LoadCWBB8 uses for each stored record after
            // the first.
            Add_Line();
        }
        private void delete_lin_Click(object sender, EventArgs e)
        {
            // Commits the editor first, so a pending edit is not written into a row that is about
            // to be removed.
            this.fpSpread1.StopCellEditing();

            SheetView sv = fpSpread1.ActiveSheet;
            // Keeps at least two data rows, because RowCount must be over 9. Only rows 8 and below
            // can be removed.
            if ((sv.RowCount > 9) && (sv.ActiveCell.Row.Index <= sv.RowCount - 1) && (sv.ActiveCell.Row.Index >= 8))
            {
                // Example: RowCount 10 (data rows 8 and 9) allows one removal, which leaves
                // RowCount 9 and one data row. A further delete is then refused.
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);

                //重新修改序号
                int ck = 1;
                // After a removal the numbers are rebuilt the same way Add_Line does, so column 0
                // has no gaps.
                for (int i = 8; i < sv.RowCount; i++)
                {
                    sv.Cells[i, 0].Text = ck.ToString();
                    ck++;
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
        }
    }
}
