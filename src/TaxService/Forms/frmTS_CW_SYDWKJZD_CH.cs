/*
 * Loads, checks and saves a set of financial statements and schedules, shown as sheets of one
 * FarPoint spreadsheet with one sheet per report of group 926. On first show the report list is
 * built and the sheets are laid out from their XML templates. Each sheet is then filled from
 * stored records the first time it becomes active. The integer report number in each sheet's Tag
 * routes loading through Load_SB_Data, checks through Check_Data and saving through SaveSheet1–9.
 * Each save finds or creates a declaration header for unit, report and period, then replaces all
 * detail rows under the header's BXH. The per-report flags in pubXMLFileLst and the bIsClickSheet
 * flag tie the handlers together, and the declaration lock is looked up under the BDH_99072 key
 * for every sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.IO;
using static Pelbevio.eTax.TaxService.ClassLib.TS_SB_Legend;
using Microsoft.VisualBasic;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 测绘事业单位会计制度 财务报表
    /// </summary>
    public partial class frmTS_CW_SYDWKJZD_CH : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 起始月份
        /// </summary>
        string sq_start = "";
        /// <summary>
        /// 终止月份
        /// </summary>
        string sq_stop = "";

        private decimal[] srzc;
        /// <summary>
        /// Replaced by the result of frmTS_SB_Extract.init_str_model at the end of every load of
        /// reports 99071 to 99075, so after several sheets are visited it reflects the last
        /// statement loaded. init_var also resets it to a new array of 150 nulls.
        /// </summary>
        private string[] zcfzb;
        #region 声明

        /// <summary>
        /// Starts at the enum's zero value. Callers set it through ModuleType before the form is
        /// shown, because the Load handler reads it only once.
        /// </summary>
        EnumModuleType pubModuleType = new EnumModuleType();
        /// <summary>
        /// Holds one entry per report of group 926. It is built by LoadTS_XMLFileInfo and replaced
        /// as a whole by tsbSelect_Click. Besides visibility it carries the per-report flags that
        /// the sheet loader, Load_SB_Data, the save paths and the declare check read and write.
        /// Most lookups match a sheet to its entry by BDH.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 单击表格表单后为true
        /// </summary>
        bool bIsClickSheet = false;
        #endregion 声明

        #region 构造函数

        /// <summary>
        /// Only fields are prepared here. The report list and the sheets are built later in the
        /// Shown handler, so nothing here touches spreadsheet contents.
        /// </summary>
        public frmTS_CW_SYDWKJZD_CH()
        {
            InitializeComponent();
            // Fixed sizes: 100 entries here and 150 in init_var, before load replaces zcfzb with
            // its own result.
            srzc = new decimal[100];
            // init_var reads PublicInfo.Sys_Comp, so the company settings must already be loaded
            // when this form is constructed.
            init_var();
        }
        /// <summary>
        /// Read once by the Load handler. A value set after Load has run does not change which
        /// toolbar buttons are visible.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return this.pubModuleType; }
            set { this.pubModuleType = value; }
        }
        /// <summary>
        /// Can be called again at any time. Each call recomputes sq_start and sq_stop from the
        /// current CW_YJNBZ and replaces zcfzb with a new array of 150 nulls, dropping whatever the
        /// last statement load stored there.
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ picks the reporting period: 1 is month, 2 is season and 3 is year. Any
            // other value falls back to month.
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

            #region 变量定义

            // 初始化资产负债表
            zcfzb = new string[150];

            #endregion
        }
        #endregion 构造函数

        #region 加载数据
        /// <summary>
        /// 读取TS_XMLFileInfo
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // 清空
            pubXMLFileLst.Clear();
            // Only reports of group 926 belong to this form, shown in OrderNo order. Required
            // reports are always visible.
            IList<TS_BB_BXX> lst_BBS = BLLInstance.CreateTS_BB_BXX().GetModelList(926);

            // OrderBy is a stable sort, so reports with equal OrderNo keep the order GetModelList
            // returned them in. The sheets appear in that order.
            lst_BBS = lst_BBS.OrderBy(r => r.OrderNo).ToList();
            // Each report of the group becomes exactly one entry, visible or not, so the list
            // length equals the number of reports returned.
            for (int i = 0; i < lst_BBS.Count; i++)
            {
                // Both load flags start false. The spreadsheet loader later sets IsLoadXML, and
                // Load_SB_Data sets IsLoadData on the first visit. Path.Combine appends XmlPath to
                // the BBBY folder under the startup directory; if XmlPath is itself rooted,
                // Combine returns XmlPath alone.
                TS_XMLFileInfoEx ipModel = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lst_BBS[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lst_BBS[i].XmlPath),
                    IsMust = lst_BBS[i].IsMust == 1 ? true : false,
                    IsVisible = lst_BBS[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(ipModel);
            }

            // The period string follows the same month/season/year choice as init_var. It must
            // match the period under which the taxpayer's optional report selections were stored,
            // or none of them will be found.
            String strCode = String.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strCode = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strCode = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strCode = TS_SB_Date.YearString;
                    break;
                default:
                    strCode = TS_SB_Date.MonthString;
                    break;
            }
            // Selections are keyed by taxpayer id (NSRSBH), the group and the period string.
            // Changing the reporting period setting can therefore show a different set of optional
            // sheets for the same taxpayer.
            IList<TS_BB_BXXSel> lst_BBSCS = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 926, strCode);
            // Every selection is compared with every report. A selection whose BDH matches no
            // report in the group changes nothing, and a selection can only turn visibility on,
            // never off.
            for (int i = 0; i < lst_BBSCS.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Optional reports chosen for this taxpayer and period are made visible too;
                    // the first one with the same BDH wins.
                    if (lst_BBSCS[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 载入时，加载XML文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_SYDWKJZD_CH_Load(object sender, EventArgs e)
        {
            // Only the feedback module type changes the toolbar here, hiding both declare and
            // feedback. The declaration type and any unlisted value keep the designer settings.
            switch (ModuleType)
            {
                case EnumModuleType.税费种申报:

                    break;
                case EnumModuleType.涉税事项反馈:
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }
            // Pending messages are processed first so the split container has its final height
            // before the splitter is placed.
            Application.DoEvents();
            // The lower panel holds the instructions and the declaration result grids. It is
            // opened again by tsbTBSM_Click, or by tsbDeclare_Click when the dialog returns
            // reports or results.
            this.scTBSM.Panel2Collapsed = true;
            // Integer division comes first: with a height of 509, 509/3 = 169, and 169*2 gives
            // 338.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;

            // The grids' columns come from the designer. Without this, binding the report and
            // result lists in tsbDeclare_Click would add one column per public property of the
            // bound items.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            // The feedback button stays hidden in every module type.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗口激活时，加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_SYDWKJZD_CH_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the form is first displayed, so the report list and sheets
            // are built only then. tsbSelect_Click rebuilds them later if the user changes the
            // selection.
            LoadTS_XMLFileInfo();

            // The sheets are built from the XML list first. The flag is then set so the direct
            // handler call loads the first active sheet.
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // QYDM 22 gets a one-time notice on how to switch the statement type.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载申报数据
        /// </summary>
        private void Load_SB_Data(Int32 inBDH)
        {
            #region 变量定义
            //取得当前Sheet
            SheetView sv = new SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // Sheets are matched by their Tag, which holds the report number (BDH). If no
                // sheet has this tag, sv stays a new empty SheetView and the fill writes to a
                // sheet that is not shown.
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // There is no break, so if two sheets carry the same tag, the last one is the
                    // sheet that gets filled.
                    sv = this.fpSpread1.Sheets[i];
                }
            }
            #endregion
            #region XML文件判断
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // A sheet's data may only be filled after its XML layout is loaded, because
                    // the fill reads line numbers from the layout's cells.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // A second pass finds the entry again. It stops at the first entry with this BDH, so
            // only that entry's IsLoadData decides whether the fill runs.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Called on every visit, including revisits that return just below without
                    // filling. Formula settings therefore follow the report each time its sheet
                    // becomes active.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, this.fpSpread1, inBDH);
                    // Data is loaded into a sheet only once. Later visits return here, so
                    // switching back to a sheet keeps the user's unsaved edits instead of
                    // reloading stored values over them.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the fill below runs. If LoadCWBBn throws, the sheet
                    // is still marked as loaded and will not be filled again on the next visit.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            #endregion


            #region 填锁定单元格
            // Each branch compares the same BDH with a different report number, so at most one
            // loader runs. A BDH outside 99071–99079 has IsLoadData set above but nothing filled.
            if (inBDH == 99072)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == 99071)
            {
                LoadCWBB2(sv);
            }
            if (inBDH == 99073)
            {
                LoadCWBB3(sv);
            }
            if (inBDH == 99074)
            {
                LoadCWBB4(sv);
            }
            if (inBDH == 99075)
            {
                LoadCWBB5(sv);
            }
            if (inBDH == 99076)
            {
                LoadCWBB6(sv);
            }
            if (inBDH == 99077)
            {
                LoadCWBB7(sv);
            }
            if (inBDH == 99078)
            {
                LoadCWBB8(sv);
            }
            if (inBDH == 99079)
            {
                LoadCWBB9(sv);
            }
            #endregion
        }
        /// <summary>
        /// 加载资产负债月表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB1(SheetView sv)
        {
            #region 变量申明
            // bssj picks the saved header and sjq feeds the period cell. The default branch falls
            // back to month, as in init_var, and each LoadCWBBn repeats this switch.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            #region 显示表头
            // Header cells are written to ActiveSheet while data goes to sv. This is only
            // consistent because the caller loads the sheet that was just activated.
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = String.Format("{0:yyyy年MM月dd日}", DateTime.Now);
            // Substring(7) expects the period span text to have at least seven characters. The
            // default branch uses the monthly span text.
            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = sjq.ToString().Substring(7);
            // Taxpayer id goes to (1,2) and name to (2,2) on the active sheet. Calling ToString on
            // a null value throws, so Sys_Comp must carry both.
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据

            // The header is found by registration number (G3_djxh), the literal report number
            // 99072 and the period string, the same key SaveSheet1 uses to create it. Null means
            // nothing has been saved for this period.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99072, bssj);
            if (Declare_Model != null)
            {

                // The formula-check toggle follows the saved SFGSJY flag. With no saved record it
                // defaults to on. The handler is called directly so the per-sheet flag is stored
                // and formulas enabled at once.
                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                #region 资产负债表
                // The detail rows are fetched with a filter built from the header's BXH, so only
                // rows saved under this header take part in the matching below.
                IList<TS_CW_SYDWKJZD_CH_Zcfzb_yb> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcfzb_yb().GetModelList("BXH=" + Declare_Model.BXH);
                // Rows 5–41 each carry two line numbers, in columns 1 and 5. A record fills
                // whichever side matches, and both sides can match in one pass.
                for (int i = 5; i <= 41; i++)
                {
                    // There is no zero guard here, unlike LoadCWBB3. A record with LC 0 would
                    // match every row whose line cell reads as 0, but SaveSheet1 drops such
                    // records before storing.
                    int iLO_Left = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iLO_Right = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // Each record is compared with every row. If two records share a line number,
                    // the later one in the list is what stays in the cells.
                    for (int j = 0; j < lstCW_Zcfzb.Count; j++)
                    {
                        // On the left, NCS goes to column 2 and QMS to column 3. The right side
                        // uses columns 6 and 7, which are the pairs Check_Data compares on the
                        // total row.
                        if (lstCW_Zcfzb[j].LC == iLO_Left)
                        {
                            sv.Cells[i, 2].Text = lstCW_Zcfzb[j].NCS.ToString();
                            sv.Cells[i, 3].Text = lstCW_Zcfzb[j].QMS.ToString();
                        }
                        // This is not an else, so a record matching both sides writes both. That
                        // happens only when a row's left and right line cells hold the same
                        // number.
                        if (lstCW_Zcfzb[j].LC == iLO_Right)
                        {
                            sv.Cells[i, 6].Text = lstCW_Zcfzb[j].NCS.ToString();
                            sv.Cells[i, 7].Text = lstCW_Zcfzb[j].QMS.ToString();
                        }
                    }
                }
                #endregion
            }
            else
            {
                // With no header, the template values stay as loaded from XML. Only the formula
                // toggle is set, and it defaults to on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            #region 公式填写，统计申报状态
            // Reads a 34-row block starting at row 3, column 7 of the active sheet into zcfzb. The
            // same call is repeated for every statement sheet.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            // DisplayBBZT receives the same period string used for the header lookup, so the
            // status shown belongs to the record just read.
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
            #endregion

        }
        /// <summary>
        /// 加载资产负债表年报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB2(SheetView sv)
        {
            #region 变量申明
            // Same period choice as LoadCWBB1. The annual balance sheet still follows the
            // month/season/year setting rather than a fixed year, so in monthly mode its header is
            // stored under the month string.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            #region 显示表头
            // The print date and period land in column 6 of rows 1 and 2, the same cells as on the
            // monthly balance sheet.
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = String.Format("{0:yyyy年MM月dd日}", DateTime.Now);
            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = sjq.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据



            // Looked up under the literal 99071 and the period string, matching the key SaveSheet2
            // writes.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99071, bssj);
            if (Declare_Model != null)
            {

                // A stored SFGSJY of 1 turns checking on; any other stored value turns it off.
                // Every loader in this form uses the same rule.
                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                #region 资产负债表
                // Same filter-by-BXH pattern as the monthly sheet, on the annual detail table.
                IList<TS_CW_SYDWKJZD_CH_Zcfzb_nb> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcfzb_nb().GetModelList("BXH=" + Declare_Model.BXH);
                // Rows 4 to 27 hold both sides of the annual balance sheet. The totals on row 27
                // are what Check_Data compares before saving.
                for (int i = 4; i <= 27; i++)
                {
                    // The left line number comes from column 1 and the right from column 5.
                    // Matching works as in LoadCWBB1, also without a zero guard.
                    int iLO_Left = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iLO_Right = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstCW_Zcfzb.Count; j++)
                    {
                        if (lstCW_Zcfzb[j].LC == iLO_Left)
                        {
                            sv.Cells[i, 2].Text = lstCW_Zcfzb[j].NCS.ToString();
                            sv.Cells[i, 3].Text = lstCW_Zcfzb[j].QMS.ToString();
                        }
                        if (lstCW_Zcfzb[j].LC == iLO_Right)
                        {
                            sv.Cells[i, 6].Text = lstCW_Zcfzb[j].NCS.ToString();
                            sv.Cells[i, 7].Text = lstCW_Zcfzb[j].QMS.ToString();
                        }

                    }
                }
                #endregion



            }
            else
            {
                // With no header yet, formula checking defaults to on, as for every other sheet of
                // this form.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            #region 公式填写，统计申报状态
            // Reads from the active sheet and replaces whatever an earlier statement load left in
            // zcfzb.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
            #endregion

        }
        /// <summary>
        /// 加载收入支出表年报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB3(SheetView sv)
        {
            #region 变量申明
            // Same period selection as the other statement loaders. Only bssj and sjq are taken
            // from it.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            #region 显示表头

            // No print date is written on this sheet, only the period text at (2,6) and the
            // taxpayer id and name.
            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = sjq.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据




            // The header key is the literal 99073 with the period string, as written by
            // SaveSheet3.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99073, bssj);
            if (Declare_Model != null)
            {


                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                #region 收入支出表
                // One fetch serves all three blocks. Each record carries an income, an expense and
                // a surplus line, and each is matched separately below.
                IList<TS_CW_SYDWKJZD_CH_Srzcb> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_Srzcb().GetModelList("BXH=" + Declare_Model.BXH);

                // Rows 4 to 16 are the rows SaveSheet3 stores, one record per sheet row.
                for (int i = 4; i <= 16; i++)
                {
                    // The income, expense and surplus blocks take their line numbers from columns
                    // 1, 4 and 7, and their values go to columns 2, 5 and 8–9.
                    int iLO_SR = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iLO_ZC = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    int iLO_JY = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);

                    // One record can fill three different sheet rows if its three line numbers sit
                    // on different rows. For each cell, the last matching record wins.
                    for (int j = 0; j < lstCW_Zcfzb.Count; j++)
                    {
                        // A line number of 0 means the cell has no line. Without this guard, a
                        // record whose income line is 0 would match every row whose line cell is
                        // blank.
                        if (lstCW_Zcfzb[j].SR_LC == iLO_SR && iLO_SR != 0)
                        {
                            sv.Cells[i, 2].Text = lstCW_Zcfzb[j].SR_QMLJS.ToString();
                        }
                        if (lstCW_Zcfzb[j].ZC_LC == iLO_ZC && iLO_ZC != 0)
                        {
                            sv.Cells[i, 5].Text = lstCW_Zcfzb[j].ZC_QMLJS.ToString();
                        }
                        // The surplus block has no zero guard, so a record with JY_LC 0 is written
                        // into every row whose column 7 gives 0.
                        if (lstCW_Zcfzb[j].JY_LC == iLO_JY)
                        {
                            sv.Cells[i, 8].Text = lstCW_Zcfzb[j].JY_BYS.ToString();
                            sv.Cells[i, 9].Text = lstCW_Zcfzb[j].JY_QMLJS.ToString();
                        }
                    }
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }



            #endregion
            #region 公式填写，统计申报状态
            // The same block is read from the active sheet as in the balance loaders, even though
            // this sheet has a different layout.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
            #endregion

        }
        /// <summary>
        /// 加载净资产表年报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB4(SheetView sv)
        {
            #region 变量申明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            #region 显示表头
            // The net-asset sheet has more columns, so its period text sits at (2,9). Taxpayer id
            // and name stay in column 2.
            this.fpSpread1.ActiveSheet.Cells[2, 9].Text = sjq.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据


            // The header key is the literal 99074 with the period string, as in SaveSheet4.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99074, bssj);
            if (Declare_Model != null)
            {



                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                #region 净资产变动情况表
                // Filtered on BXH. Each record carries thirteen amounts for one line.
                IList<TS_CW_SYDWKJZD_CH_Jzcbdb> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_Jzcbdb().GetModelList("BXH=" + Declare_Model.BXH);
                // Rows 6 to 23 are the ones SaveSheet4 stores; the rows above them are not
                // touched.
                for (int i = 6; i <= 23; i++)
                {
                    // There is only one line-number column, because the table has a single item
                    // column followed by amount columns 2–14.
                    int iLO = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int j = 0; j < lstCW_Zcfzb.Count; j++)
                    {
                        // Each row of the net-asset change table takes all thirteen amount columns
                        // from the record with the same line number.
                        if (lstCW_Zcfzb[j].LC == iLO && iLO != 0)
                        {
                            sv.Cells[i, 2].Text = lstCW_Zcfzb[j].HJ.ToString();
                            sv.Cells[i, 3].Text = lstCW_Zcfzb[j].GDJJ.ToString();
                            sv.Cells[i, 4].Text = lstCW_Zcfzb[j].SYJJ_XJ.ToString();
                            sv.Cells[i, 5].Text = lstCW_Zcfzb[j].SYJJ_YBJJ.ToString();
                            sv.Cells[i, 6].Text = lstCW_Zcfzb[j].SYJJ_TZJJ.ToString();
                            sv.Cells[i, 7].Text = lstCW_Zcfzb[j].ZYJJ_XJ.ToString();
                            sv.Cells[i, 8].Text = lstCW_Zcfzb[j].ZYJJ_XGJJ.ToString();
                            sv.Cells[i, 9].Text = lstCW_Zcfzb[j].ZYJJ_FLJJ.ToString();
                            sv.Cells[i, 10].Text = lstCW_Zcfzb[j].ZYJJ_YLJJ.ToString();
                            sv.Cells[i, 11].Text = lstCW_Zcfzb[j].ZYJJ_ZFJJ.ToString();
                            sv.Cells[i, 12].Text = lstCW_Zcfzb[j].ZYJJ_QTJJ.ToString();
                            sv.Cells[i, 13].Text = lstCW_Zcfzb[j].CZBTJZ.ToString();
                            sv.Cells[i, 14].Text = lstCW_Zcfzb[j].ZKJC.ToString();

                        }
                    }
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }



            #endregion
            #region 公式填写，统计申报状态
            // Replaces zcfzb again with the active sheet's block, as every statement loader does.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
            #endregion

        }
        /// <summary>
        /// 加载支出明细表年报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB5(SheetView sv)
        {
            #region 变量申明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
            }
            #endregion
            #region 显示表头
            // The period text goes to (2,9), the same cell the net-asset sheet uses.
            this.fpSpread1.ActiveSheet.Cells[2, 9].Text = sjq.ToString().Substring(7);
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据



            // The header key is the literal 99075 with the period string.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99075, bssj);
            if (Declare_Model != null)
            {

                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                #region 支出明细表
                IList<TS_CW_SYDWKJZD_CH_Zcmxb> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcmxb().GetModelList("BXH=" + Declare_Model.BXH);
                // Records are placed by list order from row 5, not by line number. A list longer
                // than the template's rows writes past them.
                for (int i = 0; i <= lstCW_Zcfzb.Count - 1; i++)
                {
                    // Worked example: record 0 lands on row 5 and record 8 on row 13. That is the
                    // range SaveSheet5 writes with LC 5 to 13, provided the store returns the
                    // records in that order.
                    sv.Cells[i + 5, 1].Text = lstCW_Zcfzb[i].HJ.ToString();
                    sv.Cells[i + 5, 2].Text = lstCW_Zcfzb[i].JBGZ.ToString();
                    sv.Cells[i + 5, 3].Text = lstCW_Zcfzb[i].BZGZ.ToString();
                    sv.Cells[i + 5, 4].Text = lstCW_Zcfzb[i].QTGZ.ToString();
                    sv.Cells[i + 5, 5].Text = lstCW_Zcfzb[i].ZGFLF.ToString();
                    sv.Cells[i + 5, 6].Text = lstCW_Zcfzb[i].SHBZF.ToString();
                    sv.Cells[i + 5, 7].Text = lstCW_Zcfzb[i].ZXJ.ToString();
                    sv.Cells[i + 5, 8].Text = lstCW_Zcfzb[i].GWF.ToString();
                    sv.Cells[i + 5, 9].Text = lstCW_Zcfzb[i].SBGZF.ToString();
                    sv.Cells[i + 5, 10].Text = lstCW_Zcfzb[i].XSF.ToString();
                    sv.Cells[i + 5, 11].Text = lstCW_Zcfzb[i].YWF.ToString();
                    sv.Cells[i + 5, 12].Text = lstCW_Zcfzb[i].YWZDF.ToString();
                    sv.Cells[i + 5, 13].Text = lstCW_Zcfzb[i].QTFY.ToString();
                    // BZ holds text and is written as it is; the thirteen columns before it are
                    // amounts.
                    sv.Cells[i + 5, 14].Text = lstCW_Zcfzb[i].BZ.ToString();
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }



            #endregion
            #region 公式填写，统计申报状态
            // Even for this detail sheet, zcfzb is refreshed from the active sheet.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);

            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
            #endregion

        }
        /// <summary>
        /// 加载会计报告审计报告数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB6(SheetView sv)
        {
            #region 变量申明
            // Only bssj from this switch is read below, and only for the status display. The
            // default branch sets no span text.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 显示表头
            // The current year is stamped into (2,1) before the stored record is read, so a sheet
            // with no saved report shows this year.
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            // On this sheet the taxpayer id and name share row 1, at columns 1 and 3, unlike on
            // the statements.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据

            // The audit report is looked up by the current calendar year, while bssj from the
            // period setting is still used for the status display below.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99076, DateTime.Now.ToString("yyyy"));

            // Null when no audit report has been saved under the current year. The cells then keep
            // the template contents and the stamped year.
            if (Declare_Model != null)
            {

                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail is fetched by BXH. SaveSheet6 stores a one-element list per header, so
                // one record is expected.
                IList<TS_CW_SYDWKJZD_CH_SJBG> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_SJBG().GetModelList("BXH=" + Declare_Model.BXH);
                // An empty list leaves the cells as loaded, including the year just stamped.
                if (lstCW_Zcfzb.Count > 0)
                {

                    // The stored year replaces the one stamped above, so a report reopened later
                    // shows its saved BSND.
                    sv.Cells[2, 1].Text = lstCW_Zcfzb[0].BSND.ToString();
                    sv.Cells[3, 1].Text = lstCW_Zcfzb[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = lstCW_Zcfzb[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = lstCW_Zcfzb[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = lstCW_Zcfzb[0].ZCKJSQZ.ToString();
                    // The body of the audit text sits at (5,0). Check_Data requires it along with
                    // the four fields above.
                    sv.Cells[5, 0].Text = lstCW_Zcfzb[0].BZ.ToString();
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            // The status uses bssj from the period setting, while the header above was found by
            // the year.
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 加载会计附注数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB7(SheetView sv)
        {
            #region 变量申明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 显示表头
            // Same header layout as the audit report: year at (2,1), id at (1,1) and name at
            // (1,3).
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据

            // Keyed by the literal 99077 and the current year, the same key SaveSheet7 uses.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99077, DateTime.Now.ToString("yyyy"));

            if (Declare_Model != null)
            {

                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_CH_KJFZ> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_KJFZ().GetModelList("BXH=" + Declare_Model.BXH);
                // Only the first record is read; SaveSheet7 stores a single one.
                if (lstCW_Zcfzb.Count > 0)
                {

                    // V1 to V8 go to rows 5, 7, 9 and so on up to 19 of column 0. The rows in
                    // between are not written, and BSND is not read back on this sheet.
                    sv.Cells[5, 0].Text = lstCW_Zcfzb[0].V1;
                    sv.Cells[7, 0].Text = lstCW_Zcfzb[0].V2;
                    sv.Cells[9, 0].Text = lstCW_Zcfzb[0].V3;
                    sv.Cells[11, 0].Text = lstCW_Zcfzb[0].V4;
                    sv.Cells[13, 0].Text = lstCW_Zcfzb[0].V5;
                    sv.Cells[15, 0].Text = lstCW_Zcfzb[0].V6;
                    sv.Cells[17, 0].Text = lstCW_Zcfzb[0].V7;
                    sv.Cells[19, 0].Text = lstCW_Zcfzb[0].V8;
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);

        }
        /// <summary>
        /// 加载附表会计月报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB8(SheetView sv)
        {
            #region 变量申明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 显示表头
            // Header cells on this sheet are in column 7: id at row 1, name at row 2 and year at
            // row 3. SaveSheet8 reads the year back from (3,7).
            this.fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据

            // Keyed by the literal 99078 and the current year, matching SaveSheet8.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99078, DateTime.Now.ToString("yyyy"));

            if (Declare_Model != null)
            {

                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_CH_FZZHZB_ZB> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_FZZHZB_ZB().GetModelList("BXH=" + Declare_Model.BXH);
                // An empty list leaves the template's rows as they are.
                if (lstCW_Zcfzb.Count > 0)
                {
                    // Record k goes to row k+8, the inverse of SaveSheet8's LC = i − 7. No rows
                    // are added here, unlike LoadCWBB9, so the template must already hold a row
                    // for each record.
                    for (int i = 0; i < lstCW_Zcfzb.Count; i++)
                    {
                        // The monthly schedule fills only amount columns 10–56 by position. Text
                        // columns 1–9 come from the template and are not restored.
                        sv.Cells[i + 8, 10].Text = lstCW_Zcfzb[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = lstCW_Zcfzb[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = lstCW_Zcfzb[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = lstCW_Zcfzb[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = lstCW_Zcfzb[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = lstCW_Zcfzb[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = lstCW_Zcfzb[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = lstCW_Zcfzb[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = lstCW_Zcfzb[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = lstCW_Zcfzb[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = lstCW_Zcfzb[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = lstCW_Zcfzb[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = lstCW_Zcfzb[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = lstCW_Zcfzb[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = lstCW_Zcfzb[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = lstCW_Zcfzb[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = lstCW_Zcfzb[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = lstCW_Zcfzb[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = lstCW_Zcfzb[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = lstCW_Zcfzb[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = lstCW_Zcfzb[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = lstCW_Zcfzb[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = lstCW_Zcfzb[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = lstCW_Zcfzb[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = lstCW_Zcfzb[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = lstCW_Zcfzb[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = lstCW_Zcfzb[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = lstCW_Zcfzb[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = lstCW_Zcfzb[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = lstCW_Zcfzb[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = lstCW_Zcfzb[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = lstCW_Zcfzb[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = lstCW_Zcfzb[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = lstCW_Zcfzb[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = lstCW_Zcfzb[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = lstCW_Zcfzb[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = lstCW_Zcfzb[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = lstCW_Zcfzb[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = lstCW_Zcfzb[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = lstCW_Zcfzb[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = lstCW_Zcfzb[i].COL6_21.ToString();
                        // Columns 51–56 hold COL7 to COL9 in _0/_1 pairs. Column 56 is also the
                        // last column SaveSheet8 reads.
                        sv.Cells[i + 8, 51].Text = lstCW_Zcfzb[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = lstCW_Zcfzb[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = lstCW_Zcfzb[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = lstCW_Zcfzb[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = lstCW_Zcfzb[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = lstCW_Zcfzb[i].COL9_1.ToString();
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            // The status is shown under bssj from the period setting.
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 加载附表会计年报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB9(SheetView sv)
        {
            #region 变量申明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            string sjq = string.Empty;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    sjq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    sjq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    sjq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 显示表头
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            #endregion
            #region 载入申报数据

            // Keyed by the literal 99079 and the current year, as in SaveSheet9.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99079, DateTime.Now.ToString("yyyy"));

            if (Declare_Model != null)
            {
                if (Declare_Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_CH_FZZHZB_FB> lstCW_Zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_CH_FZZHZB_FB().GetModelList("BXH=" + Declare_Model.BXH);
                // With no stored rows, the template keeps its single data row and its own lock
                // state on column 8.
                if (lstCW_Zcfzb.Count > 0)
                {
                    #region 实际数量和能表格行数不一致时，初始化行数
                    // The template starts with one data row at row 8. Each extra record appends a
                    // row through Add_Line, which works on ActiveSheet, so sv must be the active
                    // sheet here.
                    for (int i = 0; i < lstCW_Zcfzb.Count; i++)
                    {
                        // Example: with three records, Add_Line runs for i = 1 and i = 2, so rows
                        // 8, 9 and 10 exist before each is written. Add_Line also renumbers column
                        // 0 each time it runs.
                        if (i >= 1)
                        {
                            Add_Line();
                        }
                        // Record k goes to sheet row k+8. This matches SaveSheet9, which stores
                        // row r as item r-7.
                        sv.Cells[i + 8, 1].Text = lstCW_Zcfzb[i].XMMC.ToString();
                        sv.Cells[i + 8, 2].Text = lstCW_Zcfzb[i].XMBH.ToString();
                        sv.Cells[i + 8, 3].Text = lstCW_Zcfzb[i].YFXS.ToString();
                        sv.Cells[i + 8, 4].Text = lstCW_Zcfzb[i].ZBHFYHZC.ToString();
                        sv.Cells[i + 8, 5].Text = lstCW_Zcfzb[i].XMSSZT.ToString();
                        sv.Cells[i + 8, 6].Text = lstCW_Zcfzb[i].WTYSTSFCZGL.ToString();
                        sv.Cells[i + 8, 7].Text = lstCW_Zcfzb[i].SFWTJW.ToString();
                        sv.Cells[i + 8, 8].Text = lstCW_Zcfzb[i].YFCG.ToString();
                        sv.Cells[i + 8, 9].Text = lstCW_Zcfzb[i].YFCGZSH.ToString();
                        sv.Cells[i + 8, 10].Text = lstCW_Zcfzb[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = lstCW_Zcfzb[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = lstCW_Zcfzb[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = lstCW_Zcfzb[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = lstCW_Zcfzb[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = lstCW_Zcfzb[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = lstCW_Zcfzb[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = lstCW_Zcfzb[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = lstCW_Zcfzb[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = lstCW_Zcfzb[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = lstCW_Zcfzb[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = lstCW_Zcfzb[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = lstCW_Zcfzb[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = lstCW_Zcfzb[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = lstCW_Zcfzb[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = lstCW_Zcfzb[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = lstCW_Zcfzb[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = lstCW_Zcfzb[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = lstCW_Zcfzb[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = lstCW_Zcfzb[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = lstCW_Zcfzb[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = lstCW_Zcfzb[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = lstCW_Zcfzb[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = lstCW_Zcfzb[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = lstCW_Zcfzb[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = lstCW_Zcfzb[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = lstCW_Zcfzb[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = lstCW_Zcfzb[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = lstCW_Zcfzb[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = lstCW_Zcfzb[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = lstCW_Zcfzb[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = lstCW_Zcfzb[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = lstCW_Zcfzb[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = lstCW_Zcfzb[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = lstCW_Zcfzb[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = lstCW_Zcfzb[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = lstCW_Zcfzb[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = lstCW_Zcfzb[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = lstCW_Zcfzb[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = lstCW_Zcfzb[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = lstCW_Zcfzb[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = lstCW_Zcfzb[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = lstCW_Zcfzb[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = lstCW_Zcfzb[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = lstCW_Zcfzb[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = lstCW_Zcfzb[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = lstCW_Zcfzb[i].COL9_1.ToString();
                    }
                    #endregion


                    #region 项目实施状态未完成该项莫委托研发成果为必填项，则不允许填写
                    // A project marked "未完成" has its result cell cleared, locked and greyed. "已完成"
                    // unlocks it, and any other status leaves the cell as the template set it.
                    for (int i = 0; i < lstCW_Zcfzb.Count; i++)
                    {
                        if (lstCW_Zcfzb[i].XMSSZT.ToString() == "未完成")
                        {

                            sv.Cells[i + 8, 8].Text = "";
                            sv.Cells[i + 8, 8].Locked = true;
                            sv.Cells[i + 8, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lstCW_Zcfzb[i].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[i + 8, 8].Locked = false;
                            sv.Cells[i + 8, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                    #endregion
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        #endregion 加载数据

        #region 填报检查
        /// <summary>
        /// 保存前检查
        /// </summary>
        /// <returns></returns>
        private Boolean Check_Data(SheetView sv)
        {
            #region 公式检查
            // Every check in this method depends on the formula-check toggle. With it off, any
            // content passes and the save goes ahead.
            if (this.tsbFormula.Checked)
            {
                // Tag is cast straight to int, so every sheet must carry an int tag. Tests are
                // chosen by report number, and the annual schedule (99079) runs two blocks:
                // amounts first, then the text columns.
                if ((int)sv.Tag == 99072) //资产负债表
                {
                    // On the monthly balance sheet, row 41 holds the two grand totals. The left
                    // and right columns must agree for both the opening (2 vs 6) and closing (3 vs
                    // 7) amounts. The message gives the printed line numbers, not sheet rows.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text)
                        ||
                       TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text)
                        )
                    {
                        // Returning at the first failure means later checks on this sheet are not
                        // run. The caller decides whether to switch to this sheet.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行数据不等于64行数据");
                        return false;
                    }
                }
                if ((int)sv.Tag == 99071) //资产负债表年报
                {
                    // Same balance rule for the annual balance sheet, whose totals sit on row 27.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 6].Text)
                        ||
                       TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n17行数据不等于38行数据");
                        return false;
                    }
                }
                if ((int)sv.Tag == 99076) //会计报告审计报告
                {
                    // Each required field is trimmed first, so a cell holding only spaces counts
                    // as empty. The cursor is moved to the first empty field found.
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == String.Empty)
                    {
                        // Each audit field has its own message and moves the cursor to itself.
                        // Fields are tested top to bottom, left to right.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 3].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计会计师事务所不允许为空！");
                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    if (sv.Cells[4, 1].Text.Trim() == "" || sv.Cells[4, 1].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n报告编号不允许为空！");
                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    if (sv.Cells[4, 3].Text.Trim() == "" || sv.Cells[4, 3].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n签字注册会计师不允许为空！");
                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计报告内容不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }
                // All eight note rows are required, the same cells SaveSheet7 stores. The message
                // is shared, but SetActiveCell shows which row is empty.
                if ((int)sv.Tag == 99077) //会计附注
                {
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == String.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                }

                if ((int)sv.Tag == 99078) //会计附注说明
                {
                    // The monthly schedule has a fixed block of rows 8–13. Every amount column
                    // from 10 to the last column must hold text; the reset code fills these with
                    // "0.00".
                    for (int i = 8; i <= 13; i++)
                    {
                        // The upper bound is the live ColumnCount, so every column from 10 to the
                        // sheet's right edge must be filled.
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == String.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }
                if ((int)sv.Tag == 99079) //会计附注附表
                {
                    // The annual schedule has a variable number of rows, so every row from 8 to
                    // the end is checked, starting at amount column 10.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        // Rows added with Add_Line start with "0.00" in these columns, so they
                        // pass this part until an amount is blanked.
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == String.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }



                #region 填写校验
                // This second block runs only once every amount cell is filled, so a row with a
                // blank amount reports that before any text problem.
                if ((int)sv.Tag == 99079) //会计附注附表
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {

                        #region 项目名称判定
                        // Text columns are checked in the order 1 to 5, then the conditional
                        // columns 6–8, then 9. Each miss moves the cursor to that cell.
                        if (sv.Cells[i, 1].Text.Trim() == "" || sv.Cells[i, 1].Text.Trim() == String.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目名称存在空值，请填写！");
                            sv.SetActiveCell(i, 1);
                            return false;
                        }
                        #endregion
                        #region 项目编号项目判定
                        if (sv.Cells[i, 2].Text.Trim() == "" || sv.Cells[i, 2].Text.Trim() == String.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目编号存在空值，请填写！");
                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                        #endregion
                        #region 研发形式判定
                        if (sv.Cells[i, 3].Text.Trim() == "" || sv.Cells[i, 3].Text.Trim() == String.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发形式存在空值，请填写！");
                            sv.SetActiveCell(i, 3);
                            return false;
                        }
                        #endregion
                        #region 资本化.费用化支出选项判定
                        if (sv.Cells[i, 4].Text.Trim() == "" || sv.Cells[i, 4].Text.Trim() == String.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资本化、费用化支出选项存在空值，请填写！");
                            sv.SetActiveCell(i, 4);
                            return false;
                        }
                        #endregion
                        #region 项目实施状态判定
                        if (sv.Cells[i, 5].Text.Trim() == "" || sv.Cells[i, 5].Text.Trim() == String.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目实施状态存在空值，请填写！");
                            sv.SetActiveCell(i, 5);
                            return false;
                        }
                        #endregion

                        #region 判断生成条件
                        // Columns 6 and 7 are required only when the research form is "委托研发". For
                        // other forms they may be blank.
                        switch (sv.Cells[i, 3].Text.Trim())
                        {
                            case "委托研发":
                                if (sv.Cells[i, 6].Text.Trim() == "" || sv.Cells[i, 6].Text.Trim() == String.Empty)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n委托方与受托方是否存在关联关系选项存在空值，请填写！");
                                    sv.SetActiveCell(i, 6);
                                    return false;
                                }
                                if (sv.Cells[i, 7].Text.Trim() == "" || sv.Cells[i, 7].Text.Trim() == String.Empty)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n是否委托境外选项存在空值，请填写！");
                                    sv.SetActiveCell(i, 7);
                                    return false;
                                }
                                break;
                            default:
                                break;
                        }
                        #endregion

                        #region 判断生成条件
                        // The research result (column 8) is required only when the project status
                        // is "已完成". For "未完成" that cell is cleared and locked elsewhere.
                        switch (sv.Cells[i, 5].Text.Trim())
                        {
                            case "已完成":
                                if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == String.Empty)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                    sv.SetActiveCell(i, 8);
                                    return false;
                                }
                                break;
                            default:
                                break;
                        }
                        #endregion

                        #region 研发成果证书号判定
                        // The certificate number in column 9 is required on every row, whatever
                        // the status.
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == String.Empty)
                        {
                            // Same message style as the other text checks. The row loop ends at
                            // the first row that fails.
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                        #endregion





                    }
                }
                #endregion


            }
            #endregion 公式校验
            // Reached when formula checking is off or every test for this tag passed. Reports
            // 99073, 99074 and 99075 have no tests, so they pass whenever this method is called.
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 点击保存时 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Any cell still being edited is committed first, so the check and save see what is on
            // screen.
            this.fpSpread1.StopCellEditing();
            // The check and the chosen save run in one try. A failure in either shows one warning,
            // and the editing flag stays set.
            try
            {
                // Only the active sheet is checked and saved. Edits on other sheets stay pending
                // until they are saved there or through Save All.
                if (!this.Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                // The tag picks one save method; a tag outside 99071–99079 saves nothing.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99072) //资产负债表
                {
                    SaveSheet1(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99071) //资产负债表年报
                {
                    SaveSheet2(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99073) //收支表年报
                {
                    SaveSheet3(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99074) //净资产变年报
                {
                    SaveSheet4(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99075) //支出明细表年报
                {
                    SaveSheet5(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99076) //会计报告审计报告
                {
                    SaveSheet6(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99077) //会计附注
                {
                    SaveSheet7(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99078) //附表
                {
                    SaveSheet8(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 99079) //附表年报
                {
                    SaveSheet9(this.fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");

                // The sheet is marked unsaved-free only after a save without an exception.
                // tsbDeclare_Click refuses to declare while any sheet is marked as editing.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Nothing is rolled back here, so a header added before the failure stays in
                // storage.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // This log entry is written even when the check fails or the save throws, because it
            // sits outside the try block.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-医院-保存数据");
        }


        /// <summary>
        /// 保存资产负债月表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // BDH from the tag is used only to read the formula flag. The header lookup and
            // creation below use the literal 99072.
            int BDH = (int)sheet.Tag;

            #region 变量声明
            // Same period choice as LoadCWBB1, so save and load meet on the same header.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 申报信息表
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99072, bssj);

            // A declaration header (TS_BB_BSY) is created on first save for this unit, report and
            // period. It is then read back so Declare_Model carries the BXH key assigned by the
            // store.
            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99072,
                    SSSQ = bssj,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                // Add is followed by a fresh GetModel so the header carries its stored BXH. If
                // that read still returns null, the detail save below is skipped, while the log
                // and the status display still run.
                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99072, bssj);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                // SFGSJY records whether formula checking was on for this report, so LoadCWBB1 can
                // restore the toggle next time.
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                // Update runs on every save, also right after a creation, and rewrites the header
                // with the current SFGSJY.
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion
                #region 兼容以前的资产负债表

                // Left items are collected before right items. The list holds columns 0–3 of rows
                // 5–41 first, then columns 4–7 of the same rows.
                List<TS_CW_SYDWKJZD_CH_Zcfzb_yb> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_Zcfzb_yb>();
                // Rows 5–41 hold two items per row: columns 0–3 on the left and 4–7 on the right.
                // They are stored as separate records keyed by their own line number.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_CH_Zcfzb_yb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_yb();
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_yb
                    {
                        BXH = Declare_Model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Rows whose line-number cell gives 0 (headings or blank cells) are not
                    // stored. Loading matches on line number, so they could not be found again
                    // anyway.
                    if (new_Declare_Model.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }
                // A second pass over the same rows collects the right-hand items, which carry
                // their own line numbers in column 5.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_CH_Zcfzb_yb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_yb();
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_yb
                    {
                        BXH = Declare_Model.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    // A right-hand line cell giving 0 is skipped the same way as on the left.
                    if (new_Declare_Model.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }

                // DeleteAddTran replaces the whole set of detail rows for this BXH. A line removed
                // from the list is therefore removed from storage.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcfzb_yb().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);

                #endregion
            }
            #endregion
            // SaveSheet1 writes its own log entry, so a single save from tsbSave_Click records two
            // entries.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-资产负债表月报-保存数据");
            // The status display is refreshed with the period string used for the header.
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 保存资产负债年表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            // As in SaveSheet1, the tag feeds only the formula flag.
            int BDH = (int)sheet.Tag;

            #region 变量声明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 申报信息表
            // The header key is the literal 99071 with the period string, the same key LoadCWBB2
            // reads.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99071, bssj);

            // Created on first save and read back for its BXH, as in SaveSheet1.
            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99071,
                    SSSQ = bssj,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99071, bssj);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                // SFGSJY is refreshed on every save, so the next load restores the toggle as it
                // was at this save.
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion
                #region 兼容以前的资产负债表

                // Collects rows 4–27, the range LoadCWBB2 fills. Row 27 holds the totals
                // Check_Data compares.
                List<TS_CW_SYDWKJZD_CH_Zcfzb_nb> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_Zcfzb_nb>();
                for (int i = 4; i <= 27; i++)
                {
                    TS_CW_SYDWKJZD_CH_Zcfzb_nb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_nb();
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_nb
                    {
                        BXH = Declare_Model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Line number 0 is dropped, so LoadCWBB2's unguarded match never meets a
                    // stored LC of 0 coming from this save.
                    if (new_Declare_Model.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }
                // The right-hand items, columns 4–7, are read in a second pass.
                for (int i = 4; i <= 27; i++)
                {
                    TS_CW_SYDWKJZD_CH_Zcfzb_nb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_nb();
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcfzb_nb
                    {
                        BXH = Declare_Model.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (new_Declare_Model.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }

                // Replaces the whole annual balance detail for this BXH with the rows just
                // collected.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcfzb_nb().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);

                #endregion
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-资产负债表年报-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 保存收入支出表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            // The tag is read only for the formula flag.
            int BDH = (int)sheet.Tag;

            #region 变量声明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 申报信息表
            // The header key is the literal 99073 with the period string.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99073, bssj);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99073,
                    SSSQ = bssj,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99073, bssj);
            }
            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_Srzcb> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_Srzcb>();

                // Thirteen records are written, one for each row from 4 to 16, whatever the cells
                // contain.
                for (int i = 4; i <= 16; i++)
                {
                    TS_CW_SYDWKJZD_CH_Srzcb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Srzcb();
                    // Income/expense rows are stored by sheet row (LC = i, 4–16) with all three
                    // blocks side by side. Rows with blank line numbers are kept, unlike the
                    // balance sheet.
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Srzcb
                    {
                        BXH = Declare_Model.BXH,
                        LC = i,
                        SRXM = sheet.Cells[i, 0].Text.Trim(),
                        SR_LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SR_QMLJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),

                        ZCXM = sheet.Cells[i, 3].Text.Trim(),
                        ZC_LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        ZC_QMLJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),

                        JYXM = sheet.Cells[i, 6].Text.Trim(),
                        JY_LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 7].Text),
                        JY_BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        JY_QMLJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)
                    };

                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }


                // Replaces all thirteen income/expense records under this BXH.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_Srzcb().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-收入支出表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 保存净资产变动情况表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            // The tag is read only for the formula flag.
            int BDH = (int)sheet.Tag;

            #region 变量声明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 申报信息表
            // The header key is the literal 99074 with the period string.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99074, bssj);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99074,
                    SSSQ = bssj,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99074, bssj);
            }
            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_Jzcbdb> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_Jzcbdb>();

                // Eighteen rows, 6–23, are stored even when their line cell gives 0. LoadCWBB4
                // ignores records with LC 0 when filling, so such rows are not filled on load.
                for (int i = 6; i <= 23; i++)
                {
                    TS_CW_SYDWKJZD_CH_Jzcbdb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Jzcbdb();
                    // The net-asset change amounts are read with GetDecimalFromCellText and
                    // stored as decimals.
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Jzcbdb
                    {
                        BXH = Declare_Model.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        GDJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        SYJJ_XJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        SYJJ_YBJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        SYJJ_TZJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        ZYJJ_XJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        ZYJJ_XGJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        ZYJJ_FLJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        ZYJJ_YLJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        ZYJJ_ZFJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        ZYJJ_QTJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        CZBTJZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        ZKJC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)
                    };

                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }


                // Replaces the eighteen net-asset records under this BXH.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_Jzcbdb().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-净资产变动情况表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }
        /// <summary>
        /// 保存支出明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5(SheetView sheet)
        {
            // The tag is read only for the formula flag.
            int BDH = (int)sheet.Tag;

            #region 变量声明
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bssj = null;
            switch (nCWYJNBZ)
            {
                case 1:
                    bssj = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bssj = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bssj = TS_SB_Date.YearString;
                    break;
                default:
                    bssj = TS_SB_Date.MonthString;
                    break;
            }
            #endregion
            #region 申报信息表
            // The header key is the literal 99075 with the period string.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99075, bssj);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99075,
                    SSSQ = bssj,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99075, bssj);
            }
            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_Zcmxb> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_Zcmxb>();

                // Expense detail is stored as rows 5–13, nine rows with LC equal to the sheet row.
                // LoadCWBB5 puts record k back at row k+5, so order decides placement.
                for (int i = 5; i <= 13; i++)
                {
                    TS_CW_SYDWKJZD_CH_Zcmxb new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcmxb();
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_Zcmxb
                    {
                        BXH = Declare_Model.BXH,
                        LC = i,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        JBGZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BZGZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        QTGZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        ZGFLF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        SHBZF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        ZXJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        GWF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        SBGZF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        XSF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        YWF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        YWZDF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        QTFY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        BZ = sheet.Cells[i, 14].Text.Trim(),
                    };

                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }


                // Replaces the nine expense-detail records under this BXH.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_Zcmxb().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-支出明细表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, bssj);
        }

        /// <summary>
        /// 保存会计报告审计报告
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet6(SheetView sheet)
        {
            // The tag is used only for the formula flag; the header key is the literal 99076.
            int BDH = (int)sheet.Tag;

            #region 变量声明

            // nd is the four-digit current year, so a report saved on either side of a year change
            // lands under two different headers.
            string nd = DateTime.Now.ToString("yyyy");
            #endregion
            #region 申报信息表
            // The audit report, notes and schedules use the current calendar year as their period,
            // not the month/season/year setting used by the statements.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99076, nd);

            // Created on first save under SSSQ = nd and read back for its BXH.
            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99076,
                    SSSQ = nd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99076, nd);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                // A one-element list, because DeleteAddTran takes a list even for the single audit
                // record.
                List<TS_CW_SYDWKJZD_CH_SJBG> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_SJBG>();

                TS_CW_SYDWKJZD_CH_SJBG new_Declare_Model = new TS_CW_SYDWKJZD_CH_SJBG();
                // The audit report is a single record with LC fixed at 1. The year comes from cell
                // (2,1), which LoadCWBB6 stamps with the current year.
                new_Declare_Model = new TS_CW_SYDWKJZD_CH_SJBG
                {
                    BXH = Declare_Model.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };

                this.fpSpread1.StopCellEditing();
                lstCW_Zcfzb.Add(new_Declare_Model);


                // Replaces the audit record under this BXH. Every field is stored trimmed.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_SJBG().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-测绘事业单位-会计报告审计报告-保存数据");
            // The status display gets the year rather than the period string the statements use.
            FpSOperater.DisplayBBZT(this.fpSpread1, nd);
        }
        /// <summary>
        /// 保存会计附注
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet7(SheetView sheet)
        {
            int BDH = (int)sheet.Tag;

            #region 变量声明

            // Same current-year period as the audit report.
            string nd = DateTime.Now.ToString("yyyy");
            #endregion
            #region 申报信息表
            // The header key is the literal 99077 with the year, as read by LoadCWBB7.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99077, nd);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99077,
                    SSSQ = nd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99077, nd);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_KJFZ> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_KJFZ>();

                TS_CW_SYDWKJZD_CH_KJFZ new_Declare_Model = new TS_CW_SYDWKJZD_CH_KJFZ();
                // The notes are one record whose eight texts sit in every other row of column 0,
                // rows 5 to 19.
                new_Declare_Model = new TS_CW_SYDWKJZD_CH_KJFZ
                {
                    BXH = Declare_Model.BXH,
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

                this.fpSpread1.StopCellEditing();
                lstCW_Zcfzb.Add(new_Declare_Model);


                // Replaces the notes record for this BXH.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_KJFZ().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-测绘事业单位-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, nd);
        }
        /// <summary>
        /// 保存会计附注附表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet8(SheetView sheet)
        {
            int BDH = (int)sheet.Tag;

            #region 变量声明

            string nd = DateTime.Now.ToString("yyyy");
            #endregion
            #region 申报信息表
            // The header key is the literal 99078 with the current year.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99078, nd);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99078,
                    SSSQ = nd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99078, nd);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_FZZHZB_ZB> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_FZZHZB_ZB>();
                // The row count is taken from sheet. LC and XH number data rows from 1:
                // sheet row 8 gives 1, row 9 gives 2.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_SYDWKJZD_CH_FZZHZB_ZB new_Declare_Model = new TS_CW_SYDWKJZD_CH_FZZHZB_ZB();
                    // Only the name in column 1 and the amounts in columns 10–56 are stored for
                    // the monthly schedule. Columns 2–9 are not kept, and LoadCWBB8 restores only
                    // the amounts.
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_FZZHZB_ZB
                    {
                        BXH = Declare_Model.BXH,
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
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text)
                    };

                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }


                // Replaces every schedule row for this BXH with the rows now on the sheet.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_FZZHZB_ZB().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-测绘事业单位-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, nd);
        }
        /// <summary>
        /// 保存会计附注附表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet9(SheetView sheet)
        {
            int BDH = (int)sheet.Tag;

            #region 变量声明

            string nd = DateTime.Now.ToString("yyyy");
            #endregion
            #region 申报信息表
            // The header key is the literal 99079 with the current year, read by LoadCWBB9.
            TS_BB_BSY Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99079, nd);

            if (Declare_Model == null)
            {
                TS_BB_BSY Declare_Model_Show = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99079,
                    SSSQ = nd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(Declare_Model_Show);
                Declare_Model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99079, nd);
            }

            #endregion
            #region 附表/附行资产负债表
            if (Declare_Model != null)
            {
                #region 更新申报信息表
                Declare_Model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(Declare_Model);
                #endregion



                List<TS_CW_SYDWKJZD_CH_FZZHZB_FB> lstCW_Zcfzb = new List<TS_CW_SYDWKJZD_CH_FZZHZB_FB>();
                // Same numbering as the monthly schedule: row 8 becomes item 1. Every row present
                // on the sheet, including rows added with Add_Line, is stored.
                for (int i = 8; i < sheet.RowCount; i++)
                {
                    TS_CW_SYDWKJZD_CH_FZZHZB_FB new_Declare_Model = new TS_CW_SYDWKJZD_CH_FZZHZB_FB();
                    // Text columns 1–9 are stored trimmed and amounts 10–56 as decimals, the same
                    // positions LoadCWBB9 writes back.
                    new_Declare_Model = new TS_CW_SYDWKJZD_CH_FZZHZB_FB
                    {
                        BXH = Declare_Model.BXH,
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
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text)
                    };

                    this.fpSpread1.StopCellEditing();
                    lstCW_Zcfzb.Add(new_Declare_Model);
                }


                // Because the whole set is replaced, rows removed with delete_lin_Click disappear
                // from storage on the next save.
                BLLInstance.CreateTS_CW_SYDWKJZD_CH_FZZHZB_FB().DeleteAddTran(Declare_Model.BXH, lstCW_Zcfzb);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-测绘事业单位-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, nd);
        }

        /// <summary>
        /// 按下回车键转化为按下Tab键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into Tab so the cursor moves to the next cell instead of ending the
            // edit in place.
            if (e.KeyData == Keys.Return)
            {
                //回车键ASCii码是13
                SendKeys.SendWait("{Tab}");
            }
        }
        #endregion 保存

        #region 其它事件
        /// <summary>
        /// Raised by the spreadsheet and also called directly, with null arguments, from Shown,
        /// Save_SB_All and tsbExport_Click. Neither argument is read.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {

            // This handler only does work after a sheet tab click, or after a caller sets
            // bIsClickSheet itself. Changing the active sheet from code with the flag false is
            // ignored, so loading does not re-enter.
            if (this.fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // Rows can be added or removed only on the annual schedule (99079). Its data rows
            // start at row 8, and every other sheet has a fixed layout.
            if ((int)fpSpread1.ActiveSheet.Tag == 99079)
            {
                // The row add and delete buttons are shown only for the annual schedule. Add_Line
                // and delete_lin_Click both work on ActiveSheet.
                this.add_lin.Visible = true;
                this.delete_lin.Visible = true;
            }
            else
            {
                this.add_lin.Visible = false;
                this.delete_lin.Visible = false;
            }
            // The flag is cleared before loading. Any ActiveSheet change raised while the sheet is
            // filled then returns at the guard above.
            bIsClickSheet = false;
            // The template must be loaded before Load_SB_Data, which throws if IsLoadXML is still
            // false for this report.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);

            // Load_SB_Data fills the sheet once and applies formula settings on every visit.
            this.Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);

            // Instructions are loaded for the active report after its data.
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);

            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (nCWYJNBZ)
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
            // The declaration lock is checked against report number 99072 for the whole form,
            // whichever sheet is active. The same key is used in tsbDeclare_Click,
            // tsbResetDeclare_Click and UpdateSBState.
            FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), strSSSQ);
        }

        /// <summary>
        /// Setting the flag here is what lets the next ActiveSheetChanged load the sheet. Code that
        /// switches sheets calls this method first for the same reason.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// 窗体关闭状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Uses the same per-report flags as tsbDeclare_Click. EditChange and tsbFormula_Click
            // set them, and successful saves clear them.
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1);
        }


        /// <summary>
        /// 标识为已编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // The flag is keyed by the active tag, so editing two sheets sets two flags and saving
            // one clears only its own.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// Only the active sheet is cleared. Stored data is not changed until the next save.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // This period string, together with the active tag, decides whether editing is
            // allowed.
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
            // Clearing is refused when TS_SB_Declare.IfCanEditMsg returns false for this report
            // and period.
            if (!TS_SB_Declare.IfCanEditMsg((int)this.fpSpread1.ActiveSheet.Tag, strSSSQ))
            {
                return;
            }

            // Any answer other than OK leaves the sheet untouched.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // The open edit is committed before clearing, so the typed value does not come
                // back after ClearData.
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                SheetView sv = this.fpSpread1.ActiveSheet;
                // Both lists are reused for every row and cleared at the start of each, so each
                // row gets fresh combo items.
                List<String> lst_Null = new List<string>();
                List<String> lst_Wtyf = new List<string>();

                // ClearData empties the sheet. For the annual schedule, the combo lists and the
                // result-cell lock are then rebuilt per row from the remaining cells, and an empty
                // status locks the result cell.
                if (int.Parse(this.fpSpread1.ActiveSheet.Tag.ToString()) == 99079)
                {
                    // Row 8 onward are the data rows of the annual schedule, the same range the
                    // checks and saves use.
                    for (int i = 8; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        lst_Null.Clear();
                        lst_Wtyf.Clear();
                        #region 判断编辑状态
                        // Unlike LoadCWBB9 and fpSpread1_CellClick, a blank or other status here
                        // also clears and locks the result cell. After a clear, every row with an
                        // empty status has column 8 locked.
                        if (sv.Cells[i, 5].Text == "未完成")
                        {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else if (sv.Cells[i, 5].Text == "已完成")
                        {
                            sv.Cells[i, 8].Locked = false;
                            sv.Cells[i, 8].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        }
                        else {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        #endregion
                        #region 设置委托研发                        
                        // A new ComboBoxCellType is built per row and column, so changing one
                        // row's items does not affect another row.
                        if (sv.Cells[i, 3].Text == "委托研发")
                        {
                            lst_Null.Add("存在");
                            lst_Null.Add("不存在");
                            ComboBoxCellType cbbinfo = new ComboBoxCellType();
                            cbbinfo.Items = lst_Null.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbbinfo;

                            lst_Wtyf.Add("委托境内");
                            lst_Wtyf.Add("委托境外");
                            ComboBoxCellType cbbinfo1 = new ComboBoxCellType();
                            cbbinfo1.Items = lst_Wtyf.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbbinfo1;
                        }
                        else
                        {

                            // For any other research form the only item is an empty string, so
                            // columns 6 and 7 cannot take a real answer.
                            lst_Null.Add("");
                            ComboBoxCellType cbbinfo = new ComboBoxCellType();
                            cbbinfo.Items = lst_Null.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = cbbinfo;

                            lst_Wtyf.Add("");
                            ComboBoxCellType cbbinfo1 = new ComboBoxCellType();
                            cbbinfo1.Items = lst_Wtyf.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = cbbinfo1;
                        }
                        #endregion
                    }
                }
                // After clearing, both schedules get "0.00" in every amount cell from column 10
                // on, so the empty-cell check in Check_Data passes for untouched amounts.
                if (int.Parse(this.fpSpread1.ActiveSheet.Tag.ToString()) == 99078 || int.Parse(this.fpSpread1.ActiveSheet.Tag.ToString()) == 99079)
                {
                    // Every amount cell from row 8 and column 10 out to the sheet's edges is reset
                    // to "0.00", the same value Add_Line gives new rows.
                    for (int i = 8; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            sv.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
        }

        #region 工具菜单顶部
        /// <summary>
        /// Removes the declaration for the BDH_99072 key and the current period. Saved report data
        /// is left as it is.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int year2 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string whichSeason = null;
            switch (year2)
            {
                case 1:
                    whichSeason = TS_SB_Date.MonthString;
                    break;
                case 2:
                    whichSeason = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    whichSeason = TS_SB_Date.YearString;
                    break;
                default:
                    whichSeason = TS_SB_Date.MonthString;
                    break;

            }
            // The declaration record is looked up by registration number, the BDH_99072 key as a
            // string, and the period string.
            DeclarationInfo Sb_Remove_Model = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                 非会计制度企业_CW.BDH_99072.ToString(),
                                                                                 whichSeason);
            if (Sb_Remove_Model != null)
            {

                // The delete runs only after the user confirms with OK.
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deleting the declaration record unlocks the form. Every cell is then made
                    // focusable and black again to undo the declared look.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(Sb_Remove_Model.BXH);

                    // The status display is refreshed before the cells are restyled.
                    FpSOperater.DisplayBBZT(this.fpSpread1, whichSeason);
                    // Only the active sheet's cells are made focusable and black by this loop;
                    // other sheets are not touched here.
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            // StopCellEditing is called for each cell, before that cell's style is
                            // changed.
                            this.fpSpread1.StopCellEditing();
                            this.fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            this.fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Without a declaration record for this period there is nothing to reset.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The open edit is committed before Save_SB_All switches the active sheet.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Runs three passes: activate every sheet so it loads, check every loaded sheet, then save
        /// every loaded sheet. A failed check ends the method before any save.
        /// </summary>
        private void Save_SB_All()
        {
            // Assigned before the try so the catch block can always call Close.
            frmProgress fProgress = new frmProgress();
            try
            {
                // This first progress form is updated, but Show is never called on it; only the
                // save pass shows its form.
                fProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done; for example, sheet 3 of 9 gives 3*100/9 =
                    // 33.
                    fProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    // The label reads the i-th list entry, while the lookup below matches the
                    // sheet to its entry by tag.
                    fProgress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // Found by tag so its IsLoadData can be restored if loading throws.
                    // FirstOrDefault gives null when no entry carries the tag.
                    TS_XMLFileInfoEx loadInfo = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
                    // Remembered before the visit, because Load_SB_Data sets the flag before it
                    // fills.
                    bool wasLoaded = loadInfo.IsLoadData;
                    try
                    {
                        // Setting the click flag first is what lets the direct call to
                        // fpSpread1_ActiveSheetChanged run. Visiting every sheet this way makes
                        // each one load its XML and saved data before the checks below read it.
                        fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Puts back the flag as it was before this visit. A sheet that failed its
                        // first load is then skipped by the check and save passes instead of being
                        // saved half filled.
                        loadInfo.IsLoadData = wasLoaded;
                    }
                }
                fProgress.Close();

                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
                    // Sheets the user never opened were not filled, so they are skipped rather
                    // than checked as empty. FirstOrDefault returns null if no entry has this
                    // sheet's BDH.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }

                    // Checking stops at the first sheet that fails and makes it active, so nothing
                    // is saved unless every loaded sheet passes.
                    if (!Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        // bIsClickSheet was cleared by the last activation, so this switch shows
                        // the failing sheet without loading it again. Check_Data has already set
                        // its active cell.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                fProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                // A second progress form is created and shown for the save pass.
                fProgress.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent of sheets done. With nine sheets the bar reads 0, 11, 22 and
                    // so on up to 88, and it closes before reaching 100.
                    fProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    fProgress.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
                    // Sheets that were never loaded keep their stored data and are not saved over.
                    if (!pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag).IsLoadData)
                    {
                        continue;
                    }
                    // This loop saves every loaded sheet: the statements, the income/expense
                    // detail, the audit report, notes and schedules.
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99072) //资产负债表
                    {
                        SaveSheet1(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99071) //资产负债表年报
                    {
                        SaveSheet2(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99073) //收支表年报
                    {
                        SaveSheet3(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99074) //净资产变年报
                    {
                        SaveSheet4(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99075) //支出明细表年报
                    {
                        SaveSheet5(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99076) //会计报告审计报告
                    {
                        SaveSheet6(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99077) //会计附注
                    {
                        SaveSheet7(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99078) //附表
                    {
                        SaveSheet8(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 99079) //附表年报
                    {
                        SaveSheet9(this.fpSpread1.Sheets[i]);
                    }
                    // Each saved sheet has its editing flag cleared; skipped sheets keep theirs.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);

                }
                fProgress.Close();

                Activate();//有时候弹出窗体的时候窗口句柄会换到弹出窗口，然后保存成功报错
                MessageEx.ShowOkMsg("保存成功！");
            }

            catch (Exception ex)
            {
                fProgress.Close();

                Log.Error(ex);
                // A failure stops the loop. Sheets saved before it stay saved, those after it are
                // not saved, and their editing flags remain set.
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            // Reached after success or a caught error. The early return after a failed check skips
            // it.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }

        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report is flagged as edited, so what gets declared is
            // the stored data.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The dialog is modal. Its lists are read after it closes and before the using block
            // disposes it.
            using (frmTS_SB_Declare frm = new frmTS_SB_Declare())
            {
                frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.非会计制度企业_财务报表;
                frm.ShowDialog();

                // Only required reports that are not yet saved are listed. If there are results as
                // well, the results tab is selected last and is the one shown.
                List<TS_SB_SBReport> ReportDataList = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true)
                                                                   .ToList();
                // Required reports that are not yet saved go to the report grid, and its tab is
                // selected.
                if (ReportDataList.Count > 0)
                {
                    // Binding uses the designer columns, since auto-generation was turned off in
                    // Load.
                    this.dgvBXX.DataSource = ReportDataList;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                if (frm.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frm.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }
                // The lower panel opens, and the instructions button is checked, only when there
                // is something to show.
                if (ReportDataList.Count > 0 || frm.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                // The lock is refreshed after the dialog, whatever it returned, under the
                // BDH_99072 key and the current period.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.MonthString);
                        break;
                }
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user change which optional reports are shown, then rebuilds the sheets from the
        /// dialog's list.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> LstOldBB = new List<TS_XMLFileInfoEx>();
            string whichSeason = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    whichSeason = TS_SB_Date.MonthString;
                    break;
                case 2:
                    whichSeason = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    whichSeason = TS_SB_Date.YearString;
                    break;
                default:
                    whichSeason = TS_SB_Date.MonthString;
                    break;
            }

            frmTS_BB_SelEx temp = new frmTS_BB_SelEx(whichSeason);

            // The list is rebuilt from storage before the selection dialog opens. Whatever the
            // dialog returns replaces pubXMLFileLst, and the spreadsheet is reloaded from it.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list is assigned first. LoadTS_XMLFileInfo clears whatever pubXMLFileLst
            // refers to, so the old entries and their flags stay intact for the cancel path.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();//加载没保存的

            // The dialog receives the freshly built list, with visibility taken from the stored
            // selections.
            temp.pubXMLFileInfoLst = pubXMLFileLst;
            temp.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.非会计制度_财务报表quanGuo;
            if (temp.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstNewBB = temp.pubXMLFileInfoLst;
                for (int i = 0; i < lstNewBB.Count; i++)
                {
                    if (!lstNewBB[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstNewBB[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            LstOldBB.Add(lstNewBB[i]);
                            break;
                        }
                    }
                }
                // The entries built by LoadTS_XMLFileInfo start with both load flags false, so
                // each sheet is filled again from storage on its next activation. Unsaved edits in
                // the old sheets are not carried over.
                pubXMLFileLst = lstNewBB;

                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);

            }
            else
            {
                // On cancel the old list object is put back, with its flags and unsaved-edit
                // markers unchanged.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the open edit before the toggle changes.
            this.fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;

            // Toggling formula checking counts as an edit, so the change must be saved before
            // declaring.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Called by the toolbar event and directly by every loader after it sets Checked. It acts
        /// on the active sheet's tag.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The formula flag is stored per report, keyed by the active sheet's tag, so the
            // toggle applies only to the sheet in view.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            // EnableFormula is called after the flag for this report has been written.
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);

            // Red shows that checking is on; black shows it is off.
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            // The lower info panel follows the instructions button: checked shows it, unchecked
            // collapses it.
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Unlike the first pass of Save_SB_All, this progress form is shown.
            frmProgress fProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fProgress.Show();
                // Every sheet is visited first so each is loaded with its saved data before the
                // whole workbook is exported.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Same integer percent as in the save pass.
                    fProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    fProgress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and the loop goes on. Unlike in
                        // Save_SB_All, its IsLoadData is not restored.
                        Log.Error(ex);
                    }
                }
                fProgress.Close();
            }
            catch (Exception ex)
            {
                fProgress.Close();

                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // Export is skipped only when something outside the per-sheet try throws.
                return;
            }

            // The whole spreadsheet is exported, with the window title passed along.
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        /// <summary>
        /// 窗口全屏显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }
        #endregion

        #region Excel模板
        /// <summary>
        /// 下载Excel模板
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
                // The exception message is appended to the warning text.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void ExcelDownload()
        {
        }
        /// <summary>
        /// Excel模板导入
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
        /// Excel模板导入
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            // Only .xls is offered, the legacy binary format that HSSFWorkbook reads.
            openfiledialog.Filter = "Excel 文件(*.xls)|*.xls";
            // Nothing happens when the dialog is cancelled.
            if (openfiledialog.ShowDialog() == DialogResult.OK)
            {
                // The file is opened for reading only, and an exception while reading is shown by
                // tsbExcelImport_Click.
                FileStream file = new FileStream(openfiledialog.FileName, FileMode.Open, FileAccess.Read);
                // The file is opened as a legacy .xls workbook through NPOI, and only its first
                // sheet is taken.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
            }

        }
        #endregion

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal; the using block disposes the dialog after it closes.
            using (frmTS_SB_Result frm = new frmTS_SB_Result())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 刷新申报状态
        /// </summary>
        public void UpdateSBState()
        {

            // Public so other code can refresh the lock. It uses the same period mapping and
            // BDH_99072 key as the other lock calls.
            int nCWYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (nCWYJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, 非会计制度企业_CW.BDH_99072.ToString(), TS_SB_Date.MonthString);
                    break;

            }
        }



        /// <summary>
        /// Only the annual schedule reacts; clicks on other sheets do nothing.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            List<String> lst_Null = new List<string>();
            List<String> lst_Wtyf = new List<string>();
            SheetView sv = this.fpSpread1.ActiveSheet;
            // Here the tag is parsed from its string form, while elsewhere it is cast. Both give
            // the report number.
            if (int.Parse(this.fpSpread1.ActiveSheet.Tag.ToString()) == 99079)
            {
                // Changing the research form clears both dependent answers, so a value chosen for
                // "委托研发" does not stay once the form changes.
                if (e.Column == 3)
                {
                    sv.Cells[e.Row, 6].Text = "";
                    sv.Cells[e.Row, 7].Text = "";
                }
                // e.Row > 7 keeps the header rows out. The combo lists are set only on the two
                // dependent columns.
                if ((e.Column == 6 || e.Column == 7) && e.Row > 7)
                {

                    // The drop-down choices for columns 6 and 7 are rebuilt on each click from the
                    // current research form. For other forms the only choice is an empty entry.
                    if (sv.Cells[e.Row, 3].Text == "委托研发")
                    {
                        // Delegated research gets two real answers in each of the two columns.
                        lst_Null.Add("存在");
                        lst_Null.Add("不存在");
                        ComboBoxCellType cbbinfo = new ComboBoxCellType();
                        cbbinfo.Items = lst_Null.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbbinfo;

                        lst_Wtyf.Add("委托境内");
                        lst_Wtyf.Add("委托境外");
                        ComboBoxCellType cbbinfo1 = new ComboBoxCellType();
                        cbbinfo1.Items = lst_Wtyf.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbbinfo1;
                    }
                    else
                    {
                        // Other forms get a single empty item, so no answer can be chosen.
                        lst_Null.Add("");
                        ComboBoxCellType cbbinfo = new ComboBoxCellType();
                        cbbinfo.Items = lst_Null.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cbbinfo;

                        lst_Wtyf.Add("");
                        ComboBoxCellType cbbinfo1 = new ComboBoxCellType();
                        cbbinfo1.Items = lst_Wtyf.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbbinfo1;
                    }
                }

                // The result cell's lock is re-applied on any click outside the status column, so
                // a status picked in column 5 takes effect on the next click elsewhere.
                if (e.Column != 5 && e.Row > 7)
                {
                    #region 判断编辑状态
                    // There is no branch for a blank or other status, so the lock stays as it was.
                    if (sv.Cells[e.Row, 5].Text == "未完成")
                    {
                        sv.Cells[e.Row, 8].Text = "";
                        sv.Cells[e.Row, 8].Locked = true;
                        sv.Cells[e.Row, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }
                    else if (sv.Cells[e.Row, 5].Text == "已完成")
                    {
                        sv.Cells[e.Row, 8].Locked = false;
                        sv.Cells[e.Row, 8].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    }
                    #endregion
                }

            }

        }

        /// <summary>
        /// 增加一行
        /// </summary>
        private void Add_Line()
        {
            // Works on ActiveSheet, which LoadCWBB9 relies on being the sheet it fills.
            SheetView sheet = this.fpSpread1.ActiveSheet;
            // A row is inserted just before the last one, and the last row's formatting is copied
            // into it. The old last row then becomes the new last row, whose cells are blanked:
            // text columns 1–9 are emptied and amounts from column 10 get "0.00".
            sheet.AddRows(sheet.RowCount - 1, 1);
            // Worked example with RowCount 9: AddRows(8, 1) inserts a row at 8 and pushes the old
            // last row to 9. CopyRange then copies row 9, all columns, into row 8 with formatting,
            // and row 9 is blanked below.
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);
            // Text columns 1–9 of the new last row are emptied.
            for (int nCol = 1; nCol <= 9; nCol++)
            {
                sheet.Cells[sheet.RowCount - 1, nCol].Text = "";
            }
            // Amounts get "0.00", so the empty-cell check in Check_Data passes for untouched new
            // rows.
            for (int ncol = 10; ncol < sheet.ColumnCount; ncol++)
            {
                sheet.Cells[sheet.RowCount - 1, ncol].Text = "0.00";
            }
            int zh = 1;
            // Item numbers in column 0 are renumbered from 1 starting at row 8. With rows 8–10
            // present, they read 1, 2, 3.
            for (int k = 8; k < sheet.RowCount; k++)
            {
                sheet.Cells[k, 0].Text = zh.ToString();
                zh++;
            }

        }
        /// <summary>
        /// The button is visible only on the annual schedule, as set in
        /// fpSpread1_ActiveSheetChanged.
        /// </summary>
        private void add_lin_Click(object sender, EventArgs e)
        {
            Add_Line();
        }



        private void delete_lin_Click(object sender, EventArgs e)
        {
            // Commits the open edit so the row removed is the one the cursor is on, with its
            // current text.
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            // Deletion needs more than nine rows, so at least one data row (row 8) always remains.
            // The active cell must also be inside the data rows, at row 8 or below.
            if (sheet.RowCount > 9 && sheet.ActiveCell.Row.Index <= sheet.RowCount - 1 && sheet.ActiveCell.Row.Index >= 8)
            {
                // Worked example: rows 8–10 exist and the cursor is on 9. RowCount goes from 11 to
                // 10, and rows 8 and 9 are renumbered 1 and 2.
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                int zh = 1;
                for (int k = 8; k < sheet.RowCount; k++)
                {
                    sheet.Cells[k, 0].Text = zh.ToString();
                    zh++;
                }
            }
            else
            {
                // Shown when only one data row is left or the cursor is above row 8.
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
        }

    }
}
