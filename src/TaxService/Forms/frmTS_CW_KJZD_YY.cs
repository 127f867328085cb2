/*
 * Runs a data-entry window for a fixed family of report sheets held in one FarPoint spread. Each
 * sheet's Tag is an int from 99051 to 99059, and that tag picks its load, check and save routine.
 * LoadTS_XMLFileInfo builds the pubXMLFileLst catalogue that FpSOperater uses to create sheets.
 * fpSpread1_ActiveSheetChanged fills a sheet from stored records the first time it is shown, gated
 * by bIsClickSheet and by each entry's IsLoadData flag. Saving runs Check_Data, then a SaveSheetN
 * routine finds or creates a TS_BB_BSY header record for the period and passes every row record,
 * with that header's BXH, to DeleteAddTran. The period key comes from CW_YJNBZ for tags
 * 99051–99055 and from the current calendar year for 99056–99059, and load and save must build the
 * same key for a sheet to find its data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZD_YY : Form, IFormState, ITS_SB_DeclareState
    {
        private decimal[] srzc;
        /// <summary>
        /// Replaced by a 150-slot array in init_var, and later by the result of
        /// frmTS_SB_Extract.init_str_model in LoadCWBB1 and LoadCWBB2.
        /// </summary>
        private string[] zcfzb;
        /// <summary>
        /// Together with sq_stop, holds the period bounds that init_var takes from the TS_SB_Date
        /// start/end pair matching CW_YJNBZ.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Backing field for ModuleType, read once in frmTS_CW_KJZD_YY_Load to decide which toolbar
        /// buttons stay visible.
        /// </summary>
        private EnumModuleType pubModuleType;
        /// <summary>
        /// Catalogue of every report in this family, in OrderNo order, with per-report flags for
        /// visibility, required status, layout loaded, data loaded and unsaved edits.
        /// tsbSelect_Click swaps the whole list, so code outside this form should not keep a
        /// reference to an older instance.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Becomes true from a sheet-tab click, from Shown, and from Save_SB_All and
        /// tsbExport_Click before they switch sheets. fpSpread1_ActiveSheetChanged does its work
        /// only while the flag is true and clears it at once, so a sheet change made by code alone
        /// does not trigger a load.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_CW_KJZD_YY()
        {
            // InitializeComponent must come first because the controls it creates are used by
            // later steps. init_var then reads PublicInfo.Sys_Comp, so that shared state has to be
            // in place before this form is constructed.
            InitializeComponent();
            // Sized at 100 slots here; no index into it is read in the code shown.
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Set by the caller before the window opens. frmTS_CW_KJZD_YY_Load reads it:
            // BusinessSel hides the declare and feedback buttons, and NewDeclare changes nothing.
            set { pubModuleType = value;  }
            get { return pubModuleType; }
        }

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // Maps CW_YJNBZ 1, 2 and 3 to the Month, Season and Year boundary strings of
            // TS_SB_Date. Any other value, 0 included, falls back to the month pair. The same
            // three-way mapping is repeated in every load, save, lock and reset routine below, so
            // changing it in one place alone would make load and save keys differ.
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
     
            // Resets zcfzb on every call. LoadCWBB1 and LoadCWBB2 overwrite it later with the
            // result of init_str_model.
            zcfzb = new string[150];
        }


        #region 报表初始化和加载

        /// <summary>
        /// 加载XML文件到内存中(一次性全部读进来)
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing makes repeated calls rebuild the list instead of appending duplicates.
            // tsbSelect_Click calls this on a newly created list, and Shown calls it on the
            // field's initial list.
            pubXMLFileLst.Clear();
            // Fetches every report definition for family 924. The same number is passed to the
            // selection lookup further down, and tsbSelect_Click casts it to EnumTS_SB_UISZDM.
            List<TS_BB_BXX> lstBBInfo = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(924);
            // Sorting by OrderNo fixes the order of catalogue entries. Lookups elsewhere still
            // match entries by BDH and do not rely on position.
            lstBBInfo = lstBBInfo.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBBInfo.Count; i++)
            {
                // One entry per definition. Its flags start from the definition and are changed
                // later by the selection list, by FpSOperater and by Load_SB_Data.
                TS_XMLFileInfoEx xmlFileInfo = new TS_XMLFileInfoEx();//遍历整个缓存的XML文件列表
                xmlFileInfo.TS_BB_BXX = lstBBInfo[i];
                // The layout file is looked up under the program folder's TaxService\BBBY
                // directory. Path.Combine returns XmlPath unchanged if XmlPath is already an
                // absolute path.
                xmlFileInfo.PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstBBInfo[i].XmlPath);
                // Required reports (IsMust 1) start visible; all others start hidden until the
                // selection list below or the selection dialog turns them on.
                xmlFileInfo.IsMust = lstBBInfo[i].IsMust == 1 ? true : false;
                xmlFileInfo.IsVisible = lstBBInfo[i].IsMust == 1 ? true : false;
                // Both load flags start false. The layout flag is expected to be set by
                // FpSOperater when the sheet is built, and Load_SB_Data throws if it is still
                // false. Load_SB_Data sets the data flag on first fill.
                xmlFileInfo.IsLoadXML = false;
                xmlFileInfo.IsLoadData = false;
                pubXMLFileLst.Add(xmlFileInfo);//将该文件信息添加到列表中
            }
            // Builds the period string used as the key for this taxpayer's saved report selection,
            // with the same CW_YJNBZ mapping as everywhere else.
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
            //根据鉴定表进行报表裁剪
            List<TS_BB_BXXSel> jdlist = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 924, sssq);
            // Every selection record with a matching BDH makes the first catalogue entry with that
            // BDH visible. Unmatched records are ignored, entries that are already visible stay
            // visible, and nothing in this loop hides an entry.
            for (int i = 0; i < jdlist.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (jdlist[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        ///窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_KJZD_YY_Load(object sender, EventArgs e)
        {
            // In NewDeclare mode every button keeps its designer state. BusinessSel only removes
            // the declare and feedback buttons, so a query window cannot submit.
            switch (ModuleType)
            {
                //新建申报
                case EnumModuleType.NewDeclare:
                    break;
                //业务查询
                case EnumModuleType.BusinessSel:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            // Lets pending window messages run before the split panel is collapsed and sized, so
            // the layout below works on the window's current size.
            Application.DoEvents();
            // Starts with the lower info tabs hidden. tsbTBSM_Click and tsbDeclare_Click open them
            // later.
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: with the designer height of 509, 509/3 is 169, and times 2 gives
            // a splitter distance of 338 pixels. Collapsing Panel2 first means this value applies
            // once the panel is shown again.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With auto-generation off, the grids show only the designer columns. Those columns
            // pick their values from the bound lists by DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Hides the feedback button in every mode, whatever the ModuleType branch above
            // decided.
            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_KJZD_YY_Shown(object sender, EventArgs e)
        {
            
            // The catalogue must exist before LoadSpreadSheetEx, which reads it to decide which
            // sheets to build.
            LoadTS_XMLFileInfo();

            //固定装入所必填报表(如果之前已经加载了就不再加载) bLoadSheet
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // No tab click has happened yet, so the flag is set by hand. The direct call then
            // loads layout, data, help text and lock state for whichever sheet is active first.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Shows a one-time reminder only for QYDM 22. It does not affect loading.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载申报数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // sv stays a new, empty SheetView unless some sheet in fpSpread1 has this tag. If
            // several do, the last match wins. Unboxing Tag to int throws InvalidCastException if
            // a sheet's Tag is not a boxed int.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Stops with an exception when the catalogue entry for this tag has no layout loaded
            // yet. In fpSpread1_ActiveSheetChanged this check runs right after
            // FpSOperater.LoadSpreadSheetActiveEx.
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
                    ///加载xml文件后,加载其数值等。
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // A second visit returns here and leaves cell contents and user edits as they
                    // are. Only the first visit reads from storage.
                    if (pubXMLFileLst[i].IsLoadData)//如果该报表已经打开过了，则就不重新加载数据
                    {
                        return;
                    }
                    // The flag is set before the fill runs, so it stays true even if a LoadCWBB
                    // routine throws. Save_SB_All records the old value and restores it when its
                    // load step fails, so it can later skip a sheet that never loaded.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Each tag matches at most one of these branches. A tag outside 99051–99059 loads no
            // stored data but still counts as loaded.
            if (inBDH == 99051)
            {

                LoadCWBB1(sv);
            }
            if (inBDH == 99052)
            {

                LoadCWBB2(sv);
            }
            if (inBDH == 99053)
            {

                LoadCWBB3(sv);
            }
            if (inBDH == 99054)
            {

                LoadCWBB4(sv);
            }
            if (inBDH == 99055)
            {

                LoadCWBB5(sv);
            }
            if (inBDH == 99056)
            {

                LoadCWBB6(sv);
            }
            if (inBDH == 99057)
            {

                LoadCWBB7(sv);
            }
            if (inBDH == 99058)
            {

                LoadCWBB8(sv);
            }
            if (inBDH == 99059)
            {

                LoadCWBB9(sv);
            }
        }

        private void LoadCWBB1(SheetView sv)
        {
            // sssq is both the key for the stored header record and the argument to DisplayBBZT.
            // duringyear only feeds the header cell below.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                // Any other value is treated as month.
                default:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;

            }
            // Header cells are written to fpSpread1.ActiveSheet while data goes to sv. When called
            // from fpSpread1_ActiveSheetChanged these are the same sheet, because Load_SB_Data
            // receives the active sheet's tag.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Keeps the text from index 7 onward; for an 11-character span string, the last four
            // characters are kept. A string shorter than seven characters makes Substring throw
            // ArgumentOutOfRangeException, and the caller's handler deals with it.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = duringyear.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header record by taxpayer G3_djxh, tag 99051 and period. A null result
            // means nothing has been saved for this period, and the sheet keeps its template
            // values.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99051, sssq);
            if (bsy != null)
            {
                // A stored SFGSJY of 1 turns formula checking on, and any other value turns it
                // off. The handler is called explicitly because ToolStripButton raises
                // CheckedChanged only when Checked actually changes, and the flag must be written
                // for this sheet either way.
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
                // The filter string is built by concatenating the header's BXH, so only detail
                // rows that belong to this header come back.
                IList<TS_CW_KJZD_YY_Zcfzb> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Zcfzb().GetModelList("BXH=" + bsy.BXH);
                // Each row from 5 to 32 carries two line numbers: column 1 for the left half and
                // column 5 for the right half. If row 10 shows 6 and 34, the record with LC 6
                // fills columns 2 and 3, and the one with LC 34 fills columns 6 and 7. Records
                // with no matching row are ignored.
                for (int i = 5; i <= 32; i++)
                {
                    int padRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int rightRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == padRow)
                        {
                            sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                        }
                        if (list[j].LC == rightRow)
                        {
                            sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no stored header, formula checking starts on, so Check_Data applies its
                // rules to a new sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Takes a string snapshot of the active sheet using the arguments 3, 7 and 34 as given
            // and keeps it in zcfzb.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status shown in the spread for this period after the fill.
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        private void LoadCWBB2(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;

            }
            // This sheet's layout puts the period text at row 3, column 2, where sheet 99051 uses
            // row 2, column 6 and also writes a fill date. The taxpayer number and name go to the
            // same two cells as there.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = duringyear.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Same header lookup as LoadCWBB1, keyed on tag 99052.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99052, sssq);
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_Srfy> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Srfy().GetModelList("BXH=" + bsy.BXH);
                // Rows 5 to 25 have a single line-number column. A record whose LC equals the
                // number in column 1 fills columns 2 (BYS) and 3 (BNLJ).
                for (int i = 5; i <= 25; i++)
                {
                    int padRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == padRow)
                        {
                            sv.Cells[i, 2].Text = list[j].BYS.ToString();
                            sv.Cells[i, 3].Text = list[j].BNLJ.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Runs against fpSpread1.ActiveSheet with the same arguments as in LoadCWBB1,
            // replacing zcfzb again.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        private void LoadCWBB3(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;

            }
            // Same header cells as sheet 99052: period at row 3, taxpayer number and name at rows
            // 1 and 2 of column 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = duringyear.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99053, sssq);
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_Xjllb> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Xjllb().GetModelList("BXH=" + bsy.BXH);
                // An empty detail list leaves every cell as the template set it. Otherwise rows 5
                // to 42 are matched by their column-1 line number, and only JE is written into
                // column 2.
                if (list.Count > 0)
                {
                    for (int i = 5; i <= 42; i++)
                    {
                        int padRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].LC == padRow)
                            {
                                sv.Cells[i, 2].Text = list[j].JE.ToString();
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

        private void LoadCWBB4(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;

            }
            // Period text goes to row 2, column 6 here, and no fill date is written, unlike sheet
            // 99051, whose header cells are otherwise similar.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = duringyear.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99054, sssq);
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_Fymxb> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Fymxb().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    // Two-sided layout like sheet 99051: the column-1 line number fills columns 2
                    // and 3, and the column-5 line number fills columns 6 and 7, both with BYS and
                    // BNLJ.
                    for (int i = 5; i <= 32; i++)
                    {
                        int padRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        int rightRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].LC == padRow)
                            {
                                sv.Cells[i, 2].Text = list[j].BYS.ToString();
                                sv.Cells[i, 3].Text = list[j].BNLJ.ToString();
                            }
                            if (list[j].LC == rightRow)
                            {
                                sv.Cells[i, 6].Text = list[j].BYS.ToString();
                                sv.Cells[i, 7].Text = list[j].BNLJ.ToString();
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

        private void LoadCWBB5(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;

            }
            // Same header cells as sheets 99052 and 99053.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = duringyear.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99055, sssq);
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_Czbzszqkb> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Czbzszqkb().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    for (int i = 5; i <= 37; i++)
                    {
                        int padRow = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        // Rows whose line number is 8 or less, or 24 or more, get only JZBNS. Rows
                        // numbered 9 to 23 also get JE in column 3. For example, LC 8 fills one
                        // cell, LC 9 fills two, and LC 24 fills one again.
                        if (padRow <= 8 || padRow >= 24)
                        {
                            for (int j = 0; j < list.Count; j++)
                            {
                                if (list[j].LC == padRow)
                                {
                                    sv.Cells[i, 2].Text = list[j].JZBNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < list.Count; j++)
                            {
                                if (list[j].LC == padRow)
                                {
                                    sv.Cells[i, 2].Text = list[j].JZBNS.ToString();
                                    sv.Cells[i, 3].Text = list[j].JE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        private void LoadCWBB6(SheetView sv)
        {

            // Unlike sheets 99051–99055, the default branch here leaves duringyear empty; this
            // routine does not read it.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;

            }
            // Both the header year and the lookup key below come from the local clock's four-digit
            // year, so stored data is found only within the calendar year it was saved.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");//取一年的后4位
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looked up by calendar year. sssq is still used below for DisplayBBZT.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99056, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_SJBG> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_SJBG().GetModelList("BXH=" + bsy.BXH);
                // Only list[0] is read. SaveSheet6 always writes exactly one record with LC 1, so
                // each header holds at most one record as saved by this form.
                if (list.Count > 0)
                {
                    //报表年度
                    sv.Cells[2, 1].Text = list[0].BSND.ToString();
                    //审计情况及意见:
                    sv.Cells[3, 1].Text = list[0].SJQKJYJ_MC.ToString();
                    //审计会计师事务所:
                    sv.Cells[3, 3].Text = list[0].KJSSWS.ToString();
                    //报告编号
                    sv.Cells[4, 1].Text = list[0].BGBH.ToString();
                    //签字注册会计师:
                    sv.Cells[4, 3].Text = list[0].ZCKJSQZ.ToString();
                    //备注
                    sv.Cells[5, 0].Text = list[0].BZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        private void LoadCWBB7(SheetView sv)
        {

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;

            }
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");//取一年的后4位
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99057, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_KJFZ> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_KJFZ().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    // V1 to V7 go to column 0 of rows 5, 7, 9, 11, 13, 15 and 17. SaveSheet7 and
                    // the 99057 branch of Check_Data use the same cells.
                    sv.Cells[5, 0].Text = list[0].V1;
                    sv.Cells[7, 0].Text = list[0].V2;
                    sv.Cells[9, 0].Text = list[0].V3;
                    sv.Cells[11, 0].Text = list[0].V4;
                    sv.Cells[13, 0].Text = list[0].V5;
                    sv.Cells[15, 0].Text = list[0].V6;
                    sv.Cells[17, 0].Text = list[0].V7;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sssq);

        }

        private void LoadCWBB8(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;

            }
            // The year goes to row 3, column 7, which is the cell SaveSheet8 reads back as BSND.
            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed on the calendar year, like sheets 99056 and 99057.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99058, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_FZZHZB_ZB> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_FZZHZB_ZB().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    // Records are placed by list position, not by LC: record k lands on sheet row
                    // k + 8. Columns 10 to 56 take the 47 numeric fields in the order listed.
                    for (int i = 0; i < list.Count; i++)
                    {
                        sv.Cells[i + 8, 10].Text = list[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = list[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = list[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = list[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = list[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = list[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = list[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = list[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = list[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = list[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = list[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = list[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = list[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = list[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = list[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = list[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = list[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = list[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = list[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = list[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = list[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = list[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = list[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = list[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = list[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = list[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = list[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = list[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = list[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = list[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = list[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = list[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = list[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = list[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = list[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = list[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = list[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = list[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = list[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = list[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = list[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = list[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = list[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = list[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = list[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = list[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = list[i].COL9_1.ToString();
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

        private void LoadCWBB9(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            string duringyear = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    duringyear = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    duringyear = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    duringyear = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;

            }
            // The year goes to row 3, column 2 on this sheet.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed on the calendar year, like sheet 99058.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99059, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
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
                IList<TS_CW_KJZD_YY_FZZHZB_FB> list = BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_FZZHZB_FB().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The first record uses the sheet's existing first data row. Each further
                        // record calls Add_Line, which appends a row to fpSpread1.ActiveSheet, so
                        // row i + 8 exists before it is filled only while sv is the active sheet.
                        // With three records, two rows are added.
                        if (i >= 1)
                        {
                            Add_Line();
                        }
                        //项目名称
                        sv.Cells[i + 8, 1].Text = list[i].XMMC.ToString();
                        //项目编号
                        sv.Cells[i + 8, 2].Text = list[i].XMBH.ToString();
                        //研发形式
                        sv.Cells[i + 8, 3].Text = list[i].YFXS.ToString();
                        //资本化、费用化支出选项
                        sv.Cells[i + 8, 4].Text = list[i].ZBHFYHZC.ToString();
                        //项目实施状态
                        sv.Cells[i + 8, 5].Text = list[i].XMSSZT.ToString();
                        //委托方与受托方是否存在关联关系
                        sv.Cells[i + 8, 6].Text = list[i].WTYSTSFCZGL.ToString();
                        //是否委托境外
                        sv.Cells[i + 8, 7].Text = list[i].SFWTJW.ToString();
                        //研发成果
                        sv.Cells[i + 8, 8].Text = list[i].YFCG.ToString();
                        //研发成果证书号
                        sv.Cells[i + 8, 9].Text = list[i].YFCGZSH.ToString();
                        // Columns 10 to 56 hold the same 47 numeric fields, in the same order, as
                        // on sheet 99058.
                        sv.Cells[i + 8, 10].Text = list[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = list[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = list[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = list[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = list[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = list[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = list[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = list[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = list[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = list[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = list[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = list[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = list[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = list[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = list[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = list[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = list[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = list[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = list[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = list[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = list[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = list[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = list[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = list[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = list[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = list[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = list[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = list[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = list[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = list[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = list[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = list[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = list[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = list[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = list[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = list[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = list[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = list[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = list[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = list[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = list[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = list[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = list[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = list[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = list[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = list[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = list[i].COL9_1.ToString();
                    }
                    // A second pass sets the lock on column 8 from the status text in XMSSZT. 未完成
                    // clears the cell, locks it and greys it (238); 已完成 unlocks it with a white
                    // background. Any other status leaves the cell as it is.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[i + 8, 8].Text = "";
                            sv.Cells[i + 8, 8].Locked = true;
                            sv.Cells[i + 8, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (list[i].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[i + 8, 8].Locked = false;
                            sv.Cells[i + 8, 8].BackColor = Color.FromArgb(255, 255, 255);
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

        #endregion

        #region 申报数据检查与保存

        private bool Check_Data(SheetView sv)
        {
            // All checks run only when the sheet's formula flag from Get_FormulaEn is 1; with
            // checking off, every sheet passes. Each branch warns and returns false at the first
            // failing cell, most of them after moving the active cell there.
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                if ((int)sv.Tag == 99051)
                {
                    // On row 32, columns 2 and 6 must be equal and columns 3 and 7 must be equal,
                    // compared as decimals after conversion. Text such as 1000 and 1000.00
                    // therefore counts as equal.
                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 6].Text)) || (TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 7].Text)))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n25行数据不等于51行数据");
                        return false;
                    }
                }
                if ((int)sv.Tag == 99056)
                {
                    // For sheet 99056, five text cells must be non-blank after trimming. They are
                    // checked in the order shown, and the first blank one is reported and focused.
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    else if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计会计师事务所不允许为空！");

                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    else if (sv.Cells[4, 1].Text.Trim() == "" || sv.Cells[4, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n报告编号不允许为空！");

                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    else if (sv.Cells[4, 3].Text.Trim() == "" || sv.Cells[4, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n签字注册会计师不允许为空！");

                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    else if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计报告内容不允许为空！");

                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }
                if ((int)sv.Tag == 99057)
                {
                    // For sheet 99057, the seven cells in column 0 of rows 5 to 17 that SaveSheet7
                    // stores as V1–V7 must each be non-blank.
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    else if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    else if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    else if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    else if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    else if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    else if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");

                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                }
                if ((int)sv.Tag == 99058)
                {
                    // Sheet 99058 checks a fixed block: rows 8 to 13, every column from 10 to the
                    // last. A blank cell fails; tsbClear_Click fills these with 0.00 so a cleared
                    // sheet still passes.
                    for (int i = 8; i <= 13; i++)
                    {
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
                if ((int)sv.Tag == 99059)
                {
                    // Sheet 99059 checks every numeric cell from column 10 in every data row from
                    // 8 down, because rows can be added or removed.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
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
                if ((int)sv.Tag == 99059)
                {
                    // Per-row text rules for sheet 99059: columns 1 to 5 are always required.
                    // Columns 6 and 7 are required only when column 3 reads 委托研发, column 8 only
                    // when column 5 reads 已完成, and column 9 in every row.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 1].Text.Trim() == "" || sv.Cells[i, 1].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目名称存在空值，请填写！");

                            sv.SetActiveCell(i, 1);
                            return false;
                        }
                        else if (sv.Cells[i, 2].Text.Trim() == "" || sv.Cells[i, 2].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目编号存在空值，请填写！");

                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                        else if (sv.Cells[i, 3].Text.Trim() == "" || sv.Cells[i, 3].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发形式存在空值，请填写！");

                            sv.SetActiveCell(i, 3);
                            return false;
                        }
                        else if (sv.Cells[i, 4].Text.Trim() == "" || sv.Cells[i, 4].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资本化、费用化支出选项存在空值，请填写！");

                            sv.SetActiveCell(i, 4);
                            return false;
                        }
                        else if (sv.Cells[i, 5].Text.Trim() == "" || sv.Cells[i, 5].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目实施状态存在空值，请填写！");

                            sv.SetActiveCell(i, 5);
                            return false;
                        }
                        if (sv.Cells[i, 3].Text.Trim() == "委托研发")
                        {
                            if (sv.Cells[i, 6].Text.Trim() == "" || sv.Cells[i, 6].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n委托方与受托方是否存在关联关系选项存在空值，请填写！");

                                sv.SetActiveCell(i, 6);
                                return false;
                            }
                            else if (sv.Cells[i, 7].Text.Trim() == "" || sv.Cells[i, 7].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n是否委托境外选项存在空值，请填写！");

                                sv.SetActiveCell(i, 7);
                                return false;
                            }
                        }
                        if (sv.Cells[i, 5].Text.Trim() == "已完成")
                        {
                            if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                
                                sv.SetActiveCell(i, 8);
                                return false;
                            }
                        }
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");

                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still in edit mode, so the checks and the save read what the user
            // last typed.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns from inside the try, so the save, the dirty-flag reset
                // and the operation log at the end are all skipped.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #region
                // Only the active sheet is saved. Its tag picks exactly one SaveSheetN routine.
                if ((int)fpSpread1.ActiveSheet.Tag == 99051)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99052)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99053)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99054)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99055)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99056)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99057)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99058)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99059)
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }
                #endregion

                // The unsaved-edit flag is cleared only after the save routine returned without
                // throwing, and only for the active sheet's tag.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Written after a completed save or a caught error, but not after a failed check.
            new Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-医院-保存数据");
        }

        private void SaveSheet1(SheetView sheet)
        {
            // The tag is read from the sheet passed in, not from ActiveSheet, so Save_SB_All can
            // save sheets that are not active.
            int tag = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            // Find-or-create: the header record for taxpayer, tag and period is added when
            // missing, and is updated otherwise.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99051, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99051,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                // Re-reading after Add gives bsy the stored record, including the BXH that keys
                // the detail rows below.
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99051, sssq);
            }
            if (bsy != null)
            {
                // The formula flag is written on every save, so a toggled tsbFormula is stored
                // even if no cell changed.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_Zcfzb> lstBBMainSBXX = new List<TS_CW_KJZD_YY_Zcfzb>();
                // Reads the left half (columns 0–3) of rows 5 to 32 first, then the right half
                // (columns 4–7) of the same rows, matching the two line-number columns that
                // LoadCWBB1 reads.
                for (int i = 5; i <= 32; i++)
                {
                    TS_CW_KJZD_YY_Zcfzb SBInfo = new TS_CW_KJZD_YY_Zcfzb();
                    SBInfo = new TS_CW_KJZD_YY_Zcfzb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    // Rows whose column-1 line number converts to 0 are left out, so they are
                    // never stored. On reload, no record matches them.
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                for (int i = 5; i <= 32; i++)
                {
                    TS_CW_KJZD_YY_Zcfzb SBInfo = new TS_CW_KJZD_YY_Zcfzb();
                    SBInfo = new TS_CW_KJZD_YY_Zcfzb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                // The list is built fresh on each save and passed whole with the header's BXH, so
                // the detail set handed over always mirrors the current sheet.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Zcfzb().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-资产负债表-保存数据");
            // Refreshes the status display with the same period key used for the lookup.
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        private void SaveSheet2(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99052, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99052,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99052, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_Srfy> lstBBMainSBXX = new List<TS_CW_KJZD_YY_Srfy>();
                // Rows 5 to 25 with one line-number column, the same span LoadCWBB2 reads, storing
                // BYS and BNLJ from columns 2 and 3.
                for (int i = 5; i <= 25; i++)
                {
                    TS_CW_KJZD_YY_Srfy SBInfo = new TS_CW_KJZD_YY_Srfy();
                    SBInfo = new TS_CW_KJZD_YY_Srfy
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Srfy().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-收入费用总表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet3(SheetView sheet)
        {

            int tag = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99053, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99053,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99053, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_Xjllb> lstBBMainSBXX = new List<TS_CW_KJZD_YY_Xjllb>();
                // Rows 5 to 42, storing only JE from column 2, the same span LoadCWBB3 reads.
                for (int i = 5; i <= 42; i++)
                {
                    TS_CW_KJZD_YY_Xjllb SBInfo = new TS_CW_KJZD_YY_Xjllb();
                    SBInfo = new TS_CW_KJZD_YY_Xjllb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Xjllb().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet4(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99054, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99054,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99054, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_Fymxb> lstBBMainSBXX = new List<TS_CW_KJZD_YY_Fymxb>();
                // Both halves start at row 4 here. The left half reads columns 0–3 and the right
                // half columns 4–7, with rows whose line number is 0 dropped.
                for (int i = 4; i <= 32; i++)
                {
                    TS_CW_KJZD_YY_Fymxb SBInfo = new TS_CW_KJZD_YY_Fymxb();
                    SBInfo = new TS_CW_KJZD_YY_Fymxb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                for (int i = 4; i <= 32; i++)
                {
                    TS_CW_KJZD_YY_Fymxb SBInfo = new TS_CW_KJZD_YY_Fymxb();
                    SBInfo = new TS_CW_KJZD_YY_Fymxb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Fymxb().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-医疗收入费用明细表-年报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet5(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99055, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99055,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99055, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_Czbzszqkb> lstBBMainSBXX = new List<TS_CW_KJZD_YY_Czbzszqkb>();
                for (int i = 5; i <= 37; i++)
                {
                    // Sheet rows 13 and 29 are skipped by position, before the line-number test.
                    // Every other row with a non-zero line number stores both JZBNS and JE.
                    if (i == 13 || i == 29) { continue; }
                    TS_CW_KJZD_YY_Czbzszqkb SBInfo = new TS_CW_KJZD_YY_Czbzszqkb();
                    SBInfo = new TS_CW_KJZD_YY_Czbzszqkb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JZBNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (SBInfo.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_Czbzszqkb().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-财政补助收支情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet6(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            // Keyed on the calendar year, the same as the lookup in LoadCWBB6. A save in a new
            // calendar year creates a new header record instead of updating the old one.
            string sssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99056, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99056,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99056, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_SJBG> lstBBMainSBXX = new List<TS_CW_KJZD_YY_SJBG>();
                TS_CW_KJZD_YY_SJBG SBInfo = new TS_CW_KJZD_YY_SJBG();
                // Exactly one record with LC 1 is built from six fixed cells. LoadCWBB6 reads only
                // the first record back.
                SBInfo = new TS_CW_KJZD_YY_SJBG
                {
                    BXH = bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim(),
                };
                fpSpread1.StopCellEditing();
                lstBBMainSBXX.Add(SBInfo);
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_SJBG().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-医院-会计报告审计报告-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet7(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            string sssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99057, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99057,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99057, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_KJZD_YY_KJFZ> lstBBMainSBXX = new List<TS_CW_KJZD_YY_KJFZ>();
                TS_CW_KJZD_YY_KJFZ SBInfo = new TS_CW_KJZD_YY_KJFZ();
                // Stores BSND from row 2, column 1, where LoadCWBB7 writes the year, plus the
                // seven texts that Check_Data requires.
                SBInfo = new TS_CW_KJZD_YY_KJFZ
                {
                    BXH = bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                };
                fpSpread1.StopCellEditing();
                lstBBMainSBXX.Add(SBInfo);
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_KJFZ().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-医院-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet8(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            string sssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99058, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99058,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99058, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_KJZD_YY_FZZHZB_ZB> lstBBMainSBXX = new List<TS_CW_KJZD_YY_FZZHZB_ZB>();
                // The row count is taken from the sheet passed in, so it need not be active.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_KJZD_YY_FZZHZB_ZB SBInfo = new TS_CW_KJZD_YY_FZZHZB_ZB();
                    // Line numbers come from the row position: sheet row 8 becomes LC 1 and XH
                    // "1", row 9 becomes LC 2. No row is skipped, so every row from 8 to the end
                    // is stored.
                    SBInfo = new TS_CW_KJZD_YY_FZZHZB_ZB
                    {
                        BXH = bsy.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_FZZHZB_ZB().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-医院-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }
        private void SaveSheet9(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            string sssq = DateTime.Now.ToString("yyyy");
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99059, sssq);
            if (bsy == null)
            {
                TS_BB_BSY ttbb = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99059,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(ttbb);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99059, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_KJZD_YY_FZZHZB_FB> lstBBMainSBXX = new List<TS_CW_KJZD_YY_FZZHZB_FB>();
                // Every row from 8 to the end is stored with LC equal to row minus 7. Text fields
                // come from columns 1 to 9 and the 47 numeric fields from columns 10 to 56. BSND
                // is read from row 3, column 7.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_KJZD_YY_FZZHZB_FB SBInfo = new TS_CW_KJZD_YY_FZZHZB_FB();
                    SBInfo = new TS_CW_KJZD_YY_FZZHZB_FB
                    {
                        BXH = bsy.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        XMBH = sheet.Cells[i, 2].Text.Trim(),
                        YFXS = sheet.Cells[i, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[i, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[i, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[i, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[i, 7].Text.Trim(),
                        YFCG = sheet.Cells[i, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[i, 9].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstBBMainSBXX.Add(SBInfo);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_YY_FZZHZB_FB().DeleteAddTran(bsy.BXH, lstBBMainSBXX);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-医院-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sssq);
        }

        #endregion

        /// <summary>
        /// 回车键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into a synchronous Tab keystroke, so pressing Enter moves to the next
            // cell the way Tab does.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 加载时点信息
        /// </summary>
        private void LoadSQSJDB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx temp in pubXMLFileLst)
            {
                if ((int)sv.Tag == 9901)
                {
                }

            }
        }

        /// <summary>
        /// 页变换(加载数据)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns at once unless a tab click, Shown or a batch routine set the flag. Otherwise
            // every change of ActiveSheet made by code would load the sheet again.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // The add-row and delete-row buttons apply only to the variable-length sheet 99059, so
            // they are shown only while it is active.
            if ((int)fpSpread1.ActiveSheet.Tag == 99059)
            {
                add_lin.Visible = true;
                delete_lin.Visible = true;
            }
            else
            {
                add_lin.Visible = false;
                delete_lin.Visible = false;
            }
            // Clearing the flag before loading means any sheet change raised while loading returns
            // at the guard above instead of loading again.
            bIsClickSheet = false;
            // The order matters: the layout must be loaded first, because Load_SB_Data throws for
            // a tag whose layout is not loaded. The help text for the tag is filled last.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)(fpSpread1.ActiveSheet.Tag));
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //申报锁定
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = string.Empty;
            switch (yjnbz)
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
            // Applies the declaration lock after the data fill, so the lock state covers the
            // filled cells. The lock lookup receives "4" and the period string.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), sssq);
        }

        /// <summary>
        /// 表页点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender,SheetTabClickEventArgs e)
        {
            // Only arms the flag. The load itself happens in fpSpread1_ActiveSheetChanged when the
            // active sheet then changes.
            bIsClickSheet = true;
        }

        //是否有未保存的数据
        public bool IsEditing()
        {
            // Reports whether any catalogue entry has unsaved edits. tsbDeclare_Click uses the
            // same check to block declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet's catalogue entry as having unsaved edits.
            // Only a successful save clears the mark.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 表格中的公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }
            SheetView sv = fpSpread1.ActiveSheet;
            // On sheet 99059, changing column 3 in a data row clears columns 6 and 7. Which of
            // their choices are valid depends on column 3, as fpSpread1_CellClick shows.
            if ((int)sv.Tag == 99059 && e.Column == 3 && e.Row > 7)
            {
                sv.Cells[e.Row, 6].Text = "";
                sv.Cells[e.Row, 7].Text = "";
            }


        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;
            // Builds the period key for the edit-permission check with the usual CW_YJNBZ mapping.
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
            //税种申报锁定时不允许重填
            if(!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag,sssq))
            {
                return;
            }
            // Nothing is cleared unless the user confirms with OK.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clears the active sheet's data first; the loops below then rebuild the cell
                // state that depends on row values.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sv = fpSpread1.ActiveSheet;

                // 研发项目辅助核算归集表
                if ((int)sv.Tag == 99059)
                {
                    List<string> val1 = new List<string>();
                    List<string> val2 = new List<string>();
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        // Locking of column 8 by status after a clear: 未完成 and any other text,
                        // blank included, clear, lock and grey the cell, while 已完成 unlocks it in
                        // white. This is stricter than LoadCWBB9 and fpSpread1_CellClick, which
                        // leave other statuses untouched.
                        if (sv.Cells[i, 5].Text == "未完成")
                        {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (sv.Cells[i, 5].Text == "已完成")
                        {
                            sv.Cells[i, 8].Locked = false;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        // The choice lists are rebuilt for each row. A row whose column 3 reads
                        // 委托研发 gets two real choices in columns 6 and 7; any other row gets a
                        // single empty choice.
                        val1.Clear();
                        val2.Clear();
                        if (sv.Cells[i, 3].Text == "委托研发")
                        {
                            val1.Add("存在");
                            val1.Add("不存在");
                            ComboBoxCellType cbct1 = new ComboBoxCellType();
                            cbct1.Items = val1.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbct1;
                            val2.Add("委托境内");
                            val2.Add("委托境外");
                            ComboBoxCellType cbct2 = new ComboBoxCellType();
                            cbct2.Items = val2.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbct2;
                        }
                        else
                        {
                            val1.Add("");
                            ComboBoxCellType cbct1 = new ComboBoxCellType();
                            cbct1.Items = val1.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbct1;
                            val2.Add("");
                            ComboBoxCellType cbct2 = new ComboBoxCellType();
                            cbct2.Items = val2.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbct2;
                        }
                    }
                }

                // After clearing, sheets 99058 and 99059 get 0.00 in every numeric cell. For a
                // 57-column sheet that means columns 10 to 56, so Check_Data does not report those
                // cells as blank.
                if ((int)sv.Tag == 99058 || (int)sv.Tag == 99059)
                {
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            sv.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = null;
            switch (yjnbz)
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
            // Looks up the declaration record for this taxpayer under "4" and the current period
            // key. Without one, only a warning is shown.
            DeclarationInfo s = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, 4.ToString(), sssq);
            if (s != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // After confirmation, the record is deleted by its BXH and the status display
                    // is refreshed. Then every cell of the active sheet only is made focusable
                    // again with black text; other sheets keep their look until relocked or
                    // reloaded.
                    new BLL.TS_SB_SBXX().Delete(s.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, sssq);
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

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void Save_SB_All()
        {
            // The progress window is rebuilt twice below. An exception at any stage reaches the
            // outer catch, which closes the current one.
            frmProgress f = new frmProgress();
            try
            {
                f = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                // First pass: each sheet is made active with the tab-click flag set, so
                // fpSpread1_ActiveSheetChanged loads sheets that were never opened and their
                // stored data is part of the save.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent: with nine sheets, i = 4 gives 400 / 9 = 44.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // Matches the catalogue entry by tag. If no entry matches, the next line
                    // throws and the outer catch reports a general save error.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info.IsLoadData;
                    try
                    {
                        // Arms the flag and switches sheets. If setting ActiveSheet raises the
                        // event, the handler does the load there and clears the flag, and the
                        // explicit call that follows returns at once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A failed load puts IsLoadData back to its value from before the attempt,
                        // because Load_SB_Data sets it before filling. The later passes then skip
                        // a sheet that never loaded.
                        info.IsLoadData = bWasLoaded;
                    }
                }
                f.Close();

                // Second pass: every loaded sheet must pass Check_Data before anything is written.
                // The first failure makes that sheet active and returns, so no sheet is saved and
                // no log is written.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(info => info.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                f = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                f.Show();

                // Third pass: every loaded sheet is written and marked not-editing. Sheets that
                // failed to load are skipped, and the end message then tells of the error.
                bool bAllSaved = true;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress here is labelled with the sheet's own name and uses the same
                    // integer percentage as the first pass.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(info => info.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        bAllSaved = false;
                        continue;
                    }

                    #region
                    // The tag picks one save routine. Each routine receives the sheet itself, so
                    // it does not need to be active.
                    if ((int)fpSpread1.Sheets[i].Tag == 99051)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99052)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99053)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99054)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99055)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99056)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99057)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99058)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99059)
                    {
                        SaveSheet9(fpSpread1.Sheets[i]);
                    }
                    #endregion

                    // Clears the unsaved-edit mark for each sheet that was written.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                f.Close();
                // Brings this window back to the front after the progress window closes, before
                // the result message is shown.
                Activate();
                MessageEx.ShowOkMsg(bAllSaved ? "保存成功！" : "保存过程中出现错误！");
            }
            catch (Exception ex)
            {
                // Any exception not handled per sheet closes the current progress window, is
                // logged, and ends the batch with an error message.
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
          // Reached after a completed batch or a caught error, but not after a failed check.
          new Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }
        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //有未保存数据不可以申报
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Declaring is blocked while any catalogue entry has unsaved edits, so the
                // submission uses what is stored.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare f = new frmTS_SB_Declare();
            // The declaration dialog runs modally with this enum value. Its LstReport and
            // LstResult are read after it closes.
            f.EnumTS_SB_SZ = EnumTS_SB_SZLB.HylrdjskcWszcwbb_SC;
            f.ShowDialog();

            // Keeps reports that are both required and not saved. Optional unsaved reports are not
            // listed.
            List<TS_SB_SBReport> lstNotSave = f.LstReport.Where(t =>t.IsSaved==false && t.IsMust).ToList();
            if (lstNotSave.Count > 0)
            {
                // When both lists have entries, the results tab is selected last and ends up in
                // front.
                dgvBXX.DataSource = lstNotSave;
                tcInfo.SelectedTab = tpBXX;
            }
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Opens the lower panel and checks the help toggle whenever there is anything to show,
            // so tsbTBSM_Click's next toggle hides it again.
            if (lstNotSave.Count > 0 || f.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Re-applies the declaration lock after the dialog closes, with the usual CW_YJNBZ
            // mapping and the code "4".
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (yjnbz)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;

            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> changelist = new List<TS_XMLFileInfoEx>();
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
            frmTS_BB_SelEx f = new frmTS_BB_SelEx(sssq);
            // The old catalogue is kept aside so that Cancel can restore it unchanged, including
            // its load and edit flags.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            // Builds a fresh catalogue from storage, with every load flag false and visibility
            // rebuilt from the required status and the saved selection.
            LoadTS_XMLFileInfo();

            f.pubXMLFileInfoLst = pubXMLFileLst;
            // Passes the family number 924 as the dialog's EnumTS_SB_UISZDM.
            f.pubTS_SB_UISZDM = (EnumTS_SB_UISZDM)924;
            if (f.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> templist = f.pubXMLFileInfoLst;
                for (int i = 0; i < templist.Count; i++)
                {
                    if (!templist[i].IsVisible)
                    {
                        continue;    /////不是必须加载的表格
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == templist[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)/////如果开始不显示,表示是新打开的表格
                        {
                            changelist.Add(templist[i]);
                            break;
                        }
                    }
                }
                // On OK, the dialog's list becomes the catalogue and the sheets are rebuilt with
                // false for the last argument, unlike the initial build in Shown.
                pubXMLFileLst = templist;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,false);
            }
            else
            {
                // On Cancel, the old catalogue and its flags come back as they were.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the cell editor and toggles by hand. The toggle raises CheckedChanged, which
            // stores the flag. Calling the edit handler afterwards marks the sheet as edited,
            // because the flag is saved to SFGSJY.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checked state as the active sheet's formula flag, then lets FpSOperater
            // apply it. Check_Data and every SaveSheetN read the stored flag back.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text shows formula checking is on, black shows it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The checked state and the lower panel stay in step: checked shows the panel,
            // unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before export, every sheet is activated with the tab-click flag set, so sheets never
            // opened are loaded from storage. A failure on one sheet is logged and the loop goes
            // on.
            frmProgress f = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表...",
            };
            try
            {
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // Exports the whole spread, passing the window caption as the second argument.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles this window between full-screen and normal, updating the toolbar button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Excel模板下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            // Any exception from the template routine is shown with its message instead of
            // escaping the click handler.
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
        /// 导入excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any exception from the import routine, such as a file that cannot be opened or read
            // as a workbook, is shown with its message.
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelImport()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Excel 文件(*.xls)" + "|*.xls";
            if (open.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);
            }
        }


        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result window modally. The button is hidden in every mode by
            // frmTS_CW_KJZD_YY_Load.
            frmTS_SB_Result f323 = new frmTS_SB_Result();
            f323.ShowDialog();
        }

        public void UpdateSBState()
        {
            // Public way to re-apply the declaration lock to the spread, using the same CW_YJNBZ
            // mapping and code "4" as tsbDeclare_Click.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (yjnbz)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;

            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //委托境内/境外选项
            List<string> val1 = new List<string>();
            List<string> val2 = new List<string>();
            SheetView sv = fpSpread1.ActiveSheet;
            // 研发项目辅助核算归集表
            if ((int)sv.Tag == 99059)
            {
                // On sheet 99059, clicking column 6 or 7 in a data row rebuilds both choice lists
                // for that row from column 3. 委托研发 gives the two real choices, and anything else
                // gives one empty entry, so stale choices cannot be picked.
                if ((e.Column == 6 || e.Column == 7) && e.Row > 7)
                {
                    if (sv.Cells[e.Row, 3].Text == "委托研发")
                    {
                        val1.Add("存在");
                        val1.Add("不存在");
                        ComboBoxCellType cbct1 = new ComboBoxCellType();
                        cbct1.Items = val1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbct1;
                        val2.Add("委托境内");
                        val2.Add("委托境外");
                        ComboBoxCellType cbct2 = new ComboBoxCellType();
                        cbct2.Items = val2.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbct2;
                    }
                    else
                    {
                        val1.Add("");
                        ComboBoxCellType cbct1 = new ComboBoxCellType();
                        cbct1.Items = val1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbct1;
                        val2.Add("");
                        ComboBoxCellType cbct2 = new ComboBoxCellType();
                        cbct2.Items = val2.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbct2;
                    }
                }
                // Clicking any column other than the status column 5 re-applies the column-8 lock
                // from the row's status. A status just chosen in column 5 therefore takes effect
                // on the next click elsewhere in the row.
                if (e.Column != 5 && e.Row > 7)
                {
                    if (sv.Cells[e.Row, 5].Text == "未完成")
                    {
                        sv.Cells[e.Row, 8].Text = "";
                        sv.Cells[e.Row, 8].Locked = true;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (sv.Cells[e.Row, 5].Text == "已完成")
                    {
                        sv.Cells[e.Row, 8].Locked = false;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
            }
        }
        #region 研发项目辅助核算归集表
        private void Add_Line()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // Inserts a row just above the last row, then copies the last row into it, so its
            // content and cell types move up one place. The old last row is then blanked. With
            // data rows 8 and 9 (RowCount 10), row 9's content moves to row 9 of the new layout
            // and row 10 becomes the empty row.
            sheet.AddRows(sheet.RowCount - 1, 1);
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);
            // Text columns 1 to 9 of the new bottom row are emptied, and numeric columns 10 and up
            // get 0.00, so the row passes the blank checks on its numbers.
            for (int i = 1; i <= 9; i++)
            {
                sheet.Cells[sheet.RowCount - 1, i].Text = "";
            }
            for (int i = 10; i < sheet.ColumnCount; i++)
            {
                sheet.Cells[sheet.RowCount - 1, i].Text = "0.00";
            }
            // Renumbers column 0 from 1 down every data row from 8, so the sequence stays gap-free
            // after the insert.
            int RowCount = 1;
            for (int i = 8; i < sheet.RowCount; i++)
            {
                sheet.Cells[i, 0].Text = RowCount.ToString();
                RowCount++;
            }
        }
        private void add_lin_Click(object sender, EventArgs e)
        {
            Add_Line();
        }

        private void delete_lin_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // Deleting needs more than nine rows, so at least one data row always remains, and the
            // active row must lie between row 8 and the last row. With RowCount 10, only rows 8
            // and 9 exist, so the last data row cannot be removed.
            if (sheet.RowCount > 9 && sheet.ActiveCell.Row.Index <= sheet.RowCount - 1 && sheet.ActiveCell.Row.Index >= 8)
            {
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                int RowCount = 1;
                // Renumbers column 0 from 1 after the removal, matching the numbering that
                // Add_Line produces.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    sheet.Cells[i, 0].Text = RowCount.ToString();
                    RowCount++;
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
        }
        #endregion
    }
}
