/*
 * Drives a FarPoint spread form for four report codes, 9921 to 9924, each with its own loader,
 * balance check and saver. Shown builds the report list from the catalogue plus this taxpayer's
 * saved selections, creates the sheets, then loads a sheet's data only when it becomes active,
 * gated by the bIsClickSheet flag. Every query and save uses a period key chosen from
 * PublicInfo.Sys_Comp.CW_YJNBZ (1 month, 2 season, 3 year, anything else month). A save finds or
 * creates a header record for code and period, then passes every row value under its BXH to the
 * row store; per-report load, editing and formula state travel in pubXMLFileLst.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 财务报表农民专营合作社类
    /// </summary>
    public partial class frmTS_CW_KJZZ_SY : Form, IFormState, ITS_SB_DeclareState
    {
        #region 变量

        private decimal[] srzc;  //收入支出
        /// <summary>
        /// Period start and end strings, filled by init_var from the month, season or year
        /// boundaries that match CW_YJNBZ.
        /// </summary>
        private string sq_start = ""; //申请起
        private string sq_stop = "";  //申请止
        /// <summary>
        /// Defaults to TaxService; the Load handler hides the declare button only for FillReport,
        /// so a caller must set ModuleType before the form loads.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.TaxService;
        /// <summary>
        /// One entry per catalogue report in OrderNo order, carrying the report row, its file path
        /// and the IsMust, IsVisible, IsLoadXML and IsLoadData flags. It is also the list handed to
        /// the FpSOperater editing and formula helpers, and several loops assume entry i lines up
        /// with spread sheet i.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>(); //数据
        /// <summary>
        /// Sized to 150 by init_var, then replaced by the snapshot that
        /// frmTS_SB_Extract.init_str_model returns after the 9921 sheet has been filled.
        /// </summary>
        private string[] zcfzb;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_CW_KJZZ_SY()
        {
            // Controls must exist before init_var and the handlers touch them; init_var reads
            // PublicInfo.Sys_Comp, so the company settings must be in place before this form is
            // constructed.
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        #region 属性

        /// <summary>
        /// 所属模块属性
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { this.pubModuleType = value; }
        }

        #endregion

        #region 系统事件处理
        /// <summary>
        /// 变量初始化
        /// </summary>
        public void init_var()
        {
            // Maps CW_YJNBZ to a reporting cycle: 1 month, 2 season, 3 year, and any other value,
            // including 0, falls back to month. The same mapping is repeated in every method that
            // needs a period, so a new cycle value has to be added to each switch.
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
            // Resets the snapshot buffer; the 9921 loader overwrites this field once its sheet
            // holds stored values.
            zcfzb = new string[150];
        }
        /// <summary>
        /// 加载报表XML文件信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list object in place, so any other holder of the same object sees it
            // empty; this is why tsbSelect_Click assigns a new list before calling here.
            pubXMLFileLst.Clear();

            //取得表比对XML文件
            List<TS_BB_BXX> listBXX = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.农民专业合作社类);
            // Orders catalogue entries by OrderNo, which fixes the order of pubXMLFileLst and so
            // the order of the sheets built from it.
            listBXX = listBXX.OrderBy((TS_BB_BXX r) => r.OrderNo).ToList();

            for (int i = 0; i < listBXX.Count; i++)
            {
                // Paths resolve under the BBBY folder beside the executable. Required reports
                // start visible and optional ones hidden until a saved selection turns them on.
                // IsLoadXML must later be set true by the sheet-building step, or Load_SB_Data
                // throws for this report; IsLoadData false makes the first activation read the
                // database.
                TS_XMLFileInfoEx TXFI = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = listBXX[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", listBXX[i].XmlPath),
                    IsMust = listBXX[i].IsMust == 1,
                    IsVisible = listBXX[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(TXFI);
            }

            //根据已选报表修改Visible值
            string strSSSQ = string.Empty;
            // The selection lookup uses the same period key as loads and saves, so selections
            // stored under another CW_YJNBZ setting do not apply.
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

            // Selections are looked up per taxpayer number (NSRSBH), UI code and period.
            List<TS_BB_BXXSel> listSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.农民专业合作社类, strSSSQ);
            // For each selection, the inner scan marks the first entry with the same BDH visible
            // and stops; a selection with no catalogue entry is ignored, and selecting a required
            // report changes nothing because it is already visible.
            for (int i = 0; i < listSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (listSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 窗体显示时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_KJZZ_SY_Load(object sender, EventArgs e)
        {
            // In the FillReport module the declare and feedback buttons are hidden; TaxService
            // keeps the designer settings.
            switch (ModuleType)
            {
                case EnumModuleType.TaxService:
                    break;
                case EnumModuleType.FillReport:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            // Lets the form process its queued window messages before the layout work below.
            Application.DoEvents();

            // The info panel starts collapsed; the splitter is preset so that expanding it later
            // gives the spread about two thirds of the height.
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiply: a height of 509 gives 509 / 3 = 169, then
            // 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Only the designer-defined columns appear; bound columns pick their values through
            // DataPropertyName such as OrderNo, BSM, LC and GZMS, so other properties of the bound
            // rows are not shown.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Runs after the switch above for every module, so after Load the feedback button is
            // hidden whatever ModuleType is.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// 窗体显示完成的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_KJZZ_SY_Shown(object sender, EventArgs e)
        {
            // Order matters here: the report list must exist before LoadSpreadSheetEx builds
            // sheets from it.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is raised just before the direct call so the gate in
            // fpSpread1_ActiveSheetChanged lets the first active sheet load its data and help
            // text.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Runs after the first sheet has loaded, and only when the company's QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
        /// <summary>
        /// 从数据库读取该界面需要显示的数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Falls back to a detached empty sheet; if no spread sheet's Tag equals inBDH, sv
            // stays this sheet. Every Tag must be a boxed int, or the cast throws. If several
            // sheets share a tag, the last one wins.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Guard: values are placed by fixed cell positions, so the report's XML layout must
            // already be applied. The exception reaches the caller; Save_SB_All and
            // tsbExport_Click catch and log it per sheet, while the first load from Shown does
            // not.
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
                    // Formula settings are reapplied on every activation, even when the data was
                    // read earlier and the method returns next.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData makes the database read happen once per report per list. It is
                    // set before the loader runs, so a later activation does not read again even
                    // if the loader throws; a list rebuilt by LoadTS_XMLFileInfo starts with the
                    // flag false again.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        //已经加载数据
                        return;
                    }

                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            #region 农专社资产负债表 + 利润表 + 现金流量表 +所有者权益表
            // Each report code has its own loader; a code outside 9921 to 9924 loads nothing,
            // though it has already been marked as loaded above.
            if (inBDH == 9921)
            {
                LoadCW_KJZZ_SY_ZCFZ(sv);
            }
            if (inBDH == 9922)
            {
                LoadCW_KJZZ_SY_Lrb(sv);
            }
            if (inBDH == 9923)
            {
                LoadCW_KJZZ_SY_Xjllb(sv);
            }
            if (inBDH == 9924)
            {
                LoadCW_KJZZ_SY_Syzqy(sv);
            }
            #endregion
        }
        #region 加载报表数据

        /// <summary>
        /// 农专社资产负债表-加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_SY_ZCFZ(SheetView sv)
        {
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            string sqz = string.Empty;
            #region 所属日期
            // strSSSQ is the period key for the database lookup; sqz is a span string shown on the
            // sheet after its first seven characters are dropped.
            switch (iyjnbz)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    sqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    sqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion

            // Header cells are written to the active sheet while values go to sv; callers reach
            // here through the active sheet's tag, so both are the same sheet.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) needs a span string of at least seven characters, otherwise it throws
            // ArgumentOutOfRangeException and this sheet's load stops.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // One header record per registration (G3_djxh), report code and period; its BXH keys
            // the stored rows and its SFGSJY holds the formula-check setting.
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9921, strSSSQ);
            if (bbby != null)
            {
                //勾选取数
                if (bbby.SFGSJY == 1)
                {
                    // Checked is set and the handler is then called directly, because assigning an
                    // unchanged Checked raises no CheckedChanged, yet the setting still has to be
                    // written for the report that just became active. When the value does change,
                    // the handler runs twice.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter string built from BXH returns the stored rows of this header, which
                // are then matched to cells by their LC value.
                IList<TS_CW_KJZZ_SY_Zcfzb> SbList = BLLInstance.CreateTS_CW_KJZZ_SY_Zcfzb().GetModelList("BXH=" + bbby.BXH);
                // Rows 5 to 28 hold two halves side by side: column 1 holds a line number with NCS
                // and NMS in columns 2 and 3, and column 5 holds another with its values in
                // columns 6 and 7. Example: if [5,1] reads 1 and [5,5] reads 30, stored LC 1 fills
                // [5,2] and [5,3], and stored LC 30 fills [5,6] and [5,7].
                for (int i = 5; i <= 28; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // A cell whose LC converts to 0 receives nothing, because SaveSheet1 never
                    // writes an LC 0 row.
                    int liucc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    // No break after a match, so if the store holds the same LC twice, the last
                    // one wins.
                    for (int j = 0; j < SbList.Count; j++)
                    {
                        if (SbList[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = SbList[j].NCS.ToString();
                            sv.Cells[i, 3].Text = SbList[j].NMS.ToString();
                        }
                        if (SbList[j].LC == liucc)
                        {
                            sv.Cells[i, 6].Text = SbList[j].NCS.ToString();
                            sv.Cells[i, 7].Text = SbList[j].NMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no header for this period yet, formula checking defaults to on and the
                // sheet keeps its current contents.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Taken after the stored values are in place, so the snapshot reflects them.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        /// <summary>
        /// 农专社利润表-加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_SY_Lrb(SheetView sv)
        {
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            string sqz = string.Empty;
            #region 所属日期
            switch (iyjnbz)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    sqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    sqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            // This layout puts the period span in row 3, column 2, unlike the balance sheet's row
            // 2, column 6; a changed sheet layout means changing these indices.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9922, strSSSQ);
            if (bbby != null)
            {
                //勾选取数
                if (bbby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_KJZZ_SY_Lrb> SbList = BLLInstance.CreateTS_CW_KJZZ_SY_Lrb().GetModelList("BXH=" + bbby.BXH);
                // An empty list only skips the loop and leaves the sheet as it is.
                if (SbList.Count > 0)
                {
                    // Single-block layout: rows 5 to 30, LC in column 1, BQJE in column 2 and SQJE
                    // in column 3; SaveSheet2 reads the same range, so both must change together.
                    for (int i = 5; i <= 30; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < SbList.Count; j++)
                        {
                            if (SbList[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = SbList[j].BQJE.ToString();
                                sv.Cells[i, 3].Text = SbList[j].SQJE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        /// <summary>
        /// 农专社现金流量表-加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_SY_Xjllb(SheetView sv)
        {
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            string sqz = string.Empty;
            #region 所属日期
            switch (iyjnbz)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    sqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    sqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9923, strSSSQ);
            if (bbby != null)
            {
                //勾选取数
                if (bbby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_KJZZ_SY_Xjllb> SbList = BLLInstance.CreateTS_CW_KJZZ_SY_Xjllb().GetModelList("BXH=" + bbby.BXH);
                if (SbList.Count > 0)
                {
                    // Rows start at 6 here and run to 43, and SaveSheet3 reads the same range, so
                    // the two have to change together.
                    for (int i = 6; i <= 43; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < SbList.Count; j++)
                        {
                            if (SbList[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = SbList[j].BQJE.ToString();
                                sv.Cells[i, 3].Text = SbList[j].SQJE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        /// <summary>
        /// 农专社现金所有者权益表-加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_KJZZ_SY_Syzqy(SheetView sv)
        {
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            string sqz = string.Empty;
            #region 所属日期
            switch (iyjnbz)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    sqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    sqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    sqz = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            // This layout puts the identifiers in column 1 and the span in row 2, column 7, unlike
            // the other three loaders.
            fpSpread1.ActiveSheet.Cells[2, 7].Text = sqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9924, strSSSQ);
            if (bbby != null)
            {
                //勾选取数
                if (bbby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_KJZZ_SY_Syzqy> SbList = BLLInstance.CreateTS_CW_KJZZ_SY_Syzqy().GetModelList("BXH=" + bbby.BXH);

                // Stored rows are matched by position, not by LC. SbList[0] goes to row 5, and the
                // stored list must be ordered by row for values to land correctly.
                for (int i = 0; i < SbList.Count; i++)
                {
                    // A cell whose text contains -- is left as it is; all other cells in the row
                    // take the stored value. Rows past the stored count keep their current text.
                    if (!sv.Cells[i + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 1].Text = SbList[i].BN1.ToString();
                    }
                    if (!sv.Cells[i + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 2].Text = SbList[i].BN2.ToString();
                    }
                    if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 3].Text = SbList[i].BN3.ToString();
                    }
                    if (!sv.Cells[i + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 4].Text = SbList[i].BN4.ToString();
                    }
                    if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 5].Text = SbList[i].BN5.ToString();
                    }
                    if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 6].Text = SbList[i].BN6.ToString();
                    }
                    if (!sv.Cells[i + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 7].Text = SbList[i].BN7.ToString();
                    }

                    // Columns 8 to 14 take SN1 to SN7, mirroring BN1 to BN7 in columns 1 to 7.
                    if (!sv.Cells[i + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 8].Text = SbList[i].SN1.ToString();
                    }
                    if (!sv.Cells[i + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 9].Text = SbList[i].SN2.ToString();
                    }
                    if (!sv.Cells[i + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 10].Text = SbList[i].SN3.ToString();
                    }
                    if (!sv.Cells[i + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 11].Text = SbList[i].SN4.ToString();
                    }
                    if (!sv.Cells[i + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 12].Text = SbList[i].SN5.ToString();
                    }
                    if (!sv.Cells[i + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 13].Text = SbList[i].SN6.ToString();
                    }
                    if (!sv.Cells[i + 5, 14].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 14].Text = SbList[i].SN7.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        #endregion
        /// <summary>
        /// 检查界面上的数据(只有在判断公式为真时才判断数据,并不是所有界面都有)
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // The balance check runs only while formula checking is on; with it off, every sheet
            // passes.
            if (tsbFormula.Checked)
            {
                //资产负债
                if ((int)sv.Tag == 9921)
                {
                    // Row 28 totals must match across the two halves, column 2 against 6 and
                    // column 3 against 7. Example: 1000 in [28,2] and 999 in [28,6] fails and
                    // shows the warning; the message uses the form's own line labels 18 and 41
                    // rather than spread rows.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n18行数据不等于41行数据");
                        return false;
                    }
                }
            }
            // Sheets with other tags have no extra check.
            return true;
        }
        #region 保存

        /// <summary>
        /// 保存输入的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its text is part of the check and the save.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns before the operation log below is written.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #region 农专社
                // Dispatch by the active sheet's tag; a Tag that is not a boxed int throws inside
                // the try and is reported as a save error.
                if ((int)fpSpread1.ActiveSheet.Tag == 9921)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9922)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9923)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9924)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                #endregion
                MessageEx.ShowOkMsg("保存成功！");
                // The editing mark is cleared only after a save that did not throw, so IsEditing
                // and tsbDeclare_Click still see unsaved data after a failure.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Runs after both success and a caught error; each SaveSheet method also writes its
            // own log line, so one save adds two entries.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-商业银行-保存数据");
        }

        #region 保存sheetView数据
        /// <summary>
        /// 保存资产负债表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {

            // The sheet tag doubles as the report code used to read the formula setting from
            // pubXMLFileLst.
            int liucc = (int)sheet.Tag;//'表标识
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;//'所属期
            switch (iyjnbz)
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
            // Find-or-create: if no header exists for this registration, code and period, one is
            // added and then read back, so bbby carries the stored record's BXH for the rows
            // below.
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9921, strSSSQ);
            if (bbby == null)
            {
                // QSSJ and JZSJ start empty; SFGSJY takes the formula setting currently recorded
                // for this report.
                TS_BB_BSY newbby = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9921,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newbby);
                bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9921, strSSSQ);
            }

            // If the read-back still finds nothing, no rows are saved, but the log line and status
            // refresh below still run.
            if (bbby != null)
            {
                // The formula setting is rewritten on every save, so a toggle reaches the header
                // even when an existing record is reused.
                bbby.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc);
                BLLInstance.CreateTS_BB_BSY().Update(bbby);
                List<TS_CW_KJZZ_SY_Zcfzb> listCW = new List<TS_CW_KJZZ_SY_Zcfzb>();
                // Left half first, then right half, into one list; rows whose LC converts to 0 are
                // dropped. Example: 20 numbered lines on the left and 18 on the right give 38
                // models.
                for (int i = 5; i <= 28; i++)
                {
                    TS_CW_KJZZ_SY_Zcfzb model = new TS_CW_KJZZ_SY_Zcfzb();
                    model = new TS_CW_KJZZ_SY_Zcfzb
                    {
                        BXH = bbby.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    // Ends any cell editor still open before the row is added.
                    fpSpread1.StopCellEditing();
                    listCW.Add(model);
                }
                for (int i = 5; i <= 28; i++)
                {
                    TS_CW_KJZZ_SY_Zcfzb model = new TS_CW_KJZZ_SY_Zcfzb();
                    model = new TS_CW_KJZZ_SY_Zcfzb
                    {
                        BXH = bbby.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    listCW.Add(model);
                }

                // The whole sheet goes to DeleteAddTran in one call together with the header's
                // BXH.
                BLLInstance.CreateTS_CW_KJZZ_SY_Zcfzb().DeleteAddTran(bbby.BXH, listCW);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-商业银行-保存数据");
            // Refreshes the status display for the same period key the save used.
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        /// <summary>
        /// 保存利润表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            int liucc = (int)sheet.Tag;//'表标识
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;//'所属期
            #region 所属期
            switch (iyjnbz)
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
            #endregion
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9922, strSSSQ);
            if (bbby == null)
            {
                TS_BB_BSY newbby = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9922,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newbby);
                bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9922, strSSSQ);
            }

            if (bbby != null)
            {
                bbby.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc);
                BLLInstance.CreateTS_BB_BSY().Update(bbby);
                List<TS_CW_KJZZ_SY_Lrb> listCW = new List<TS_CW_KJZZ_SY_Lrb>();
                // Mirrors LoadCW_KJZZ_SY_Lrb: rows 5 to 30, LC from column 1, BQJE and SQJE from
                // columns 2 and 3.
                for (int i = 5; i <= 30; i++)
                {
                    TS_CW_KJZZ_SY_Lrb model = new TS_CW_KJZZ_SY_Lrb();
                    model = new TS_CW_KJZZ_SY_Lrb
                    {
                        BXH = bbby.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    listCW.Add(model);
                }

                BLLInstance.CreateTS_CW_KJZZ_SY_Lrb().DeleteAddTran(bbby.BXH, listCW);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        /// <summary>
        /// 保存现金流量表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            int liucc = (int)sheet.Tag;//'表标识
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;//'所属期
            #region 所属期
            switch (iyjnbz)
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
            #endregion
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9923, strSSSQ);
            if (bbby == null)
            {
                TS_BB_BSY newbby = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9923,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newbby);
                bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9923, strSSSQ);
            }

            if (bbby != null)
            {
                bbby.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc);
                BLLInstance.CreateTS_BB_BSY().Update(bbby);
                List<TS_CW_KJZZ_SY_Xjllb> listCW = new List<TS_CW_KJZZ_SY_Xjllb>();
                // Mirrors LoadCW_KJZZ_SY_Xjllb, starting at row 6 and ending at row 43.
                for (int i = 6; i <= 43; i++)
                {
                    TS_CW_KJZZ_SY_Xjllb model = new TS_CW_KJZZ_SY_Xjllb();
                    model = new TS_CW_KJZZ_SY_Xjllb
                    {
                        BXH = bbby.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    listCW.Add(model);
                }

                BLLInstance.CreateTS_CW_KJZZ_SY_Xjllb().DeleteAddTran(bbby.BXH, listCW);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        /// <summary>
        /// 保存所有者权益表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            int liucc = (int)sheet.Tag;//'表标识
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;//'所属期
            #region 所属日期
            switch (iyjnbz)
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
            #endregion
            TS_BB_BSY bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9924, strSSSQ);
            if (bbby == null)
            {
                TS_BB_BSY newbby = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9924,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newbby);
                bbby = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9924, strSSSQ);
            }

            if (bbby != null)
            {
                bbby.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, liucc);
                BLLInstance.CreateTS_BB_BSY().Update(bbby);
                List<TS_CW_KJZZ_SY_Syzqy> listCW = new List<TS_CW_KJZZ_SY_Syzqy>();
                // Rows are stored by position: LC is the row index plus one, so row 5 is saved as
                // LC 6 and row 38 as LC 39. The loader ignores LC and places the first stored row
                // back on row 5, so stored rows have to come back in LC order.
                for (int i = 5; i <= 38; i++)
                {
                    TS_CW_KJZZ_SY_Syzqy model = new TS_CW_KJZZ_SY_Syzqy();
                    model = new TS_CW_KJZZ_SY_Syzqy
                    {
                        BXH = bbby.BXH,
                        LC = i + 1,
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)
                    };
                    // LC here is at least 6, so this check keeps every row and all 34 rows are
                    // sent.
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    listCW.Add(model);
                }

                BLLInstance.CreateTS_CW_KJZZ_SY_Syzqy().DeleteAddTran(bbby.BXH, listCW);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        #endregion
        #endregion
        /// <summary>
        /// FpSpread控件的Enter键效果为flase无效，现在处理为Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter becomes a Tab keystroke sent to the focused window, so Enter moves to the next
            // cell the way Tab does; SendWait blocks until the key has been processed.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// 选择表改变时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Loading happens only when bIsClickSheet is set, by a tab click or by a caller that
            // sets it before switching sheets; any other sheet change is ignored.
            if (fpSpread1.ActiveSheet == null
                || !bIsClickSheet)
            {
                return;
            }
            // Reset before the work, so a sheet change raised during loading is not handled until
            // the flag is raised again.
            bIsClickSheet = false;

            // Prepares the newly active sheet from pubXMLFileLst before its data is read.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // The Tag must be the report code; Load_SB_Data reads the database once per report and
            // list.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The help text in the info panel follows the active sheet.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssq = string.Empty;
            switch (iyjnbz)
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
            // Applies declaration locking for the period; the category code is the enum's hash
            // code, which for an int-based enum equals its numeric value.
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), sssq);
        }
        /// <summary>
        /// 控制表切换 true或false
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// 选择表之前的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only raises the flag; Save_SB_All and tsbExport_Click call this with nulls to raise
            // it before switching sheets themselves.
            bIsClickSheet = true;
        }
        /// <summary>
        /// 获取表是否已经修改的状态，提供给外部判断用
        /// </summary>
        /// <returns>是否正在编辑</returns>
        public bool IsEditing()
        {
            // Exposed through IFormState so the host can ask whether this form has unsaved edits,
            // as recorded in pubXMLFileLst.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }


        /// <summary>
        /// 查看界面的数据是否进行了编辑操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            //保存上个编辑的值
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }
        #endregion

        #region 控件事件处理

        #region 菜单事件处理
        /// <summary>
        /// 清空界面上的所有输入信息框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

            //检查是否可以编辑,
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sssq))
            {
                return;
            }
            // Nothing is cleared unless the user confirms, and only the active sheet is cleared.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }
        /// <summary>
        /// 重置申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int iyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;//'所属期
            switch (iyjnbz)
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
            // Looks up the declaration record for this registration, category code and period;
            // without one, a warning is shown and nothing changes.
            DeclarationInfo sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), strSSSQ);
            if (sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the record by its BXH through a directly created TS_SB_SBXX, then
                    // refreshes the status for the period.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
                    // Unlocks every cell of the active sheet only, making each one focusable again
                    // with black text; other sheets keep their current locking.
                    for (int Rowindex = 0; Rowindex < fpSpread1.ActiveSheet.RowCount; Rowindex++)
                    {
                        for (int colIndex = 0; colIndex < fpSpread1.ActiveSheet.ColumnCount; colIndex++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[Rowindex, colIndex].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[Rowindex, colIndex].ForeColor = System.Drawing.Color.Black;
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
        /// <summary>
        /// 保存全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before any sheet is checked or saved.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        private void Save_SB_All()
        {
            frmProgress fp = new frmProgress();
            try
            {
                fp = new frmProgress();
                fp.ProValue = 0;
                fp.Text = "正在保存报表...";

                // First pass activates each sheet in turn so its data is loaded; a failure on one
                // sheet is logged and the loop goes on. Progress example: with 4 sheets, i = 1
                // gives 1 * 100 / 4 = 25.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // The flag must be raised first, or the direct call to
                        // fpSpread1_ActiveSheetChanged would return without loading.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fp.Close();

                // Second pass checks only sheets whose data was loaded; a tag with no list entry
                // makes FirstOrDefault return null, and the outer catch reports an error.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx tempXMLFileInfo = pubXMLFileLst.FirstOrDefault((TS_XMLFileInfoEx temp) => temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);

                    if (!tempXMLFileInfo.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails is made active and the method returns before
                    // anything is saved and without writing the operation log.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }

                }

                fp = new frmProgress();
                fp.ProValue = 0;
                fp.Text = "正在保存报表...";
                fp.Show();
                // Third pass saves each sheet by tag; an unknown tag saves nothing but still has
                // its editing mark cleared.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    switch ((int)fpSpread1.Sheets[i].Tag)
                    {
                        #region 会计制度企业类
                        case 9921:
                            SaveSheet1(fpSpread1.Sheets[i]);
                            break;
                        case 9922:
                            SaveSheet2(fpSpread1.Sheets[i]);
                            break;
                        case 9923:
                            SaveSheet3(fpSpread1.Sheets[i]);
                            break;
                        case 9924:
                            SaveSheet4(fpSpread1.Sheets[i]);
                            break;
                        #endregion
                        default:
                            break;
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();
                // Brings this form back to the front once the progress window has closed.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-商业银行-全部保存数据");
        }
        /// <summary>
        /// 保存并生成上缴文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //是否保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Declaring is refused while Get_IsEditing reports unsaved edits.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            #region 申报
            // The declaration dialog is modal; its report list and check results are read after it
            // closes.
            frmTS_SB_Declare frmDeclare = new frmTS_SB_Declare();
            frmDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.会计制度企业类;
            frmDeclare.ShowDialog();

            // Keeps reports that are required but not saved; an empty result leaves the report
            // grid unchanged.
            List<TS_SB_SBReport> lstSBReport = frmDeclare.LstReport.Where((TS_SB_SBReport t) => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstSBReport.Count > 0)
            {
                dgvBXX.DataSource = lstSBReport;
                tcInfo.SelectedTab = tpBXX;
            }
            // If both lists have rows, the results tab is selected last and wins.
            if (frmDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Opens the info panel and syncs the toolbar toggle, so one click on tsbTBSM collapses
            // it again.
            if (lstSBReport.Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Relocks sheets for the period after declaring, with the same category code as
            // fpSpread1_ActiveSheetChanged.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.MonthString);
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 打印界面,添加打印界面按表的类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 选择表处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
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

            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSSSQ);

            //取得表比对XML文件
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // LoadTS_XMLFileInfo clears pubXMLFileLst in place, so a fresh list is assigned first
            // and the old object survives in oldPubFileLst for the cancel path.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.农民专业合作社类;
            // On OK, the dialog's list becomes the working list and the spread is rebuilt from it
            // with false as the last argument, where Shown passes true; on cancel the previous
            // list returns along with its load flags.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> pubXMLFileInfoLstTemp = frm.pubXMLFileInfoLst;
                pubXMLFileLst = pubXMLFileInfoLstTemp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the open edit before the setting changes.
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which writes the new setting;
            // fpSpread1_EditChange is then called to mark the sheet as edited, so the change has
            // to be saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// 写入公式,设置哪些列是可读写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Records the setting for the active report, then applies it to the spread; the red
            // caption shows that checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// 缩进填报说明区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked state and panel visibility move together: checked means the info panel is
            // shown.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fp = new frmProgress();
            fp.ProValue = 0;
            fp.Text = "正在保存报表...";

            try
            {
                fp.Show();
                // Each sheet is activated first so its data is loaded before the export, with the
                // same flag-then-activate steps as Save_SB_All.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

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
                fp.Close();
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // An error outside the per-sheet try ends the method without exporting.
                return;
            }

            // Exports the spread with the form caption as the name argument.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }
        /// <summary>
        /// 全屏显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// 模板下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// 模板下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            // The default bytes are this text encoded with the system default code page; only code
            // 9903 replaces them with an embedded resource.
            byte[] aa = System.Text.Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            #region 针对单张
            // Each listed code sets the dialog title and suggested file name; any other tag
            // throws, and tsbExcelDownload_Click shows that message as a warning.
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
                    aa = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            #endregion
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                System.IO.FileStream fs = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(aa, 0, aa.Length);
                fs.Close();
            }
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// 导入Excel
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Excel 文件(*.xls)|*.xls";
            // Cancelling the dialog does nothing.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only and parsed as an .xls (HSSF) workbook, and its
                // first sheet is fetched.
                System.IO.FileStream fs = new System.IO.FileStream(fd.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(0);
            }
        }
        /// <summary>
        /// 申报反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal dialog; its result is not read here.
            new frmTS_SB_Result().ShowDialog();
        }

        #region ITS_SB_DeclareState 成员
        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Called from outside through ITS_SB_DeclareState to reapply declaration locking for
            // the current period, with the same mapping as tsbDeclare_Click.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {

                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.会计制度企业类.GetHashCode().ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
