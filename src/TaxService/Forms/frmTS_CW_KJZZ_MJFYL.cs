/*
 * Hosts a tabbed FarPoint spread of financial report sheets for non-profit organisations. Each
 * sheet's stored values load the first time it becomes active, and each sheet is validated and
 * saved into its own report tables; the form also drives declaration, declaration reset and
 * locking. pubXMLFileLst is the shared state: one entry per report definition, with IsMust,
 * IsVisible, IsLoadXML and IsLoadData flags plus the edit and formula settings written through
 * FpSOperater. Control runs Shown → LoadTS_XMLFileInfo → LoadSpreadSheetEx →
 * fpSpread1_ActiveSheetChanged → Load_SB_Data → one LoadCWBBn per sheet Tag, and saving runs
 * Check_Data → SaveSheetN → Write_IsEditing(false). Most methods rebuild the period string from
 * CW_YJNBZ and fall back to month, while sheets 04 to 07 key their stored records by the current
 * calendar year.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 企业会计账制度-民间非盈利组织财务会计制度
    /// </summary>
    public partial class frmTS_CW_KJZZ_MJFYL : Form, IFormState, ITS_SB_DeclareState
    {
        #region 变量区
        /// <summary>
        /// Start of the reporting period, picked by init_var from CW_YJNBZ; sq_stop below holds the
        /// matching end. Both start empty and are filled once per form instance, so a later change
        /// of CW_YJNBZ is not reflected here.
        /// </summary>
        string sq_start = "";
        string sq_stop = "";
        /// <summary>
        /// Defaults to TaxDeclare. The Load handler hides the declare and feedback buttons only
        /// when this is TaxService, so every other value keeps the declare button visible.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.TaxDeclare;
        #endregion

        #region 属性区
        /// <summary>
        /// Only frmTS_CW_KJZZ_MJFYL_Load reads this value, so it has to be assigned before the form
        /// loads to change which toolbar buttons show.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion

        #region 变量

        /// <summary>
        /// Holds one TS_XMLFileInfoEx per report definition, in OrderNo order. Sheets are matched
        /// to entries by comparing BDH with the sheet Tag, while the progress captions in
        /// Save_SB_All and tsbExport_Click index the list by sheet position, which relies on both
        /// sequences lining up. tsbSelect_Click replaces the whole list rather than editing it.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        #endregion

        #region 自定义函数区
        /// <summary>
        /// InitializeComponent must run first so every control used later exists. srzc then gets
        /// 100 zeroed slots, and init_var fixes the period bounds and allocates the zcfzb buffer.
        /// </summary>
        public frmTS_CW_KJZZ_MJFYL()
        {
            InitializeComponent();

            srzc = new decimal[100];
            init_var();
        }
        /// <summary>
        /// Fills sq_start and sq_stop from the period type. 月报 takes the month bounds, 季报 the
        /// season bounds and 年报 the year bounds; any other CW_YJNBZ value falls back to the month
        /// pair. It also allocates zcfzb with 150 null slots, which LoadCWBB1 later replaces with
        /// the array built from the balance sheet. Because the method is public, calling it again
        /// recomputes the bounds from whatever TS_SB_Date returns at that moment.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            zcfzb = new String[150];
        }
        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the report definitions of the 财务报表民间非盈利组织 category,
        /// then marks as visible the reports the taxpayer selected for the current period. An entry
        /// ends up visible when its stored IsMust is 1 or when a selection row with the same BDH
        /// exists; every other entry stays hidden. All entries start with IsLoadXML and IsLoadData
        /// false, so Load_SB_Data treats every sheet as not yet read from storage.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list object the field currently refers to. tsbSelect_Click assigns a
            // fresh list before calling this method, so the previous entries survive for a
            // cancelled dialog.
            pubXMLFileLst.Clear();
            //加载所有新企业会计准则的报表
            List<TS_BB_BXX> lst = BLLInstance.CreateTS_BB_BXX().GetModelList((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织);
            // Sorting by OrderNo fixes the order of the sheets shown to the user. LINQ OrderBy is
            // stable, so definitions that share an OrderNo keep the order the query returned.
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                // IsMust and IsVisible are true only when the stored IsMust equals 1; any other
                // number, such as 0 or 2, makes both false. PathAbsolute joins the definition's
                // XmlPath to a folder under the application start-up path.
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lst[i].XmlPath),
                    IsMust = lst[i].IsMust == 1 ? true : false,
                    IsVisible = lst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(temp);
            }
            //取用户勾选的报表
            String sSSSQ = string.Empty;
            // Selections are stored per period, so this key follows the same CW_YJNBZ mapping as
            // the loaders and savers: the month, season or year string, with month as the default.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Fetches the selection rows by taxpayer number, category and period key. Only their
            // BDH is used below.
            List<TS_BB_BXXSel> lstTemp = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH,
                (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织, sSSSQ);
            // For each selection, the inner loop stops at the first entry with the same BDH, so if
            // two definitions shared a BDH only the first would become visible. A selection whose
            // BDH matches no definition changes nothing. Selections can only add visibility and
            // never hide a mandatory entry.
            for (int i = 0; i < lstTemp.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstTemp[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;

                        break;
                    }
                }
            }
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// Adjusts the toolbar and the layout before the form is first shown. Loading report data
        /// waits for the Shown handler.
        /// </summary>
        private void frmTS_CW_KJZZ_MJFYL_Load(object sender, EventArgs e)
        {
            // Only EnumModuleType.TaxService changes anything here, hiding declare and feedback.
            // Every other module type keeps the designer visibility.
            switch (ModuleType)
            {
                case EnumModuleType.TaxService:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;

                    break;
            }

            // Lets pending window messages be processed before the splitter is collapsed and
            // resized.
            Application.DoEvents();
            //是否折叠填报说明
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic divides before it multiplies: with a height of 509, 509 / 3 gives
            // 169 and 169 * 2 gives 338, slightly under two thirds. The distance is set while
            // Panel2 is collapsed, so it is the split used once tsbTBSM_Click or tsbDeclare_Click
            // expands the panel.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With column generation off, binding lstReport or LstResult in tsbDeclare_Click fills
            // only the designer columns through their DataPropertyName, instead of adding one
            // column per property.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback stays hidden in every module type, because this runs after the switch.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// Builds the report list, creates the sheets, then forces the first data load.
        /// bIsClickSheet must be set before fpSpread1_ActiveSheetChanged is called directly,
        /// because that handler returns at once while the flag is false and no tab click has
        /// happened yet.
        /// </summary>
        private void frmTS_CW_KJZZ_MJFYL_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();

            // The last argument is true here and false in tsbSelect_Click, the only other place
            // the sheets are rebuilt.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The hint about switching the report category is shown only when QYDM equals 22; any
            // other value shows nothing.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n" +
                                     "如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Loads stored values into the sheet whose Tag equals inBDH, at most once per entry. It
        /// locates the sheet, throws if the matching entry's IsLoadXML is false, reapplies the
        /// formula setting, and returns early when IsLoadData is already true. Otherwise it sets
        /// IsLoadData before dispatching to LoadCWBB1 to LoadCWBB7, so a loader that throws still
        /// leaves the entry marked as loaded, and later activations skip it.
        /// </summary>
        private void Load_SB_Data(Int32 inBDH)
        {
            // When no sheet carries the Tag, the loaders receive this empty detached SheetView.
            // When several sheets carry it, the last one wins because the loop does not break.
            SheetView sv = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Unboxing Tag to Int32 requires every sheet Tag to be a boxed Int32. A null Tag
                // throws NullReferenceException, and any other type throws InvalidCastException.
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Data is loaded only into a sheet whose template has been read. An entry with
            // IsLoadXML false aborts the load with an exception that propagates to the caller.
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
                    // Runs on every activation, before the IsLoadData check, so tsbFormula is
                    // refreshed from the entry even for a sheet whose values are already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // Marking the entry before its loader runs means a later activation never
                    // reloads from storage, so it never overwrites edits the user has not yet
                    // saved.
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

            // Each report BDH has its own loader. The checks are independent ifs, and a BDH that
            // matches none of the seven still leaves IsLoadData set with nothing loaded.
            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02)
            {
                LoadCWBB2(sv);
            }
            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03)
            {
                LoadCWBB3(sv);
            }

            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04)
            {
                LoadCWBB4(sv);
            }

            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05)
            {
                LoadCWBB5(sv);
            }

            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06)
            {
                LoadCWBB6(sv);
            }

            if (inBDH == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
            {
                LoadCWBB7(sv);
            }
        }

        /// <summary>
        /// 加载民间非盈利组织-1.资产负债表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB1(SheetView sv)
        {
            // SSSQ is the period key used to look up the saved record, and SSSQ_ex is the span
            // text shown in the header. Both follow CW_YJNBZ, with the month pair as the fallback.
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Header cells are written on ActiveSheet rather than sv, so they land on the sheet
            // being activated. Cell (1,6) shows today's date as a four-digit year, two-digit month
            // and two-digit day in the yyyy年MM月dd日 pattern.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Takes the period-span text from character 7 on, so it needs at least seven
            // characters. The default branch uses the month span.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = SSSQ_ex.ToString().Substring(7);
            // Taxpayer number and name from the company profile fill cells (1,2) and (2,2). They
            // are rewritten on each first load and are not part of the saved rows.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01), SSSQ);

            // A stored record exists for this report and period, and its SFGSJY decides the
            // formula toggle. The handler is called explicitly because setting Checked to the
            // value it already has raises no CheckedChanged event. When the value does change, the
            // handler runs twice with the same state.
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Child rows are fetched with a filter string built from the record's BXH; for
                // example, a BXH of 17 gives "BXH=17".
                IList<TS_CW_MJFYL_Zcfzb> lstModel = BLLInstance.CreateTS_CW_MJFYL_Zcfzb().GetModelList("BXH=" + Model.BXH);

                // Rows 5 to 35 inclusive hold two side-by-side blocks. The left block keys on
                // column 1 and fills columns 2 and 3; the right block keys on column 5 and fills
                // columns 6 and 7. Every stored row is compared with both keys, so a stored row
                // whose LC equals the value in column 5 of sheet row 12 fills cells (12,6) and
                // (12,7), whichever block it was saved from.
                for (int r = 5; r <= 35; r++)
                {
                    int q1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                    int q2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 5].Text);
                    for (int iLstCount = 0; iLstCount < lstModel.Count; iLstCount++)
                    {
                        if (lstModel[iLstCount].LC == q1)
                        {
                            sv.Cells[r, 2].Text = lstModel[iLstCount].NCS.ToString();
                            sv.Cells[r, 3].Text = lstModel[iLstCount].QMS.ToString();
                        }
                        if (lstModel[iLstCount].LC == q2)
                        {
                            sv.Cells[r, 6].Text = lstModel[iLstCount].NCS.ToString();
                            sv.Cells[r, 7].Text = lstModel[iLstCount].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no stored record the sheet keeps its template values, and the formula check
                // is switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // zcfzb is replaced by the array that init_str_model builds from ActiveSheet with the
            // arguments 3, 7 and 34. This happens after the stored values are written, so when sv
            // is the active sheet the array reflects the loaded figures.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status display for the period, both when a record was found and
            // when it was not.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }
        /// <summary>
        /// 加载民间非盈利组织-2.现金流量表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB2(SheetView sv)
        {
            // Uses the same period mapping as LoadCWBB1: SSSQ for the record lookup and SSSQ_ex
            // for the header text.
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The cash-flow header shows the span text in cell (3,2), with the same
            // seven-character offset as the balance sheet header.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = SSSQ_ex.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02), SSSQ);

            // As in LoadCWBB1, the stored record's SFGSJY sets the formula toggle before the rows
            // are filled.
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MJFYL_Xjllb> lstModel = BLLInstance.CreateTS_CW_MJFYL_Xjllb().GetModelList("BXH=" + Model.BXH);
                // An empty child list leaves the template values untouched.
                if (lstModel.Count > 0)
                {
                    // Rows 6 to 40 form a single block: column 1 holds the key, and column 2
                    // receives JE from every stored row with that LC. A sheet row whose key has no
                    // stored match keeps its template text.
                    for (int r = 6; r <= 40; r++)
                    {
                        int q = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                        for (int iLstCount = 0; iLstCount < lstModel.Count; iLstCount++)
                        {
                            if (lstModel[iLstCount].LC == q)
                            {
                                sv.Cells[r, 2].Text = lstModel[iLstCount].JE.ToString();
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
        /// 加载民间非盈利组织-3.业务活动表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB3(SheetView sv)
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The activity statement puts the span text in cell (2,6) and the taxpayer data in
            // column 2.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = SSSQ_ex.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03), SSSQ);
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MJFYL_Ywhdb> lstModel = BLLInstance.CreateTS_CW_MJFYL_Ywhdb().GetModelList("BXH=" + Model.BXH);
                if (lstModel.Count > 0)
                {
                    // Rows 6 to 25 are matched on column 1. Unlike the other loaders, this one
                    // also overwrites column 0 with the stored XM. It then fills columns 2 to 7 in
                    // the order BY_FXDX, BY_XDX, BY_HJ, BN_FXDX, BN_XDX, BN_HJ, the order in which
                    // SaveSheet3 reads them back.
                    for (int r = 6; r <= 25; r++)
                    {
                        int q = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                        for (int iLstCount = 0; iLstCount < lstModel.Count; iLstCount++)
                        {
                            if (lstModel[iLstCount].LC == q)
                            {
                                sv.Cells[r, 0].Text = lstModel[iLstCount].XM.ToString();
                                sv.Cells[r, 2].Text = lstModel[iLstCount].BY_FXDX.ToString();
                                sv.Cells[r, 3].Text = lstModel[iLstCount].BY_XDX.ToString();
                                sv.Cells[r, 4].Text = lstModel[iLstCount].BY_HJ.ToString();
                                sv.Cells[r, 5].Text = lstModel[iLstCount].BN_FXDX.ToString();
                                sv.Cells[r, 6].Text = lstModel[iLstCount].BN_XDX.ToString();
                                sv.Cells[r, 7].Text = lstModel[iLstCount].BN_HJ.ToString();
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
        /// 加载民间非盈利组织-4.会计报表审计报告
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB4(SheetView sv)
        {
            // The default branch sets only SSSQ; this loader does not use SSSQ_ex.
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Cell (2,1) starts as the current calendar year and is overwritten by the stored BSND
            // when a record exists.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04), DateTime.Now.ToString("yyyy"));

            // The record lookup uses the current calendar year from the clock instead of SSSQ,
            // matching SaveSheet4. A monthly or quarterly period setting therefore does not change
            // which audit record is found; SSSQ only feeds DisplayBBZT.
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MFFYL_SJBG> lstModel = BLLInstance.CreateTS_CW_MFFYL_SJBG().GetModelList("BXH=" + Model.BXH);
                // Only the first stored row is read, matching SaveSheet4, which stores exactly one
                // row with LC 1. Its six text fields go back to the cells SaveSheet4 reads: (2,1),
                // (3,1), (3,3), (4,1), (4,3) and (5,0).
                if (lstModel.Count > 0)
                {
                    sv.Cells[2, 1].Text = lstModel[0].BSND.ToString();
                    sv.Cells[3, 1].Text = lstModel[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = lstModel[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = lstModel[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = lstModel[0].ZCKJSQZ.ToString();
                    sv.Cells[5, 0].Text = lstModel[0].BZ.ToString();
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
        /// 加载民间非盈利组织-5.会计报表附注
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB5(SheetView sv)
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Uses the same header layout as the audit report: year in (2,1), taxpayer number in
            // (1,1) and name in (1,3).
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05), DateTime.Now.ToString("yyyy"));

            // Keyed by the current calendar year like sheet 04, so the period setting does not
            // affect which record loads.
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MFFYL_KJFZ> lstModel = BLLInstance.CreateTS_CW_MFFYL_KJFZ().GetModelList("BXH=" + Model.BXH);
                // V1 to V11 go to column 0 of the odd rows 5, 7, ..., 25, the same eleven cells
                // that Check_Data requires and SaveSheet5 stores. V1 lands in row 5 and V11 in row
                // 25 (5 + 2 × 10).
                if (lstModel.Count > 0)
                {
                    sv.Cells[5, 0].Text = lstModel[0].V1;
                    sv.Cells[7, 0].Text = lstModel[0].V2;
                    sv.Cells[9, 0].Text = lstModel[0].V3;
                    sv.Cells[11, 0].Text = lstModel[0].V4;
                    sv.Cells[13, 0].Text = lstModel[0].V5;
                    sv.Cells[15, 0].Text = lstModel[0].V6;
                    sv.Cells[17, 0].Text = lstModel[0].V7;
                    sv.Cells[19, 0].Text = lstModel[0].V8;
                    sv.Cells[21, 0].Text = lstModel[0].V9;
                    sv.Cells[23, 0].Text = lstModel[0].V10;
                    sv.Cells[25, 0].Text = lstModel[0].V11;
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
        /// Loads the 06 sheet, a grid of numeric columns 10 to 56 starting at row 8, from the
        /// record found for the current calendar year. Each stored row i is written to sheet row i
        /// + 8 in list order, and no rows are added, so the first stored row fills row 8 and the
        /// sixth fills row 13. The 47 properties COL1_1 to COL9_1 map one-to-one onto columns 10 to
        /// 56, the same mapping SaveSheet6 reads back.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // This sheet keeps its header in column 7: year in row 3, taxpayer number in row 1 and
            // name in row 2. SaveSheet6 reads BSND back from cell (3,7).
            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06), DateTime.Now.ToString("yyyy"));
            // The record is keyed by the current calendar year, as for sheets 04 and 05.
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MFFYL_FZZHZB_ZB> lstModel = BLLInstance.CreateTS_CW_MFFYL_FZZHZB_ZB().GetModelList("BXH=" + Model.BXH);
                if (lstModel.Count > 0)
                {
                    for (int i = 0; i < lstModel.Count; i++)
                    {
                        sv.Cells[i + 8, 10].Text = lstModel[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = lstModel[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = lstModel[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = lstModel[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = lstModel[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = lstModel[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = lstModel[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = lstModel[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = lstModel[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = lstModel[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = lstModel[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = lstModel[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = lstModel[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = lstModel[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = lstModel[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = lstModel[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = lstModel[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = lstModel[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = lstModel[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = lstModel[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = lstModel[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = lstModel[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = lstModel[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = lstModel[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = lstModel[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = lstModel[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = lstModel[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = lstModel[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = lstModel[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = lstModel[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = lstModel[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = lstModel[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = lstModel[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = lstModel[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = lstModel[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = lstModel[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = lstModel[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = lstModel[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = lstModel[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = lstModel[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = lstModel[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = lstModel[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = lstModel[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = lstModel[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = lstModel[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = lstModel[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = lstModel[i].COL9_1.ToString();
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
        /// Loads the 07 sheet, a variable-length list of project rows that starts at row 8, with
        /// text in columns 1 to 9 and numbers in columns 10 to 56. Before writing stored row i for
        /// any i of 1 or more it calls Add_Line, so three stored rows grow the sheet by two rows
        /// when the template has one data row. Add_Line works on ActiveSheet, so this relies on sv
        /// being the active sheet. A second pass then sets column 8's lock and colour from each
        /// row's XMSSZT.
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            String SSSQ_ex = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    SSSQ_ex = TS_SB_Date.MonthSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    SSSQ_ex = TS_SB_Date.SeasonSpanString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    SSSQ_ex = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Header layout: the year in (3,2), which SaveSheet7 reads back as BSND, the taxpayer
            // number in (1,2) and the name in (2,2).
            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // 获取报表申报记录
            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07), DateTime.Now.ToString("yyyy"));
            if (Model != null)
            {
                if (Model.SFGSJY == (Int32)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_MFFYL_FZZHZB_FB> lstModel = BLLInstance.CreateTS_CW_MFFYL_FZZHZB_FB().GetModelList("BXH=" + Model.BXH);
                if (lstModel.Count > 0)
                {
                    for (int i = 0; i < lstModel.Count; i++)
                    {
                        // Row 8 already exists in the template, so extra rows are appended only
                        // from the second stored row on. Add_Line also renumbers column 0 from 1
                        // downward.
                        if (i >= 1)
                        {
                            //加1行
                            this.Add_Line();
                        }
                        // Columns 1 to 9 receive the text fields in the order SaveSheet7 reads
                        // them: XMMC, XMBH, YFXS, ZBHFYHZC, XMSSZT, WTYSTSFCZGL, SFWTJW, YFCG,
                        // YFCGZSH. Columns 10 to 56 take the 47 numeric properties.
                        sv.Cells[i + 8, 1].Text = lstModel[i].XMMC.ToString();
                        sv.Cells[i + 8, 2].Text = lstModel[i].XMBH.ToString();
                        sv.Cells[i + 8, 3].Text = lstModel[i].YFXS.ToString();
                        sv.Cells[i + 8, 4].Text = lstModel[i].ZBHFYHZC.ToString();
                        sv.Cells[i + 8, 5].Text = lstModel[i].XMSSZT.ToString();
                        sv.Cells[i + 8, 6].Text = lstModel[i].WTYSTSFCZGL.ToString();
                        sv.Cells[i + 8, 7].Text = lstModel[i].SFWTJW.ToString();
                        sv.Cells[i + 8, 8].Text = lstModel[i].YFCG.ToString();
                        sv.Cells[i + 8, 9].Text = lstModel[i].YFCGZSH.ToString();
                        sv.Cells[i + 8, 10].Text = lstModel[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = lstModel[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = lstModel[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = lstModel[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = lstModel[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = lstModel[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = lstModel[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = lstModel[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = lstModel[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = lstModel[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = lstModel[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = lstModel[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = lstModel[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = lstModel[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = lstModel[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = lstModel[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = lstModel[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = lstModel[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = lstModel[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = lstModel[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = lstModel[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = lstModel[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = lstModel[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = lstModel[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = lstModel[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = lstModel[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = lstModel[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = lstModel[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = lstModel[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = lstModel[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = lstModel[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = lstModel[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = lstModel[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = lstModel[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = lstModel[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = lstModel[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = lstModel[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = lstModel[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = lstModel[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = lstModel[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = lstModel[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = lstModel[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = lstModel[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = lstModel[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = lstModel[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = lstModel[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = lstModel[i].COL9_1.ToString();
                    }

                    // Runs after all rows exist, so the lock state follows each stored XMSSZT.
                    // "未完成" clears, locks and greys column 8; "已完成" unlocks it with a white
                    // background; any other value leaves the template state alone.
                    // fpSpread1_CellClick and tsbClear_Click apply a similar rule later.
                    for (int i = 0; i < lstModel.Count; i++)
                    {
                        if (lstModel[i].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[i + 8, 8].Text = "";
                            sv.Cells[i + 8, 8].Locked = true;
                            sv.Cells[i + 8, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lstModel[i].XMSSZT.ToString() == "已完成")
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

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// 程序检查保存
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private Boolean Check_Data(SheetView sv)
        {
            // Every rule below is skipped while tsbFormula is unchecked, so the method then
            // returns true for any sheet. A failing rule shows a warning that names the sheet,
            // usually moves the active cell to the offending field, and returns false at once.
            // Only one problem is reported per call.
            if (tsbFormula.Checked)
            {
                //民间非营利组织--01.资产负债表
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01)
                {
                    // Sheet 01 passes only when row 35 balances across the two blocks: after
                    // decimal conversion, column 2 must equal column 6 and column 3 must equal
                    // column 7. For example, 500 against 500 and 800 against 790 fails on the
                    // second pair. This rule sets no active cell.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text))
                    {                        
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n60行数据不等于120行数据");
                        return false;
                    }
                }
                //民间非营利组织--04.会计报表审计报告
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04)
                {
                    // Trim removes surrounding white space, so a cell holding only spaces counts
                    // as empty. The five required fields are checked in the order (3,1), (3,3),
                    // (4,1), (4,3), (5,0).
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
                //民间非营利组织--05.会计报表附注
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05)
                {
                    // All eleven note cells in column 0, rows 5 to 25 in steps of two, are
                    // required. The first empty one from the top is reported.
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(一)重要会计政策及其变更情况的说明不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(二)董事会(或者理事会或者类似权力机构)成员和员工的数量、变动情况以及获得的薪金等报酬情况的说明不允许为空！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(三)会计报表重要项目及其增减变动情况的说明不允许为空！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(四)资产提供者设置了时间或用途限制的相关资产情况的说明不允许为空！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(五)受托代理业务情况的说明，包括受托代理资产的构成、计价基础和依据、用途等不允许为空！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(六)重大资产减值情况的说明不允许为空！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(七)公允价值无法可靠取得的受赠资产和其他资产的名称、数量、来源和用途等情况的说明不允许为空！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(八)对外承诺和或有事项情况的说明不允许为空！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                    if (sv.Cells[21, 0].Text.Trim() == "" || sv.Cells[21, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(九)接受劳务捐赠情况的说明不允许为空！");
                        sv.SetActiveCell(21, 0);
                        return false;
                    }
                    if (sv.Cells[23, 0].Text.Trim() == "" || sv.Cells[23, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(十)资产负债表日后非调整事项的说明不允许为空！");
                        sv.SetActiveCell(23, 0);
                        return false;
                    }
                    if (sv.Cells[25, 0].Text.Trim() == "" || sv.Cells[25, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n(十一)有助于理解和分析会计报表需要说明的其他事项不允许为空！");
                        sv.SetActiveCell(25, 0);
                        return false;
                    }
                }
                //民间非营利组织--06.会计报表附注-负债和净资产变动情况表
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06)
                {
                    // Only rows 8 to 13 are checked, each from column 10 to the last column. The
                    // scan runs row by row, so an empty (8,40) is reported before an empty (9,10).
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
                //民间非营利组织--07.会计报表附注附表
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
                {
                    // The numeric area of sheet 07, every row from 8 to the end and every column
                    // from 10 on, is scanned completely before any text column. An empty (9,12) is
                    // therefore reported ahead of an empty project name in row 8.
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
                if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
                {
                    // In every row, columns 1 to 5 are required. Columns 6 and 7 are required only
                    // when column 3 reads "委托研发", column 8 only when column 5 reads "已完成", and
                    // column 9 always. The comparisons are exact after Trim, so any other spelling
                    // of those values does not trigger the conditional checks.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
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

                        if (sv.Cells[i, 3].Text.Trim() == "委托研发")
                        {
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

            // Reached when the formula check is off or every rule for the sheet's Tag passed. Tags
            // 02 and 03, and any Tag outside 01 to 07, have no rules.
            return true;
        }

        #endregion

        #region 菜单事件
        /// <summary>
        /// Saves only the active sheet: commits the open editor, validates, dispatches to the
        /// SaveSheet method for the sheet's Tag, then clears the sheet's editing flag. A validation
        /// failure returns before the operation log is written. A save exception is logged and
        /// reported, and the editing flag then stays set, so tsbDeclare_Click keeps refusing to
        /// declare.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ending cell editing first pushes the text still held in the editor into the cell, so
            // Check_Data and the SaveSheet methods read the edited value.
            fpSpread1.StopCellEditing();

            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // These are independent ifs on the Tag, and at most one can match. A Tag outside
                // 01 to 07 saves nothing but still shows the success message.
                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Logged after a success and after a caught failure alike.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-财务会计制度-民间非盈利组织-保存数据");
        }

        /// <summary>
        /// Writes the balance sheet for the current period. It fetches the record for this report
        /// and period, creates it with the literal BDH 99021 when it is missing, and fetches it
        /// again so the stored BXH is available. It then stores the current formula setting,
        /// collects one row per sheet line from both blocks, and passes them with BXH to
        /// DeleteAddTran.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            // Uses the same period mapping as the loaders. A record saved under one CW_YJNBZ
            // setting is not found after the setting changes, because the period string differs.
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01, SSSQ);

            if (Model == null)
            {
                // QSSJ and JZSJ are saved empty, and SFGSJY takes the formula flag stored for this
                // sheet's Tag.
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99021,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                // The object passed to Add is not reused. Re-reading returns the record as stored,
                // including the BXH that the child rows reference.
                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01, SSSQ);
            }

            // If even the re-read returns null, no rows are written, but the operation log and the
            // status refresh below still run.
            if (Model != null)
            {
                // Runs for new and existing records alike, so every save overwrites SFGSJY with
                // the current toggle.
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MJFYL_Zcfzb> lstModel = new List<TS_CW_MJFYL_Zcfzb>();
                // The left block comes first: column 0 text, the key from column 1 and values from
                // columns 2 and 3, for rows 5 to 35. The right block follows, so the list holds
                // every left-block row before any right-block row.
                for (int r = 5; r <= 35; r++)
                {
                    TS_CW_MJFYL_Zcfzb Child = new TS_CW_MJFYL_Zcfzb();

                    Child = new TS_CW_MJFYL_Zcfzb()
                    {
                        BXH = Model.BXH,                        
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                    };

                    // Lines whose key cell converts to 0 are left out. They are not stored, and
                    // LoadCWBB1 leaves those sheet rows as the template has them.
                    if (Child.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lstModel.Add(Child);
                }

                // The right block of the same rows: text from column 4, the key from column 5, and
                // values from columns 6 and 7.
                for (int r = 5; r <= 35; r++)
                {
                    TS_CW_MJFYL_Zcfzb Child = new TS_CW_MJFYL_Zcfzb();

                    Child = new TS_CW_MJFYL_Zcfzb()
                    {
                        BXH = Model.BXH,                        
                        XM = sheet.Cells[r, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text),
                    };

                    if (Child.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lstModel.Add(Child);
                }

                // Hands the whole list for this BXH to DeleteAddTran in a single call.
                BLLInstance.CreateTS_CW_MJFYL_Zcfzb().DeleteAddTran(Model.BXH, lstModel);
            }

            // Written whether or not a record was available.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-民间非盈利组织-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves the cash-flow sheet with the same fetch-or-create sequence as SaveSheet1, using
        /// the literal BDH 99022 for a new record.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02, SSSQ);
            
            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99022,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MJFYL_Xjllb> lstModel = new List<TS_CW_MJFYL_Xjllb>();
                // Covers rows 6 to 40, with the key from column 1 and JE from column 2. Rows whose
                // key converts to 0 are skipped, as in SaveSheet1.
                for (int r = 6; r <= 40; r++)
                {
                    TS_CW_MJFYL_Xjllb Child = new TS_CW_MJFYL_Xjllb();

                    Child = new TS_CW_MJFYL_Xjllb()
                    {
                        BXH = Model.BXH,
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                    };

                    if (Child.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lstModel.Add(Child);
                }

                BLLInstance.CreateTS_CW_MJFYL_Xjllb().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-现金流量表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves the activity statement with the same fetch-or-create sequence, using the literal
        /// BDH 99023 for a new record.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03, SSSQ);
            
            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99023,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MJFYL_Ywhdb> lstModel = new List<TS_CW_MJFYL_Ywhdb>();
                // Covers rows 6 to 25: XM from column 0, the key from column 1 and six decimals
                // from columns 2 to 7, the layout LoadCWBB3 writes back.
                for (int r = 6; r <= 25; r++)
                {
                    TS_CW_MJFYL_Ywhdb Child = new TS_CW_MJFYL_Ywhdb();

                    Child = new TS_CW_MJFYL_Ywhdb()
                    {
                        BXH = Model.BXH,
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        BY_FXDX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        BY_XDX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                        BY_HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 4].Text),
                        BN_FXDX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 5].Text),
                        BN_XDX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        BN_HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text),
                    };

                    if (Child.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lstModel.Add(Child);
                }

                BLLInstance.CreateTS_CW_MJFYL_Ywhdb().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-业务活动表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves the audit report as exactly one child row with LC 1, using the literal BDH 99024
        /// for a new record.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            // The period key is the current calendar year from the clock, independent of CW_YJNBZ,
            // and LoadCWBB4 looks the record up the same way. A save made after the year changes
            // therefore goes to a new record.
            String SSSQ = DateTime.Now.ToString("yyyy");

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04, SSSQ);
            
            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99024,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MFFYL_SJBG> lstModel = new List<TS_CW_MFFYL_SJBG>();
                TS_CW_MFFYL_SJBG Child = new TS_CW_MFFYL_SJBG();

                // Six trimmed text cells become the single child row. BSND comes from (2,1), which
                // LoadCWBB4 prefills with the current year.
                Child = new TS_CW_MFFYL_SJBG()
                {
                    BXH = Model.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };

                fpSpread1.StopCellEditing();
                lstModel.Add(Child);

                BLLInstance.CreateTS_CW_MFFYL_SJBG().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-会计报告审计报告-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves the notes as one row with LC 1 under the calendar-year key, using the literal BDH
        /// 99025 for a new record.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            String SSSQ = DateTime.Now.ToString("yyyy");

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05, SSSQ);

            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99025,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MFFYL_KJFZ> lstModel = new List<TS_CW_MFFYL_KJFZ>();
                TS_CW_MFFYL_KJFZ Child = new TS_CW_MFFYL_KJFZ();

                // BSND comes from (2,1), and V1 to V11 come from column 0 of rows 5, 7, ..., 25,
                // the cells Check_Data requires.
                Child = new TS_CW_MFFYL_KJFZ()
                {
                    BXH = Model.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                    V8 = sheet.Cells[19, 0].Text.Trim(),
                    V9 = sheet.Cells[21, 0].Text.Trim(),
                    V10 = sheet.Cells[23, 0].Text.Trim(),
                    V11 = sheet.Cells[25, 0].Text.Trim()
                };

                fpSpread1.StopCellEditing();
                lstModel.Add(Child);

                BLLInstance.CreateTS_CW_MFFYL_KJFZ().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-会计附注-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves every row of sheet 06 from row 8 to the last, keyed by the calendar year, using
        /// the literal BDH 99026 for a new record.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            String SSSQ = DateTime.Now.ToString("yyyy");

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06, SSSQ);

            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99026,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MFFYL_FZZHZB_ZB> lstModel = new List<TS_CW_MFFYL_FZZHZB_ZB>();
                // Unlike the fixed-block savers, this loop skips no row. LC and XH are the row's
                // 1-based position below row 7: row 8 gives LC 1 and XH "1", and row 13 gives LC
                // 6. BSND is taken from (3,7) for every row.
                for (int r = 8; r < sheet.RowCount; r++)
                {
                    TS_CW_MFFYL_FZZHZB_ZB Child = new TS_CW_MFFYL_FZZHZB_ZB();

                    Child = new TS_CW_MFFYL_FZZHZB_ZB()
                    {
                        BXH = Model.BXH,
                        LC = r - 7,
                        XH = (r - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[r, 1].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 56].Text),
                    };

                    fpSpread1.StopCellEditing();
                    lstModel.Add(Child);
                }

                BLLInstance.CreateTS_CW_MFFYL_FZZHZB_ZB().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-会计附注-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Saves every project row of sheet 07 under the calendar-year key, using the literal BDH
        /// 99027 for a new record.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            Int32 iTag = (Int32)sheet.Tag;
            String SSSQ = DateTime.Now.ToString("yyyy");

            TS_BB_BSY Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07, SSSQ);

            if (Model == null)
            {
                TS_BB_BSY mod = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99027,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };

                BLLInstance.CreateTS_BB_BSY().Add(mod);

                Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07, SSSQ);
            }

            if (Model != null)
            {
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLInstance.CreateTS_BB_BSY().Update(Model);

                List<TS_CW_MFFYL_FZZHZB_FB> lstModel = new List<TS_CW_MFFYL_FZZHZB_FB>();
                // Each row from 8 on becomes one child row with LC r - 7, so after Add_Line has
                // produced rows 8 to 10 they are stored as LC 1 to 3. BSND is read from (3,2) for
                // every row. Text columns 1 to 9 and numeric columns 10 to 56 use the same layout
                // as LoadCWBB7.
                for (int r = 8; r < sheet.RowCount; r++)
                {
                    TS_CW_MFFYL_FZZHZB_FB Child = new TS_CW_MFFYL_FZZHZB_FB();

                    Child = new TS_CW_MFFYL_FZZHZB_FB()
                    {
                        BXH = Model.BXH,
                        LC = r - 7,
                        XH = (r - 7).ToString(),
                        BSND = sheet.Cells[3, 2].Text.Trim(),
                        XMMC = sheet.Cells[r, 1].Text.Trim(),
                        XMBH = sheet.Cells[r, 2].Text.Trim(),
                        YFXS = sheet.Cells[r, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[r, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[r, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[r, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[r, 7].Text.Trim(),
                        YFCG = sheet.Cells[r, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[r, 9].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 56].Text),
                    };

                    fpSpread1.StopCellEditing();
                    lstModel.Add(Child);
                }

                BLLInstance.CreateTS_CW_MFFYL_FZZHZB_FB().DeleteAddTran(Model.BXH, lstModel);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-民间非营利组织财务会计制度-会计附注附表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Turns Enter into a Tab keystroke, so Enter moves to the next cell the way Tab does.
        /// SendWait blocks until the key has been processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Runs the per-sheet setup only when bIsClickSheet is set, either by a tab click or by
        /// callers that set it first. The flag is cleared before loading, so activations raised
        /// during the load are ignored. In Save_SB_All and tsbExport_Click, whichever of the raised
        /// event and the direct call runs first does the work, so each sheet loads once. The
        /// handler then loads the template, the stored data, the filling instructions and the
        /// declared-lock state.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (null == fpSpread1.ActiveSheet)
            { return; }

            if (!bIsClickSheet)
            {
                return;
            }

            // The add-row and delete-row buttons are shown only for sheet 07, the only sheet whose
            // rows they manage.
            if ((Int32)fpSpread1.ActiveSheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
            {
                add_lin.Visible = true;
                delete_lin.Visible = true;
            }
            else
            {
                add_lin.Visible = false;
                delete_lin.Visible = false;
            }

            bIsClickSheet = false;

            // Must run before Load_SB_Data, which throws when the entry's IsLoadXML is still
            // false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((Int32)fpSpread1.ActiveSheet.Tag);

            // Refreshes the instruction text box for the new sheet on every switch.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (Int32)fpSpread1.ActiveSheet.Tag);

            #region 加锁
            // The lock is checked against the declaration for the current period and the
            // 核算类企业所得税民间非盈利组织 category, whose number is passed as text.
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = String.Empty;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.核算类企业所得税民间非盈利组织).ToString(), SSSQ);
            #endregion
        }

        /// <summary>
        /// Set by fpSpread1_SheetTabClick and by code that wants the next activation to load;
        /// fpSpread1_ActiveSheetChanged consumes it and resets it.
        /// </summary>
        bool bIsClickSheet = false;
        /// <summary>
        /// Only raises the flag. The sender and event data are ignored, which is why callers can
        /// pass null.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any entry in pubXMLFileLst is marked as edited for the spread, as
        /// decided by FpSOperater.Get_IsEditing. tsbDeclare_Click makes the same call to block
        /// declaring.
        /// </summary>
        public Boolean IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any change in a cell editor marks the active sheet as edited. tsbSave_Click and
        /// Save_SB_All clear the mark after saving.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        #endregion

        #region 1-2
        /// <summary>
        /// Allocated with 100 zero entries in the constructor.
        /// </summary>
        decimal[] srzc = null;
        #endregion

        #region 3-4

        #endregion

        #region 5-6

        #endregion

        #region 7-8

        #endregion

        #region 9-10

        #endregion

        #region 11-12

        #endregion

        #region 13-14

        #endregion

        #region 15-16

        #endregion

        #region 21-23
        /// <summary>
        /// Holds the result of init_str_model taken when LoadCWBB1 runs; before that, init_var
        /// gives it 150 empty slots.
        /// </summary>
        String[] zcfzb = null;
        #endregion

        #region 24-27

        #endregion

        #region 28-30

        #endregion

        #region 31-34

        #endregion

        #region 35-38


        #endregion

        #region 工具菜单
        /// <summary>
        /// Resets the active sheet to its blank state after two gates: TS_SB_Declare.IfCanEditMsg
        /// must allow editing for the sheet and period, and the user must confirm. After
        /// FpSOperater.ClearData, each row of sheet 07 gets its column 8 lock and its column 6 and
        /// 7 drop-down lists rebuilt. On sheets 06 and 07, every numeric cell from column 10 onward
        /// is set to "0.00".
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            String sSSSQ = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            if (!TS_SB_Declare.IfCanEditMsg((Int32)fpSpread1.ActiveSheet.Tag, sSSSQ))
            { return; }

            // Only an OK answer proceeds; any other dialog result leaves the sheet unchanged.
            if (MessageEx.ShowAskMsg("确定要重填吗？") != DialogResult.OK)
            {
                return;
            }

            fpSpread1.StopCellEditing();

            FpSOperater.ClearData(fpSpread1.ActiveSheet);

            SheetView sv = fpSpread1.ActiveSheet;
            List<String> item_list = new List<String>();
            List<String> item_list1 = new List<String>();

            //民间非盈利组织--07.会计报表附注附表
            if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
            {
                for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    // Only "已完成" leaves column 8 unlocked. "未完成" and any other value, including an
                    // empty cell, clear, lock and grey it.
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
                    // Rows whose column 3 reads "委托研发" get drop-downs offering 存在 and 不存在 in
                    // column 6 and 委托境内 and 委托境外 in column 7. Every other row gets lists built
                    // from empty items.
                    if (sv.Cells[i, 3].Text == "委托研发")
                    {
                        item_list.Add("存在");
                        item_list.Add("不存在");
                        ComboBoxCellType ComboBoxType = new ComboBoxCellType();
                        ComboBoxType.Items = item_list.ToArray();
                        fpSpread1.ActiveSheet.Cells[i, 6].CellType = ComboBoxType;
                        item_list1.Add("委托境内");
                        item_list1.Add("委托境外");
                        ComboBoxCellType ComboBoxType1 = new ComboBoxCellType();
                        ComboBoxType1.Items = item_list1.ToArray();
                        fpSpread1.ActiveSheet.Cells[i, 7].CellType = ComboBoxType1;
                    }
                    else
                    {
                        item_list.Add("");
                        ComboBoxCellType ComboBoxType = new ComboBoxCellType();
                        ComboBoxType.Items = item_list.ToArray();
                        fpSpread1.ActiveSheet.Cells[i, 6].CellType = ComboBoxType;
                        item_list1.Add("");
                        ComboBoxCellType ComboBoxType1 = new ComboBoxCellType();
                        ComboBoxType1.Items = item_list1.ToArray();
                        fpSpread1.ActiveSheet.Cells[i, 7].CellType = ComboBoxType1;
                    }
                }
            }

            // Runs after the 07 handling, so sheet 07 rows get both their lock state and the
            // zeroed numbers. The fill covers rows 8 to RowCount - 1 and columns 10 to ColumnCount
            // - 1.
            if ((Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06 || (Int32)sv.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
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

        /// <summary>
        /// Deletes the stored declaration for the current period and the 核算类企业所得税民间非盈利组织 category,
        /// then unlocks the active sheet visually. Nothing changes unless a declaration exists and
        /// the user answers OK; without a declaration, a warning is shown.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Looks the declaration up by registration number, the category number as text, and
            // SSSQ.
            DeclarationInfo modSBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_SZLB.核算类企业所得税民间非盈利组织).ToString(), SSSQ);
            if (modSBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    BLL.TS_SB_SBXX bllTS_SB_SBXX = new BLL.TS_SB_SBXX();
                    // The declaration is deleted by its BXH, and DisplayBBZT then shows the new
                    // status for SSSQ.
                    bllTS_SB_SBXX.Delete(modSBXX.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, SSSQ);

                    // Resets every cell of the active sheet to focusable with black text. Other
                    // sheets are not touched here.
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

        /// <summary>
        /// Commits the open editor, then saves every sheet; Save_SB_All does the checking.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Saves all sheets in three passes. The first activates each sheet so its data is loaded,
        /// the second validates each loaded sheet and stops at the first failure, and the third
        /// saves each sheet by Tag with a progress window. Any exception, including one rethrown
        /// from the first pass, closes the progress window and shows an error message, and no
        /// further sheets are saved.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress sprogress = new frmProgress();
            try
            {
                sprogress = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The integer percentage of sheets done before this one: with 7 sheets, i = 3
                    // gives 300 / 7 = 42.
                    sprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption is read from pubXMLFileLst at the sheet's position.
                    sprogress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Raising the flag and then activating the sheet triggers the load in
                        // fpSpread1_ActiveSheetChanged. The direct call covers the case where
                        // assigning ActiveSheet raises no change event, for example when the sheet
                        // is already active.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception sex)
                    {
                        Log.Error(sex);
                        // Rethrows after logging, so a load failure on any sheet aborts the whole
                        // save through the outer catch.
                        throw;
                    }
                }
                sprogress.Close();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Finds the entry by comparing BDH with the sheet Tag. A sheet with no
                    // matching entry gives null, the next line throws, and the outer catch reports
                    // it.
                    TS_XMLFileInfoEx temp_FileInfo = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data never loaded are not validated, but the third pass still
                    // saves them.
                    if (!temp_FileInfo.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails Check_Data becomes active so its warning and
                    // active cell are visible. The method then returns without saving any sheet
                    // and without writing the operation log.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A fresh progress window is created and shown for the save pass.
                sprogress = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                sprogress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    sprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    sprogress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Uses the same Tag dispatch as tsbSave_Click, written as an else-if chain. A
                    // Tag outside 01 to 07 is skipped, but its editing flag is still cleared.
                    if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_01)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_02)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_03)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_04)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_05)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_06)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    else if ((Int32)fpSpread1.Sheets[i].Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.Sheets[i].Tag, false);
                }

                sprogress.Close();
                // Brings this form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                sprogress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }

        /// <summary>
        /// Opens the declaration dialog for the 核算类企业所得税民间非盈利组织 category, and refuses while any
        /// sheet has unsaved edits. After the modal dialog closes, unsaved mandatory reports go to
        /// dgvBXX and check results go to dgvSHJG. The info panel opens if either list is
        /// non-empty, and the spread is re-locked according to the declaration state for the
        /// current period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");

                return;
            }

            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.核算类企业所得税民间非盈利组织;
            frm.ShowDialog();
            
            // Keeps only reports with IsSaved false and IsMust true; optional reports and reports
            // already saved are not listed.
            List<TS_SB_SBReport> lstReport = frm.LstReport.Where(t => t.IsSaved == false
                                                                      && t.IsMust == true).ToList();
            if (lstReport.Count > 0)
            {
                dgvBXX.DataSource = lstReport;

                tcInfo.SelectedTab = tpBXX;
            }
            // Checked after the report list, so when both lists have entries the results tab is
            // the one left selected.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;

                tcInfo.SelectedTab = tpSHJG;
            }
            // Checking tsbTBSM together with expanding Panel2 keeps the button in step with the
            // panel, since tsbTBSM_Click toggles from Checked.
            if (lstReport.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //锁定
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            // Runs however the dialog ended, applying whatever declaration state now exists for
            // the period.
            FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.核算类企业所得税民间非盈利组织).ToString(), SSSQ);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user choose which reports appear. The current list is kept in oldPubFileLst,
        /// and a fresh list is built by LoadTS_XMLFileInfo and handed to frmTS_BB_SelEx. OK adopts
        /// the dialog's list and rebuilds the sheets; any other result restores the old list
        /// untouched.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstVisiable = new List<TS_XMLFileInfoEx>();
            String sSSSQ = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            frmTS_BB_SelEx Child = new frmTS_BB_SelEx(sSSSQ);

            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is needed because LoadTS_XMLFileInfo clears the list in place,
            // which would otherwise empty oldPubFileLst as well.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            Child.pubXMLFileInfoLst = pubXMLFileLst;
            Child.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表民间非盈利组织;
            
            if (Child.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lst = Child.pubXMLFileInfoLst;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!lst[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lst[i].TS_BB_BXX.BJC &&
                            !pubXMLFileLst[i].IsVisible)
                        {
                            lstVisiable.Add(lst[i]);
                            break;
                        }
                    }
                }

                // The adopted entries come from LoadTS_XMLFileInfo with IsLoadXML and IsLoadData
                // false unless the dialog changed them, so each sheet loads its stored values
                // again on its next activation.
                pubXMLFileLst = lst;

                // Rebuilds the sheets with false as the last argument, where Shown passes true.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // Cancelling restores the previous entries, together with their load and edit
                // flags.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Commits the open editor, then flips the toggle, which raises CheckedChanged and stores
        /// the new setting. It also marks the sheet as edited, so the changed SFGSJY has to be
        /// saved before declaring.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            tsbFormula.Checked = !tsbFormula.Checked;

            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores tsbFormula.Checked as the formula setting for the active sheet's Tag, then lets
        /// FpSOperater enable or disable that sheet's formulas from the stored setting. Red text
        /// marks the check as on. The loaders call this handler directly with null arguments, so it
        /// must not depend on sender; Check_Data reads tsbFormula.Checked itself.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);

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
        /// Toggles the button and shows the lower panel exactly when the button is checked.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Activates every sheet so each one has its stored data loaded, then exports the spread
        /// with the form caption as its title. Unlike Save_SB_All, a load error on one sheet is
        /// only logged and the loop continues. An exception outside that inner block closes the
        /// progress window and skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress sprogress = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                sprogress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    sprogress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption is taken from pubXMLFileLst at the same position as the sheet.
                    sprogress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception sex)
                    {
                        Log.Error(sex);
                    }
                }

                sprogress.Close();
            }
            catch (Exception ex)
            {
                sprogress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches this form in or out of full-screen mode through FullScreenForm, passing the
            // button along.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Any exception from ExcelDownload is shown with its message instead of escaping the click
        /// handler.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception exc)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + exc.Message);
            }
        }

        private void ExcelDownload()
        {

        }

        /// <summary>
        /// Any exception from ExcelImport, such as an unreadable file, is shown with its message
        /// instead of escaping the click handler.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception exc)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + exc.Message);
            }
        }

        /// <summary>
        /// Lets the user pick an .xls file and opens its first sheet with NPOI's HSSF classes,
        /// which read the older binary Excel format; the dialog filter lists only .xls files.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(file);
                var sheet = workbook.GetSheetAt(0) as HSSFSheet;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Shows the result form modally; the Load handler keeps this button hidden.
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Public entry point that re-applies DeclareLocked for the current period and category,
        /// the same call made after switching sheets and after declaring.
        /// </summary>
        public void UpdateSBState()
        {
            Int32 CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            String SSSQ = null;
            switch (CW_YJNBZ)
            {
                case (Int32)enumCW_YJNBZ.月报:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case (Int32)enumCW_YJNBZ.季报:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case (Int32)enumCW_YJNBZ.年报:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.核算类企业所得税民间非盈利组织).ToString(), SSSQ);
        }

        //单击表格
        #region 单击Sheet  
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            List<String> item_list = new List<String>();
            List<String> item_list1 = new List<String>();
            SheetView sheet = fpSpread1.ActiveSheet;

            // Every click rule applies only to sheet 07; other sheets ignore clicks here.
            if ((Int32)sheet.Tag == (Int32)EnumTS_SB_UISZDM.财务报表民间非盈利组织_07)
            {
                #region 若点击的单元格在第16列为后两列，研发决策计算

                // Clicking column 3 clears columns 6 and 7 of that row, so answers given for one
                // research form do not carry over when the form is chosen again.
                if (e.Column == 3)
                {
                    sheet.Cells[e.Row, 6].Text = "";
                    sheet.Cells[e.Row, 7].Text = "";
                }
                // On data rows (row 8 and below), a click in column 6 or 7 rebuilds both
                // drop-downs from column 3. "委托研发" offers 存在 and 不存在 in column 6 and 委托境内 and 委托境外
                // in column 7; any other value gives a single empty item, so such rows cannot pick
                // an answer.
                if ((e.Column == 6 || e.Column == 7) && e.Row > 7)
                {
                    if (sheet.Cells[e.Row, 3].Text == "委托研发")
                    {
                        item_list.Add("存在");
                        item_list.Add("不存在");
                        ComboBoxCellType ComboBoxType = new ComboBoxCellType();
                        ComboBoxType.Items = item_list.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = ComboBoxType;
                        item_list1.Add("委托境内");
                        item_list1.Add("委托境外");
                        ComboBoxCellType ComboBoxType1 = new ComboBoxCellType();
                        ComboBoxType1.Items = item_list1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = ComboBoxType1;
                    }
                    else
                    {
                        item_list.Add("");
                        ComboBoxCellType ComboBoxType = new ComboBoxCellType();
                        ComboBoxType.Items = item_list.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = ComboBoxType;
                        item_list1.Add("");
                        ComboBoxCellType ComboBoxType1 = new ComboBoxCellType();
                        ComboBoxType1.Items = item_list1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = ComboBoxType1;
                    }
                }
                #endregion
                #region 若点击的单元格在第4列之后的任何一列为后两列，研发成果计算
                // A click in any column except 5 on a data row re-applies the column 8 rule from
                // column 5. For example, after choosing "未完成" in column 5 and then clicking column
                // 9, column 8 is cleared, locked and greyed. Other values in column 5 leave column
                // 8 as it is.
                if (e.Column != 5 && e.Row > 7)
                {
                    if (sheet.Cells[e.Row, 5].Text == "未完成")
                    {
                        sheet.Cells[e.Row, 8].Text = "";
                        sheet.Cells[e.Row, 8].Locked = true;
                        sheet.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (sheet.Cells[e.Row, 5].Text == "已完成")
                    {
                        sheet.Cells[e.Row, 8].Locked = false;
                        sheet.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Appends a blank data row that keeps the formatting of the last row. AddRows inserts one
        /// row before the last, CopyRange copies the old last row, now at RowCount - 1, onto the
        /// new row above it including formatting, and the old last row is then blanked. With 9
        /// rows, the new row is inserted at 8, the old row 8 moves to 9, its contents are copied
        /// back to 8, and row 9 becomes the blank one.
        /// </summary>
        private void Add_Line()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            fpSpread1.ActiveSheet.AddRows(fpSpread1.ActiveSheet.RowCount - 1, 1);
            fpSpread1.ActiveSheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, fpSpread1.ActiveSheet.ColumnCount, false);
            //如果是字符型和文本型的改为""
            for (int j = 1; j <= 9; j++)
            {
                // Columns 1 to 9 hold the text fields, so the new row starts with them empty.
                sheet.Cells[sheet.RowCount - 1, j].Text = "";
            }

            //数字类型改为0.00
            for (int j = 10; j < sheet.ColumnCount; j++)
            {
                // Numeric columns from 10 on start at "0.00", which satisfies the non-empty rule
                // in Check_Data.
                sheet.Cells[sheet.RowCount - 1, j].Text = "0.00";
            }

            //改变序号
            int n = 1;
            // Renumbers column 0 from row 8 downward, starting at 1, so the numbering stays
            // continuous; with RowCount 10, rows 8 and 9 read "1" and "2".
            for (int k = 8; k < sheet.RowCount; k++)
            {
                sheet.Cells[k, 0].Text = n + "";
                n++;
            }
        }
        /// <summary>
        /// Toolbar entry that appends a row to the active sheet; the button is visible only while
        /// sheet 07 is active.
        /// </summary>
        private void add_lin_Click(object sender, EventArgs e)
        {
            Add_Line();
        }

        /// <summary>
        /// Deletes the row holding the active cell from sheet 07. The sheet needs more than nine
        /// rows, meaning at least two data rows from row 8. The last remaining data row and every
        /// header row are refused with the same message. Afterwards column 0 is renumbered from 1,
        /// so row 8 reads "1".
        /// </summary>
        private void delete_lin_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sheet = fpSpread1.ActiveSheet;
            // With RowCount 10, either data row 8 or 9 can be deleted; with RowCount 9, the single
            // data row stays in place.
            if (sheet.RowCount > 9)
            {
                // Only rows from 8 on may be removed; header rows 0 to 7 are refused.
                if ((sheet.ActiveCell.Row.Index <= sheet.RowCount - 1) && (sheet.ActiveCell.Row.Index >= 8))
                {
                    fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.ActiveCell.Row.Index, 1);
                    int n = 1;
                    for (int k = 8; k < sheet.RowCount; k++)
                    {
                        sheet.Cells[k, 0].Text = n + "";
                        n++;
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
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
