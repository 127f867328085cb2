/*
 * Runs the data-entry screen for two financial-statement sheets, the balance sheet (tag
 * QyKjzd_bxCwbb1) and the income statement (tag QyKjzd_bxCwbb2), held in one FarPoint spreadsheet
 * and loaded from and saved to BLLInstance business objects keyed by registration number, report
 * code and period. On Shown the report list pubXMLFileLst is built and the sheets are created from
 * it. Each sheet's stored values are pulled lazily the first time it becomes active, guarded by
 * bIsClickSheet and by the IsLoadXML and IsLoadData flags in pubXMLFileLst. Every load, save,
 * clear and lock call picks its period string from PublicInfo.Sys_Comp.CW_YJNBZ: 1 is month, 2 is
 * season, 3 is year and anything else falls back to month. A save writes a TS_BB_BSY header record
 * and then replaces all of its line rows in one DeleteAddTran call, while declaring or resetting a
 * declaration changes which cells are locked.
 */
namespace Pelbevio.eTax.TaxService.Forms {
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using NPOI.HSSF.UserModel;
    using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

    public partial class frmTS_CW_QYKJZD_BX : Form, IFormState, ITS_SB_DeclareState
    {
        private decimal[] srzc;
        /// <summary>
        /// Start and end strings of the current period. init_var sets them once from CW_YJNBZ.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        private EnumModuleType pubModuleType = EnumModuleType.Declare;
        /// <summary>
        /// Holds one entry per report of this class, in OrderNo order. The sheets are built from
        /// this list, and its load, editing and formula flags (written through FpSOperater) track
        /// each sheet's state. tsbSelect_Click replaces the whole list, so never hold on to an
        /// older reference.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gates fpSpread1_ActiveSheetChanged. The handler does work only while this is true and
        /// clears it at once, so a sheet switch made in code loads data only if the flag was set
        /// just before.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// Holds the values that frmTS_SB_Extract.init_str_model reads from the active sheet after
        /// the balance sheet loads. init_var resets it to 150 null entries.
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. init_var then fixes
        /// the period bounds from CW_YJNBZ at construction, so a later change of that setting does
        /// not reach this instance.
        /// </summary>
        public frmTS_CW_QYKJZD_BX() {
            this.InitializeComponent();
            this.srzc = new decimal[100];
            this.init_var();
        }

        /// <summary>
        /// Saves a template file for the active sheet. The sheet's Tag picks the dialog title and
        /// default file name, and the chosen path is overwritten with the bytes in bt.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            // bt starts as the bytes of a fixed text in the system default encoding. Only case
            // 9903 swaps it for an embedded resource, so the other cases write that text.
            byte[] bt = Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            // Int32.Parse throws FormatException on a non-numeric Tag, and an unlisted tag throws
            // in the default branch. tsbExcelDownload_Click catches both and shows their message.
            switch (Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()))
            {
                case 9901:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-资产负债表";
                    break;
                case 9902:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    break;
                case 9903:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    bt = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            // FileMode.Create truncates an existing file, so a confirmed overwrite replaces its
            // whole content.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bt, 0, bt.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Opens the chosen file with NPOI's HSSFWorkbook, which reads only the legacy binary .xls
        /// format, and takes the workbook's first sheet. A file in another format makes the
        /// constructor throw, and tsbExcelImport_Click reports that.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook HSSFWorkbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)HSSFWorkbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Runs before Shown. The ModuleType value read here must already be set by the caller,
        /// because in Normal mode it hides the declare and feedback buttons.
        /// </summary>
        private void frmTS_CW_QYKJZD_BX_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.Normal:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            Application.DoEvents();

            // The lower info panel starts hidden. tsbTBSM_Click and tsbDeclare_Click open it
            // later.
            scTBSM.Panel2Collapsed = true;
            // Integer division runs first. For example, with a height of 509, 509 / 3 is 169, and
            // times 2 gives 338, about two thirds.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With auto-generation off, the grids show only the designer columns when
            // tsbDeclare_Click binds report lists to them.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Builds the report list, creates the sheets, then loads the first active sheet by running
        /// the activation handler directly.
        /// </summary>
        private void frmTS_CW_QYKJZD_BX_Shown(object sender, EventArgs e) {
            this.LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            // The flag must be set before the direct call. Without it the handler returns at once
            // and the first sheet would stay empty.
            this.bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n" + "如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Sets sq_start and sq_stop from CW_YJNBZ using the same month, season and year rule as
        /// the rest of the form, and allocates zcfzb.
        /// </summary>
        public void init_var() {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ) {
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
            zcfzb = new string[150];
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the report definitions of this class. A report
        /// starts visible if it is mandatory, or if the taxpayer picked it earlier for the current
        /// period.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            this.pubXMLFileLst.Clear();
            IList<TS_BB_BXX> tS_BB_BXXLst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.QyKjzd_bxClass);
            #region 按OrderNo排序
            // Sorting by OrderNo fixes the list order, and the sheet order built from the list
            // follows it.
            tS_BB_BXXLst = tS_BB_BXXLst.OrderBy(r => r.OrderNo).ToList();
            #endregion
            for (int i = 0; i < tS_BB_BXXLst.Count; i++)
            {
                // Every entry starts with IsLoadXML and IsLoadData false, so each sheet loads its
                // layout and data again after a rebuild.
                TS_XMLFileInfoEx ts_XMLFileInfoEx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tS_BB_BXXLst[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", tS_BB_BXXLst[i].XmlPath),
                    IsMust = tS_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsVisible = tS_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                this.pubXMLFileLst.Add(ts_XMLFileInfoEx);
            }
            #region 获取上次所选报表信息
            #region 期间
            string sq = String.Empty;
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
            #endregion
            // Earlier selections are matched to definitions by BDH. Each match sets IsVisible on
            // the first entry with that code, and a selection with no matching definition is
            // ignored.
            IList<TS_BB_BXXSel> tS_BB_BXXSelLst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.QyKjzd_bxClass, sq);
            for (int i = 0; i < tS_BB_BXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (tS_BB_BXXSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Loads stored values into the sheet tagged inBDH once per list entry. The formula switch
        /// is reapplied on every call, and the report-specific loader runs only on the first call.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries the tag, sv stays an empty detached SheetView. If several do,
            // the last one wins.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int index = 0; index < fpSpread1.Sheets.Count; index++)
            {
                if ((int)fpSpread1.Sheets[index].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[index];
                }
            }

            // The sheet layout must be loaded first (FpSOperater.LoadSpreadSheetActiveEx does this
            // in the activation path). Otherwise this throws before any data is read.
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
                    // Runs on every activation, so the formula-check button reflects the stored
                    // switch of whichever sheet is now active.
                    FpSOperater.Load_FormulaEn(
                        this.pubXMLFileLst, this.tsbFormula,
                        this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the loader runs, so a later call returns early
                        // even if that loader threw.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            #region 各报表数据读取
            // Only the two known report codes load data. Any other tag gets its formula state and
            // nothing more.
            if (inBDH == (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2)
            {
                LoadCWBB2(sv);
            }
            #endregion

        }

        /// <summary>
        /// Fills the balance sheet. The header cells are written to the active sheet, and the
        /// amounts are written to sv. These are the same sheet when the call comes through
        /// fpSpread1_ActiveSheetChanged.
        /// </summary>
        private void LoadCWBB1(FarPoint.Win.Spread.SheetView sv) {
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = null;
            string temp_SSSQZ = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    temp_SSSQZ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    temp_SSSQZ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    temp_SSSQZ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    temp_SSSQZ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Drops the first seven characters of the period span string. A string shorter than
            // seven characters makes Substring throw ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = temp_SSSQZ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looks up the header record for this taxpayer, report and period. Its BXH keys the
            // line rows loaded below.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1, temp_sq);
            if (model != null)
            {
                // The handler is called directly so the stored switch is written to pubXMLFileLst
                // and applied even when Checked already held that value.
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
                IList<TS_CW_QYKJZD_BX_Zcfzb> ts_cw_qykjzd_bx_zcfzbLst = //资产负债表栏次信息
                    BLLInstance.CreateTS_CW_QYKJZD_BX_Zcfzb().GetModelList("BXH=" + model.BXH);
                #region 将获取到的数据库信息显示到界面上
                // Rows 5 to 43 hold two halves. Line numbers sit in columns 1 and 5, with their
                // amounts in columns 2-3 and 6-7. Each record is matched to a line by LC, and if
                // two records share an LC the later one wins.
                for (int i = 5; i < 44; i++)
                {
                    int leicia = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);   //type=int 左边栏次
                    int leicib = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);   //type=int 右边栏次
                    for (int j = 0; j < ts_cw_qykjzd_bx_zcfzbLst.Count; j++)
                    {
                        if (ts_cw_qykjzd_bx_zcfzbLst[j].LC == leicia)
                        {
                            sv.Cells[i, 2].Text = ts_cw_qykjzd_bx_zcfzbLst[j].NCS.ToString();
                            sv.Cells[i, 3].Text = ts_cw_qykjzd_bx_zcfzbLst[j].QMS.ToString();
                        }
                        if (ts_cw_qykjzd_bx_zcfzbLst[j].LC == leicib)
                        {
                            sv.Cells[i, 6].Text = ts_cw_qykjzd_bx_zcfzbLst[j].NCS.ToString();
                            sv.Cells[i, 7].Text = ts_cw_qykjzd_bx_zcfzbLst[j].QMS.ToString();
                        }
                    }
                }
                #endregion
            }
            else
            {
                // With no saved header record, formula checking defaults to on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Captures the active sheet's values into zcfzb once the balance sheet is filled.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, temp_sq);
        }
        /// <summary>
        /// Fills the income statement the same way as LoadCWBB1. It has a single line-number column
        /// (1), with BYS going to column 2 and BNLJ to column 3 for rows 5 to 32.
        /// </summary>
        private void LoadCWBB2(FarPoint.Win.Spread.SheetView sv)
        {
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = null;
            string temp_SSSQZ = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    temp_SSSQZ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    temp_SSSQZ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    temp_SSSQZ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    temp_SSSQZ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = temp_SSSQZ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2, temp_sq);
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
                IList<TS_CW_QYKJZD_BX_Lrb> ts_cw_qykjzd_bx_lrbLst = BLLInstance.CreateTS_CW_QYKJZD_BX_Lrb().GetModelList("BXH=" + model.BXH);
                // If the header record has no line rows, the sheet keeps its template contents.
                if (ts_cw_qykjzd_bx_lrbLst.Count > 0)
                {
                    for (int i = 5; i < 33; i++)
                    {
                        int leicia = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);   //type=int 左边栏次

                        for (int j = 0; j < ts_cw_qykjzd_bx_lrbLst.Count; j++)
                        {
                            if (ts_cw_qykjzd_bx_lrbLst[j].LC == leicia)
                            {
                                sv.Cells[i, 2].Text = ts_cw_qykjzd_bx_lrbLst[j].BYS.ToString();
                                sv.Cells[i, 3].Text = ts_cw_qykjzd_bx_lrbLst[j].BNLJ.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, temp_sq);
        }

        /// <summary>
        /// Returns false and warns only when formula checking is on and the balance sheet's row
        /// index 43 differs between its halves, comparing column 2 with 6 and column 3 with 7. For
        /// example, 1000 against 1000 and 500 against 480 fails. Every other sheet passes.
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv) {
            if (tsbFormula.Checked) {
                switch ((int)sv.Tag) {
                    case (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1:
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[43, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[43, 6].Text)
                            || TS_DataConvert.GetDecimalFromCellText(sv.Cells[43, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[43, 7].Text)) {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n34行数据不等于67行数据");
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates and saves only the active sheet, then clears its editing flag so IsEditing and
        /// tsbDeclare_Click treat it as saved.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e) {
            // Commits any open cell editor so the value being typed is in the cell text before it
            // is read.
            this.fpSpread1.StopCellEditing();
            try {
                if (!this.Check_Data(this.fpSpread1.ActiveSheet)) {
                    return;
                }
                switch ((int)this.fpSpread1.ActiveSheet.Tag) {
                    case (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1:
                        this.SaveSheet1(this.fpSpread1.ActiveSheet);
                        break;
                    case (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2:
                        this.SaveSheet2(this.fpSpread1.ActiveSheet);
                        break;
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception exp) {
                Log.Error(exp);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This operation log is written after a success or an exception, but not after a
            // failed validation, because that path returns first. SaveSheet1 and SaveSheet2 also
            // add their own log entry.
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度准则-保险公司-保存数据");
        }

        /// <summary>
        /// Saves the balance sheet for the current period. It makes sure a header record exists,
        /// stores the formula switch on it, then replaces all its line rows with the rows on the
        /// sheet.
        /// </summary>
        private void SaveSheet1(FarPoint.Win.Spread.SheetView sheet) {   //保存 资产负债表
            int inBDH = (int)sheet.Tag;
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = null;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1, temp_sq);
            // The first save in a period creates the header record with the current formula switch
            // and empty QSSJ and JZSJ.
            if (model == null) {
                TS_BB_BSY newModel = new TS_BB_BSY() {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1,
                    SSSQ = temp_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newModel);
                // Reads the record again after Add so model carries the stored record, including
                // the BXH used to key the line rows.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1, temp_sq);
            }
            if (model != null) {
                // Runs for new and existing records alike, so the header always takes the switch
                // the sheet has now.
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CW_QYKJZD_BX_Zcfzb> sblist = new List<TS_CW_QYKJZD_BX_Zcfzb>();
                // The left half (columns 0-3) is collected first and the right half (columns 4-7)
                // second, both over rows 5 to 43.
                for (int i = 5; i <= 43; i++)   //保存资产负债表左边部分数据
                {
                    #region 保存资产负债表左边部分数据
                    TS_CW_QYKJZD_BX_Zcfzb zcfzb = new TS_CW_QYKJZD_BX_Zcfzb();
                    zcfzb = new TS_CW_QYKJZD_BX_Zcfzb() {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    // Rows whose line-number cell gives 0 are skipped, so heading or blank rows
                    // are not stored.
                    if (zcfzb.LC != 0) {
                        this.fpSpread1.StopCellEditing();
                        sblist.Add(zcfzb);
                    }
                    #endregion
                }
                for (int i = 5; i <= 43; i++)   //保存资产负债表右边部分数据
                {
                    #region 保存资产负债表右边部分数据
                    TS_CW_QYKJZD_BX_Zcfzb zcfzb = new TS_CW_QYKJZD_BX_Zcfzb();
                    zcfzb = new TS_CW_QYKJZD_BX_Zcfzb() {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (zcfzb.LC != 0) {
                        this.fpSpread1.StopCellEditing();
                        sblist.Add(zcfzb);
                    }
                    #endregion
                }
                // Deletes every existing line row for this BXH and then adds sblist in one call,
                // so a line missing from the sheet is also gone from the store.
                BLLInstance.CreateTS_CW_QYKJZD_BX_Zcfzb().DeleteAddTran(model.BXH, sblist);   //先删除，再添加到数据库
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-保险中介公司-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, temp_sq);
        }

        /// <summary>
        /// Saves the income statement like SaveSheet1, over rows 5 to 32 using columns 0 to 3.
        /// </summary>
        private void SaveSheet2(FarPoint.Win.Spread.SheetView sheet)
        {   //保存 利润表
            int inBDH = (int)sheet.Tag;
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = null;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2, temp_sq);
            if (model == null)
            {
                TS_BB_BSY newModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2,
                    SSSQ = temp_sq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newModel);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2, temp_sq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CW_QYKJZD_BX_Lrb> sblist = new List<TS_CW_QYKJZD_BX_Lrb>();
                for (int i = 5; i <= 32; i++)   //保存利润表数据
                {
                    #region 保存利润表数据

                    // Row index 26 is never saved, whatever it holds, even though LoadCWBB2 can
                    // fill it.
                    if (i == 26)
                    { 
                        continue; 
                    }

                    TS_CW_QYKJZD_BX_Lrb zcfzb = new TS_CW_QYKJZD_BX_Lrb();
                    zcfzb = new TS_CW_QYKJZD_BX_Lrb() {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (zcfzb.LC != 0) {
                        this.fpSpread1.StopCellEditing();
                        sblist.Add(zcfzb);
                    }
                    #endregion
                }

                BLLInstance.CreateTS_CW_QYKJZD_BX_Lrb().DeleteAddTran(model.BXH, sblist);   //先删除，再添加到数据库
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, temp_sq);
        }

        /// <summary>
        /// Turns Enter into Tab, so Enter moves to the next cell. SendWait waits until the key is
        /// processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e) {
            if (e.KeyData == Keys.Enter) {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            foreach (var item in this.pubXMLFileLst)
            {
                if ((int)sv.Tag == 9901)
                {
                }
            }
        }

        /// <summary>
        /// Loads the newly active sheet's layout, stored data and filling notes, then applies the
        /// declaration lock. It runs only when bIsClickSheet was set just before.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e) {
            if (this.fpSpread1.ActiveSheet == null) {
                return;
            }
            if (!this.bIsClickSheet) {
                return;
            }
            // The flag is cleared before any loading, so sheet switches made during the load do
            // not start this handler again.
            this.bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
            this.Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            // The lock is applied last so it covers cells the data load has just written.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), temp_sq);
        }

        /// <summary>
        /// A tab click arms the next ActiveSheetChanged. Save_SB_All and tsbExport_Click call this
        /// to load sheets through the same path.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e) {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet has edits not yet saved, based on the flags set in
        /// fpSpread1_EditChange and cleared on save.
        /// </summary>
        public bool IsEditing() {
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }

        /// <summary>
        /// Errors, including an unknown sheet tag, are shown as a warning with their message
        /// instead of closing the form.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelDownload();
            }
            catch (Exception exp)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + exp.Message);
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelImport();
            }
            catch (Exception exp)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + exp.Message);
            }
        }

        /// <summary>
        /// Opens the result window modally, so the form waits until it closes.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Any keystroke edit marks the active sheet as unsaved. tsbFormula_Click calls this as
        /// well, so a formula toggle also counts as an edit.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e) {
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
        }

        /// <summary>
        /// Clears the active sheet's cells only if TS_SB_Declare.IfCanEditMsg allows editing for
        /// the period and the user confirms. Nothing is written to the store until the next save.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e) {
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            // When editing is refused, the call is expected to show its own message, and this
            // handler just stops.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, temp_sq))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK) {
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Removes the declaration record for the financial-statement category and current period,
        /// then unlocks the active sheet. If no record exists it only warns.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = null;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            DeclarationInfo model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), temp_sq);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX bll = new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX();
                    bll.Delete(model.BXH);
                    FpSOperater.DisplayBBZT(this.fpSpread1, temp_sq);//解决重置申报时，电子表格受申报锁定影响，表格不能点击的问题
                    // Every cell of the active sheet is made focusable and black again. Other
                    // sheets get this only through DisplayBBZT above.
                    for (var i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (var j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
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
            this.fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }

        /// <summary>
        /// Saves all sheets in three passes. It loads each sheet through the tab-click path and
        /// notes failures, then checks every loaded sheet and stops at the first invalid one, then
        /// saves each sheet that loaded.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress fPro = new frmProgress();
            List<int> loadFailed = new List<int>();
            try
            {
                fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage. For example, with 3 sheets, i = 1 gives 100 / 3 = 33.
                    fPro.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    fPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Reuses the tab-click path, so each sheet is loaded before it is checked
                        // or saved. A failure on one sheet is logged, the loop continues, and that
                        // sheet is not saved.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {
                        Log.Error(exp);
                        loadFailed.Add(i);
                    }
                }
                fPro.Close();
                TS_XMLFileInfoEx tmptsxml;
                // Sheets whose data never loaded are skipped, because their cells hold no stored
                // values to check.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    tmptsxml = this.pubXMLFileLst.FirstOrDefault(temp =>
                        temp.TS_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
                    if (!tmptsxml.IsLoadData) { continue; }
                    // The first sheet that fails the check becomes active and the method returns
                    // before anything is saved, so an invalid sheet blocks the whole save.
                    if (!this.Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                fPro.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    fPro.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    fPro.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
                    // Sheets that failed to load in the first pass are not saved, so their stored
                    // rows are not replaced by what is on screen.
                    if (loadFailed.Contains(i))
                    {
                        continue;
                    }
                    switch ((int)this.fpSpread1.Sheets[i].Tag)
                    {
                        case (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb1:
                            this.SaveSheet1(this.fpSpread1.Sheets[i]);
                            break;
                        case (int)EnumTS_SB_UISZDM.QyKjzd_bxCwbb2:
                            this.SaveSheet2(this.fpSpread1.Sheets[i]);
                            break;
                    }
                    // Clears the editing flag for each sheet processed in this loop, including
                    // tags other than the two saved above.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
                }
                fPro.Close();
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception exp)
            {
                fPro.Close();
                Log.Error(exp);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计准则-保险公司-全部保存数据");
        }

        /// <summary>
        /// Refuses to declare while any sheet has unsaved edits. Otherwise it opens the declaration
        /// dialog, shows what it reports and reapplies the lock.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.FinancialStatement;
            frm.ShowDialog();
            // Keeps only mandatory reports that are still unsaved.
            List<TS_SB_SBReport> summaryLst = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust).ToList();
            if (summaryLst.Count > 0)
            {
                this.dgvBXX.DataSource = summaryLst;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                // If both lists have entries, this tab is selected last, so the audit results are
                // shown.
                this.dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            if ((summaryLst.Count > 0) || (frm.LstResult.Count > 0))
            {
                // Opens the info panel and checks the TBSM button to match, so the next click on
                // that button hides the panel.
                this.scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // The lock is reapplied after the dialog closes so a completed declaration locks the
            // sheets at once. An unknown CW_YJNBZ falls through to the month period.
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            switch (CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.MonthString);
                    return;
                case 2:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.SeasonString);
                    return;
                case 3:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.YearString);
                    return;
            }
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.MonthString);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Lets the user choose which reports are shown for the current period. The dialog edits a
        /// freshly rebuilt list, and the sheets are rebuilt only if it returns OK.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> pubXMLFileLstOld = new List<TS_XMLFileInfoEx>();
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            string temp_sq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    temp_sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    temp_sq = TS_SB_Date.YearString;
                    break;
                default:
                    temp_sq = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(temp_sq);
            // Keeps the current list so Cancel can put it back. LoadTS_XMLFileInfo fills the new
            // list, not the one the sheets were built from.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.QyKjzd_bxClass;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> innLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < innLst.Count; i++)
                {
                    if (!innLst[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == innLst[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            pubXMLFileLstOld.Add(innLst[i]);
                            break;
                        }
                    }
                }

                // On OK the dialog's list replaces the form's list and the sheets are rebuilt from
                // it, with the flag false instead of the true used in Shown.
                this.pubXMLFileLst = innLst;
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
            else
            {
                // On Cancel the old list comes back, so pubXMLFileLst again matches the sheets on
                // screen.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Toggles formula checking by hand. Changing Checked raises CheckedChanged, which stores
        /// and applies the switch, and the EditChange call marks the sheet unsaved so the switch
        /// gets saved.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Writes the switch for the active sheet into pubXMLFileLst, then enables or disables its
        /// formulas. Red text means checking is on. The load and save paths read the stored switch
        /// back through FpSOperater.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst,
                this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// The button's checked state and the info panel's visibility move together.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Before exporting, it loads every sheet through the tab-click path so each sheet holds
        /// its stored data. A sheet that fails to load is logged and exported as it stands.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e) {
            frmProgress fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try {
                fPro.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++) {
                    fPro.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    fPro.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp) {
                        Log.Error(exp);
                    }
                }
                fPro.Close();
            }
            catch (Exception exp) {
                fPro.Close();
                Log.Error(exp);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            
            // The form's caption is passed to the export along with the spreadsheet.
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        /// <summary>
        /// Switches the form between full screen and normal, with the button passed along.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// Reapplies the declaration lock for the current period, choosing the period the same way
        /// as tsbDeclare_Click.
        /// </summary>
        public void UpdateSBState()
        {
            var CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;    //月季年报标志
            switch (CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.MonthString);
                    return;
                case 2:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.SeasonString);
                    return;
                case 3:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.YearString);
                    return;
            }
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.FinancialStatement).ToString(), TS_SB_Date.MonthString);
        }

        /// <summary>
        /// Defaults to Declare. It is read only in the Load handler, so it must be set before the
        /// form is shown to have any effect.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
    }
}
