/*
 * Lets the user fill in, save, import, export and declare three financial statements, each shown
 * as a sheet in fpSpread1 whose Tag is the report number 971, 972 or 973. On Shown,
 * LoadOD_XMLFileInfo builds pubXMLFileLst from the report table and the taxpayer's selection, the
 * sheets are built from that list, and fpSpread1_ActiveSheetChanged loads stored figures into
 * whichever sheet becomes active, but only when bIsClickSheet has been set just before. Every
 * period-dependent step turns PublicInfo.Sys_Comp.CW_YJNBZ into a period string (1 month, 2
 * quarter, 3 year, anything else month), and that string selects the OD_BB_BSY header whose BXH
 * owns the stored rows. Saving reads fixed row ranges and replaces all rows under that BXH, while
 * pubXMLFileLst carries each report's load, edit and formula state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_SY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 公用变量

        private decimal[] srzc;
        /// <summary>
        /// Period start string chosen by init_var from the filing frequency; it stays empty until
        /// the constructor calls init_var.
        /// </summary>
        private string sq_start = "";

        private string sq_stop = "";
        /// <summary>
        /// Defaults to Single. frmOD_CW_SY_Load reads it once, so only a value set through
        /// ModuleType before the Load event changes the toolbar.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Single;
        /// <summary>
        /// One entry per report of category 97, sorted by OrderNo, holding the visible, mandatory,
        /// layout-loaded and data-loaded flags. It is also passed to FpSOperater, which keeps the
        /// editing and formula state by report number. Several loops index it by the same position
        /// as fpSpread1.Sheets, so its order has to match the sheet order.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// One-shot permission for fpSpread1_ActiveSheetChanged. A tab click or a caller about to
        /// switch or reload the active sheet sets it, and the handler clears it as soon as it runs.
        /// </summary>
        private bool bIsClickSheet = false;

        private string[] zcfzb;

        #endregion

        #region 构造函数
        /// <summary>
        /// The array sizes are fixed here; init_var also sizes zcfzb, so both are ready before any
        /// handler runs.
        /// </summary>
        public frmOD_CW_SY()
        {
            InitializeComponent();
            this.srzc = new decimal[100];
            init_var();
        }
        #endregion

        #region 属性赋值
        /// <summary>
        /// Read only in frmOD_CW_SY_Load, where Batch hides the declare button.
        /// </summary>
        public EnumModuleType ModuleType { get { return pubModuleType; } set { pubModuleType = value; } }

        /// <summary>
        /// Sets the period start and end strings from the filing frequency: 1 monthly, 2 quarterly,
        /// 3 yearly. Any other value falls back to monthly.
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ is read at call time, so a later frequency change is not reflected in
            // sq_start and sq_stop until init_var is called again.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
            }
            this.zcfzb = new string[150];
           
        }
        #endregion

        #region 窗体加载事件
        //读取加载XML文件，并生成表信息
        private void LoadOD_XMLFileInfo()
        {
            // The list is rebuilt from scratch on every call. tsbSelect_Click relies on this: it
            // swaps in an empty list, calls this method to get fresh entries for the dialog, and
            // then puts the old list back.
            this.pubXMLFileLst.Clear();

            // 97 is the category passed both here and to the selection query below, so both lists
            // cover the same set of reports.
            List<OD_BB_BXX> lst_bb_bxx = BLLInstance.CreateOD_BB_BXX().GetModelList(97);
            // Sorting by OrderNo sets the order the sheets are expected in, and the positional
            // loops in the save-all, export and import code depend on that order.
            lst_bb_bxx = lst_bb_bxx.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst_bb_bxx.Count; i++)
            {
                // Each new entry starts with neither layout nor data loaded. Mandatory reports
                // start visible, and optional ones stay hidden until the selection loop below
                // marks them.
                OD_XMLFileInfoEx model = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = lst_bb_bxx[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lst_bb_bxx[i].XmlPath),
                    IsMust = (lst_bb_bxx[i].IsMust == 1 ? 1 : 0) != 0,
                    IsVisible = (lst_bb_bxx[i].IsMust == 1 ? 1 : 0) != 0,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(model);
            }

            //事业单位报已移除
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 || PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                // Report 973 is dropped for monthly and quarterly filers, so it exists only for
                // yearly filing. SingleOrDefault throws if the list holds two 973 entries; if it
                // holds none, Remove gets null and leaves the list unchanged.
                pubXMLFileLst.Remove(pubXMLFileLst.SingleOrDefault(P => P.OD_BB_BXX.BDH == 973));
            }

            // Same frequency-to-period mapping as init_var, but using the period's own string,
            // which is the key the selection table is queried with.
            string sSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = OD_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = OD_SB_Date.MonthString;
                    break;
            }
            //表信息中加载的是所有表，当期申报加载的就是需要申报的表
            IList<OD_BB_BXXSel> isy = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 97, sSSSQ);
            // Each selected report marks its matching entry visible. A selected report with no
            // matching entry is ignored, and no entry is ever hidden here, so mandatory reports
            // stay visible even when they are not selected.
            for (int i = 0; i < isy.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (isy[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        // Only the first entry with the matching report number is marked, so
                        // report numbers are expected to be unique in the list.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the form's Load event: hides the declare and feedback buttons in batch mode and
        /// sets up the bottom info panel, before any report data is loaded.
        /// </summary>
        private void frmOD_CW_SY_Load(object sender, EventArgs e)
        {
            EnumModuleType tempEmt = this.ModuleType;
            switch (tempEmt)
            {
                case EnumModuleType.Single:
                    break;
                case EnumModuleType.Batch:
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }

            // Pending window messages are processed here, before the splitter and grid settings
            // below are applied.
            Application.DoEvents();
            // The bottom panel starts collapsed. tsbTBSM_Click toggles it, and tsbDeclare_Click
            // opens it when there are results to show.
            scTBSM.Panel2Collapsed = true;
            // Places the splitter at two thirds of the height; the integer division runs first, so
            // a height of 509 gives 169 * 2 = 338.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // Both result grids show only the columns defined for them, since tsbDeclare_Click
            // later binds whole lists of report and result objects to them.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            // The feedback button is hidden in every mode, including single mode, whatever the
            // switch above left it as.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs on Shown rather than Load so the sheets are built after the window is on screen.
        /// Setting bIsClickSheet before the direct call lets the handler load the first active
        /// sheet.
        /// </summary>
        private void frmOD_CW_SY_Shown(object sender, EventArgs e)
        {
            // The order matters here. The list must exist before LoadSpreadSheetEx builds sheets
            // from it, and the sheets must exist before the active-sheet handler loads data into
            // one of them.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            switch (PublicInfo.Sys_Comp.QYDM)
            {
                // Only region code 22 gets the hint about switching the report category.
                case 22:
                    MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
                    break;
            }
        }
        #endregion

        #region 数据加载
        /// <summary>
        /// Loads stored data into the sheet tagged inBDH, at most once per sheet for the life of
        /// the list. The formula flag is reapplied on every call, but cell data is filled only on
        /// the first call, so later activations do not overwrite unsaved edits. The call throws if
        /// the sheet's XML layout is not loaded yet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries the tag, sv stays an empty SheetView, and the loaders below
            // would read blank cells.
            SheetView sv = new SheetView();
            // If several sheets carry the same tag, the last one wins. The (int) cast throws if
            // any sheet's Tag is not a boxed int.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // This pass only checks that the layout is loaded, so a missing layout stops the call
            // before the data-loaded flag below can change.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!(pubXMLFileLst[i].IsLoadXML))
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // tsbFormula is passed in, so the button is brought in line with this report
                    // on every activation, even when the stored data is not read again.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {        
                        return;
                    }
                    // The flag is set before the data is read, so a failing load is not retried on
                    // the next activation (全部保存 clears it when its own visit fails).
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // The loader is chosen by report number. Any other number reads nothing, even though
            // the data-loaded flag above has already been set.
            if (inBDH == 971)
            {
                LoadCW_SY_ZCFZ(sv);
            }
            if (inBDH == 972)
            {
                LoadCW_SY_SRZC(sv);
            }
            if (inBDH == 973)
            {
                LoadCW_SY_CZBZSRZCB(sv);
            }
        }

        //报表1,资产负债表
        private void LoadCW_SY_ZCFZ(SheetView sv)
        {
            // The period string picks the stored header for this taxpayer, report 971 and period.
            // The span text becomes the title line of the sheet.
            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            string spanText = string.Empty;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    spanText = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    spanText = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    spanText = OD_SB_Date.YearSpanString;
                    break;
                // In the default branch spanText stays as initialised, so row 2 of the title is
                // overwritten with it for an unrecognised frequency.
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }
            //header
            fpSpread1.ActiveSheet.Cells[2, 0].Text = spanText;
            // The title rows are written to fpSpread1.ActiveSheet rather than to sv, so they land
            // on the loaded sheet only while that sheet is active, which is the case when the
            // active-sheet handler calls this.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY d;
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 971, msg);
            // The saved SFGSJY flag restores the formula check state. With no saved record,
            // checking is switched on.
            if (d != null)
            {
                if (d.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly so that the flag is written for the active
                    // report and applied, even when Checked already had this value and the control
                    // raises no change event.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false; ;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched with a filter string built by appending the numeric
                // header key BXH.
                IList<OD_CW_SY_Zcfzb> lst = BLLInstance.CreateOD_CW_SY_Zcfzb().GetModelList("BXH=" + d.BXH);

                // A stored row whose LC equals neither column's line number is left out. A cell
                // whose text reads as 0 would match a stored row with LC 0.
                for (int i = 6; i < 34; i++)
                {
                    // Column 1 holds the left half's line number and column 5 the right half's.
                    // Matching is by LC, so the sheet layout, not the order of stored rows,
                    // decides which cells are filled.
                    int lc1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lst.Count; j++)
                    {
                        // Worked case: a stored row with LC 5 fills columns 2 and 3 of the sheet
                        // row showing 5 in column 1, or columns 6 and 7 if the 5 is in column 5.
                        // If both columns of the row show 5, both pairs are filled.
                        if (lst[j].LC == lc1)
                        {
                            sv.Cells[i, 2].Text = lst[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = lst[j].NCYE.ToString();
                        }

                        if (lst[j].LC == lc2)
                        {
                            sv.Cells[i, 6].Text = lst[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = lst[j].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        //报表2,收入支出表
        private void LoadCW_SY_SRZC(SheetView sv)
        {
            // Same period choice and title writing as the balance-sheet loader, applied to report
            // 972.
            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            string spanText = string.Empty;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    spanText = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    spanText = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    spanText = OD_SB_Date.YearSpanString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }
            //header
            fpSpread1.ActiveSheet.Cells[2, 0].Text = spanText;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // The column captions depend on the period: monthly filing shows this month and year
            // to date, yearly filing shows last year and this year. Quarterly filing keeps the
            // captions from the layout.
            if (iType1 == 1)
            {
                fpSpread1.ActiveSheet.Cells[4, 2].Text = "本月数";
                fpSpread1.ActiveSheet.Cells[4, 3].Text = "本年累计数";
            }
            else if (iType1 == 3)
            {
                fpSpread1.ActiveSheet.Cells[4, 2].Text = "上年数";
                fpSpread1.ActiveSheet.Cells[4, 3].Text = "本年数";
            }
            OD_BB_BSY d;
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 972, msg);
            if (d != null)
            {
                if (d.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false; ;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_SY_Srzcb> lst = BLLInstance.CreateOD_CW_SY_Srzcb().GetModelList("BXH=" + d.BXH);

                // With an empty detail list the amount cells keep what the layout holds, while the
                // formula flag above is still restored.
                if (lst.Count > 0)
                {
                    // Rows 5 to 29 are scanned, the same range SaveSheet2 stores. BQS fills column
                    // 2 and BNLJS fills column 3 of the row whose line number matches.
                    for (int i = 5; i < 30; i++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lst.Count; j++)
                        {
                            if (lst[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = lst[j].BQS.ToString();
                                sv.Cells[i, 3].Text = lst[j].BNLJS.ToString();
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
        }

        //报表3,财政补助收入支出表
        private void LoadCW_SY_CZBZSRZCB(SheetView sv)
        {
            // Same period choice and title writing as the other loaders, applied to report 973.
            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            string spanText = string.Empty;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    spanText = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    spanText = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    spanText = OD_SB_Date.YearSpanString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }
            //header
            fpSpread1.ActiveSheet.Cells[2, 0].Text = spanText;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();


            OD_BB_BSY d;
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 973, msg);
            if (d != null)
            {
                if (d.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false; ;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_SY_Czbzsrzcb> lst = BLLInstance.CreateOD_CW_SY_Czbzsrzcb().GetModelList("BXH=" + d.BXH);
                if (lst.Count > 0)
                {
                    // Rows 5 to 51 are scanned, the same range SaveSheet3 stores. BNS goes to
                    // column 2 and SNS to column 3 of the matching row.
                    for (int i = 5; i < 52; i++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lst.Count; j++)
                        {
                            if (lst[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = lst[j].BNS.ToString();
                                sv.Cells[i, 3].Text = lst[j].SNS.ToString();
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
        }

        /// <summary>
        /// Only the balance sheet has a rule here, and it applies only while formula checking is
        /// on. Row 33 must match across both halves for both amount columns; for example, 1000 in
        /// column 2 needs 1000 in column 6. The message calls these lines 47 and 21.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // The Tag is unboxed as int, so a sheet whose tag is not an int throws here before any
            // check runs.
            int iBDH = (int)sv.Tag;

            if (tsbFormula.Checked)
            {
                switch (iBDH)
                {
                    case 971:
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 6].Text)
                            || OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 7].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n47行数据不等于21行数据");
                            return false;
                        }
                        break;
                }
            }

            // Reports 972 and 973 always pass, and so does any sheet while the formula button is
            // unchecked.
            return true;
        }
        #endregion

        #region 保存数据
        //保存
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ending the edit first commits the value still open in a cell, so both the check and
            // the save read it.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns before anything is written, although the operation log
                // line at the end still runs.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Each report number has its own save routine, and at most one of the three
                // branches can match the active sheet.
                if ((int)fpSpread1.ActiveSheet.Tag == 971)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 972)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 973)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that did not throw, so a failed
                // save still counts as unsaved for IsEditing and tsbDeclare_Click.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether the save worked, failed or was stopped by
            // the check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-保存数据");
        }
        /// <summary>
        /// Saves the balance sheet for the current period. If there is no header record for
        /// taxpayer, report and period, one is added and then read back, because the row key BXH is
        /// only known after the insert.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int iBDH = (int)sheet.Tag;

            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY d;
            // The header is keyed by taxpayer, report number and period string. There is one per
            // report per period, and its BXH owns the detail rows.
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            if (d == null)
            {
                // A new header stores empty QSSJ and JZSJ, records the current local time in LRSJ,
                // and takes the report's current formula flag.
                OD_BB_BSY a = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = msg,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(a);
                d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            }

            // d can still be null if the read-back finds nothing. In that case no rows are
            // written, but the log entry below is still added.
            if (d != null)
            {
                // The formula flag is stored on every save, not only when the record is created.
                d.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(d);
                List<OD_CW_SY_Zcfzb> lst = new List<OD_CW_SY_Zcfzb>();
                
                // The left half is collected first, then the right half. Rows whose line number
                // reads as 0 are skipped, so blank or heading rows are not stored.
                for (int i = 6; i < 34; i++)
                {
                    OD_CW_SY_Zcfzb a = new OD_CW_SY_Zcfzb();
                    a.BXH = d.BXH;
                    a.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    a.QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    a.NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    if (a.LC != 0)
                    {
                        fpSpread1.StopCellEditing();
                        lst.Add(a);
                    }
                }
                // Both halves read sheet rows 6 to 33. The right half takes its line number from
                // column 5 and its amounts from columns 6 and 7, so one BXH holds at most 28 + 28
                // = 56 rows.
                for (int i = 6; i < 34; i++)
                {
                    OD_CW_SY_Zcfzb a = new OD_CW_SY_Zcfzb();
                    a.BXH = d.BXH;
                    a.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text);
                    a.QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text);
                    a.NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text);
                    if (a.LC != 0)
                    {
                        fpSpread1.StopCellEditing();
                        lst.Add(a);
                    }
                }
                // DeleteAddTran replaces every stored row under this BXH with the collected list,
                // so rows left out here are removed.
                BLLInstance.CreateOD_CW_SY_Zcfzb().DeleteAddTran(d.BXH, lst);
            }
            // This entry comes on top of the caller's own log entry, so a toolbar save writes two
            // log lines.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-资产负债表-保存数据");
        }

        /// <summary>
        /// Same flow as SaveSheet1 for the income and expenditure statement: one line-number
        /// column, rows 5 to 29.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // Same header lookup, creation and read-back as SaveSheet1, applied to report 972.
            int iBDH = (int)sheet.Tag;

            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY d;
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            if (d == null)
            {
                OD_BB_BSY a = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = msg,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(a);
                d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            }

            if (d != null)
            {
                d.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(d);
                List<OD_CW_SY_Srzcb> lst = new List<OD_CW_SY_Srzcb>();
                // At most 25 rows are stored, one per sheet row from 5 to 29 with a non-zero line
                // number. BQS is taken from column 2 and BNLJS from column 3.
                for (int i = 5; i < 30; i++)
                {
                    OD_CW_SY_Srzcb item = new OD_CW_SY_Srzcb();
                    item.BXH = d.BXH;
                    item.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    item.BQS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    item.BNLJS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    if (item.LC != 0)
                    {
                        fpSpread1.StopCellEditing();
                        lst.Add(item);
                    }
                }
                // All rows under this BXH are replaced by the list just built, including rows
                // whose line numbers no longer appear on the sheet.
                BLLInstance.CreateOD_CW_SY_Srzcb().DeleteAddTran(d.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-收入支出表-保存数据");
        }

        /// <summary>
        /// Same flow for the fiscal-subsidy statement, rows 5 to 51.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // Same header lookup, creation and read-back as SaveSheet1, applied to report 973.
            int iBDH = (int)sheet.Tag;

            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msg = null;
            switch (iType1)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY d;
            d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            if (d == null)
            {
                OD_BB_BSY a = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = msg,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(a);
                d = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, msg);
            }

            if (d != null)
            {
                d.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(d);
                List<OD_CW_SY_Czbzsrzcb> lst = new List<OD_CW_SY_Czbzsrzcb>();
                // At most 47 rows are stored, from sheet rows 5 to 51. BNS is taken from column 2
                // and SNS from column 3.
                for (int i = 5; i < 52; i++)
                {
                    OD_CW_SY_Czbzsrzcb item = new OD_CW_SY_Czbzsrzcb();
                    item.BXH = d.BXH;
                    item.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text);
                    item.BNS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                    item.SNS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    if (item.LC != 0)
                    {
                        fpSpread1.StopCellEditing();
                        lst.Add(item);
                    }
                }
                // As with the other statements, every stored row under BXH is replaced by this
                // list.
                BLLInstance.CreateOD_CW_SY_Czbzsrzcb().DeleteAddTran(d.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-财政补助收入支出表-保存数据");
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// Pressing Enter in the grid is turned into Tab, so the cursor moves across rather than
        /// down.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SendWait sends the Tab keystroke and waits until it has been processed before
                // the handler returns.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        //获得上期期末数
        private void LoadSQSJDB()
        {
            // Works only on the active sheet. The Tag check inside the loop decides which
            // statement's carry-forward rule applies.
            SheetView sv = fpSpread1.ActiveSheet;

            // The balance-sheet branch acts only for the list entry whose report number equals the
            // active tag, so its copying runs once per call.
            foreach (OD_XMLFileInfoEx item in pubXMLFileLst)
            {
                if ((int)sv.Tag == 971)
                {
                    if (item.OD_BB_BXX.BDH == (int)sv.Tag)
                    {
                        if ((int)sv.Tag == 971)//资产负债表只填入“期末数”，“年初数”从上期数据取 1
                        {
                            string skssqq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                skssqq = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                skssqq = OD_SB_Date.SeasonStringL;
                            }

                            // In the first month or first quarter of the year, the year-start
                            // balance is last period's closing balance QMYE. In any later period
                            // it is carried forward from last period's NCYE.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1))
                            {
                                OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 971, skssqq);
                                if (modelBSY != null)
                                {
                                    IList<OD_CW_SY_Zcfzb> lstZcfzb = BLLInstance.CreateOD_CW_SY_Zcfzb().GetModelList("BXH = " + modelBSY.BXH);
                                    // This walks the first 47 stored rows by position, so it
                                    // expects the prior period to hold at least 47 rows.
                                    for (int i = 1; i <= 47; i++)
                                    {
                                        for (int j = 6; j < 34; j++)
                                        {
                                            // Matching is by line number, as in the loaders. A
                                            // target cell whose text contains "--" is a
                                            // placeholder and is left untouched.
                                            if (OD_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text) == lstZcfzb[i - 1].LC)
                                            {
                                                if (!sv.Cells[j, 3].Text.Contains("--"))
                                                {
                                                    sv.Cells[j, 3].Text = lstZcfzb[i - 1].QMYE.ToString();
                                                }
                                            }
                                            if (OD_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text) == lstZcfzb[i - 1].LC)
                                            {
                                                if (!sv.Cells[j, 7].Text.Contains("--"))
                                                {
                                                    sv.Cells[j, 7].Text = lstZcfzb[i - 1].QMYE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 971, skssqq);
                                if (modelBSY != null)
                                {
                                    IList<OD_CW_SY_Zcfzb> lstZcfzb = BLLInstance.CreateOD_CW_SY_Zcfzb().GetModelList("BXH = " + modelBSY.BXH);

                                    // This branch checks for an empty list before indexing it,
                                    // while the first-period branch above indexes it directly.
                                    if (lstZcfzb.Count > 0)
                                    {
                                        for (int i = 1; i <= 47; i++)
                                        {
                                            for (int j = 6; j < 34; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text) == lstZcfzb[i - 1].LC)
                                                {
                                                    if (!sv.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        // Worked case: a monthly filer in March gets
                                                        // February's NCYE in each year-start cell. In
                                                        // January the first branch applies instead and
                                                        // copies the closing QMYE of the period named by
                                                        // MonthStringLast.
                                                        sv.Cells[j, 3].Text = lstZcfzb[i - 1].NCYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text) == lstZcfzb[i - 1].LC)
                                                {
                                                    if (!sv.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        sv.Cells[j, 7].Text = lstZcfzb[i - 1].NCYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)sv.Tag == 972)
                {
                    string skssqq = string.Empty;
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        skssqq = OD_SB_Date.MonthStringLast;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        skssqq = OD_SB_Date.SeasonStringLast;
                    }

                    // In the first month or quarter there is no year-to-date figure to carry
                    // forward, so nothing is copied.
                    if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1))
                    {
                    }
                    else
                    {
                        OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 972, skssqq);
                        if (modelBSY != null)
                        {
                            IList<OD_CW_SY_Srzcb> lstCZ = BLLInstance.CreateOD_CW_SY_Srzcb().GetModelList("BXH = " + modelBSY.BXH);
                            if (lstCZ.Count > 0)
                            {
                                // Rows are filled by list position starting at sheet row 5, not by
                                // line number, so the stored order must follow the sheet's row
                                // order.
                                for (int i = 0; i < lstCZ.Count; i++)
                                {
                                    // Only the year-to-date column 3 is filled, and column 2 for
                                    // the current period is left as it is. For a monthly filer in
                                    // May, April's BNLJS goes into column 3, row by row from row
                                    // 5.
                                    sv.Cells[i + 5, 3].Text = lstCZ[i].BNLJS.ToString();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when bIsClickSheet is set, by a tab click or by a caller that sets it first.
        /// The flag is cleared at once, so sheet changes made while loading do not start the load
        /// again.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // With no active sheet the handler returns before touching the flag, so the flag stays
            // set for the next change.
            if (fpSpread1.ActiveSheet == null) return;
            if (!bIsClickSheet) return;
            this.bIsClickSheet = false;
            //查看使用权限
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // Load_SB_Data throws when the sheet's layout is not loaded, and the exception leaves
            // this handler. Save_SB_All and tsbExport_Click catch it around their calls.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            // Same frequency-to-period mapping as the rest of the form, so the lock matches the
            // period the data was loaded for.
            int iType1 = PublicInfo.Sys_Comp.CW_YJNBZ;
            string msstr = string.Empty;
            switch (iType1)
            {
                case 1:
                    msstr = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msstr = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msstr = OD_SB_Date.YearString;
                    break;
                default:
                    msstr = OD_SB_Date.MonthString;
                    break;
            }
            // After loading, the sheet is locked or unlocked according to the declare state of
            // category 4 for the current period.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), msstr);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Other code calls this handler with null arguments to set the same flag right before
            // it switches sheets itself.
            this.bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Public query on the form's interface, the same test tsbDeclare_Click uses to refuse
            // declaring while edits are unsaved.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active report as unsaved. tsbFormula_Click calls this too, so
            // toggling formula checking also counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        // 自动计算
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Only report 972 for yearly filers is recalculated, and the rule runs after any cell
            // change on that sheet, not just after changes to its source cells.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 972)
            {
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    decimal cz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                    // When row 23 column 3 is zero or more, row 24 gets it added to row 8;
                    // otherwise row 24 copies row 8's text. Example: 150 and 1000 give 1150, while
                    // -150 and 1000 give 1000.
                    if (cz >= 0)
                    {
                        sv.Cells[24, 3].Text = (cz + OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text)).ToString();
                    }
                    else
                    {
                        sv.Cells[24, 3].Text = sv.Cells[8, 3].Text;
                    }
                }
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 重填
        /// </summary>
        private void tsClear_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }
            // The clear is refused when category 4 cannot be edited for the period.
            if (!(OD_SB_Declare.FxIfCanEditMsg(4)))
                return;
            // The clear happens only after the user confirms, and only the active sheet is
            // cleared.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // LoadSQSJ is called on the freshly cleared active sheet.
                LoadSQSJ();
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its value is included in the save-all.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        // 函数调用--保存数据
        private void Save_SB_All()
        {
            frmProgress myfrmProgress = new frmProgress();
            try
            {
                myfrmProgress = new frmProgress();
                myfrmProgress.ProValue = 0;
                myfrmProgress.Text = "正在保存报表...";
                // First pass: every sheet is activated once so that sheets never opened get their
                // stored figures before the third pass rewrites every sheet's stored rows.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress goes in whole-percent steps; with 3 sheets it shows 0, 33 and 66.
                    myfrmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // This label takes the name by list position, so it assumes pubXMLFileLst is
                    // in the same order as the sheets.
                    myfrmProgress.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // The entry is looked up by report number, not by position, so the undo below
                    // reaches the right entry even if list and sheet orders differ.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Records whether data was already loaded, so a failure in this pass undoes
                    // only the flag this pass set.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Resetting the flag lets the sheet be loaded again on a later visit, and
                        // the rethrow ends the whole save in the outer catch.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                myfrmProgress.Close();
                OD_XMLFileInfoEx fi;
                // Second pass: every loaded sheet is checked before anything is written, so one
                // failing sheet stops the save of all sheets and becomes the active sheet for the
                // user.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // fi is null when no entry has the sheet's report number, and the next line
                    // then throws into the outer catch.
                    fi = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // A sheet that was never loaded is skipped by the check, because its empty
                    // cells would not pass.
                    if (!fi.IsLoadData) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                myfrmProgress = new frmProgress();
                myfrmProgress.ProValue = 0;
                myfrmProgress.Text = "正在保存报表...";
                myfrmProgress.Show();
                // Third pass: every sheet is saved whether or not it was edited, and its editing
                // flag is cleared right after its own save.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    myfrmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    myfrmProgress.Text = String.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == 971)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 972)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 973)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                myfrmProgress.Close();
                // Brings focus back to this form after the progress window closes, before the
                // success message appears.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // Any failure, including a load failure rethrown by the first pass, ends up here.
                // Sheets saved before the failure stay saved, because each save routine writes on
                // its own.
                myfrmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-银行类-全部保存数据");
        }

        /// <summary>
        /// 申报功能相关在此方法中修改
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report in the list has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmOD_SB_Declare frmSBDeclare = new frmOD_SB_Declare();
            frmSBDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.CaiWuBaoBiao;
            // The dialog is modal, so its report and result lists are read only after it closes.
            frmSBDeclare.ShowDialog();

            //申报前验证

            List<OD_SB_SBReport> lstTemp = (from t in frmSBDeclare.LstReport where !t.IsSaved && t.IsMust select t).ToList();
            // Mandatory reports that were not saved go to one tab and declare results to the
            // other. When both exist, the results tab ends up selected.
            if (lstTemp.Count > 0)
            {
                dgvBXX.DataSource = lstTemp;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmSBDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmSBDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The panel is opened and the notes button checked together, so the button keeps
            // matching the panel's state.
            if (lstTemp.Count > 0 || frmSBDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The grid is locked again from the declare state of category 4 for the current
            // period, which the dialog may have changed.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// 报表打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #endregion

        #region 工具栏按钮事件
        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> pubXMLFileInLstEx = new List<OD_XMLFileInfoEx>();
            string msg = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    msg = OD_SB_Date.MonthString;
                    break;
                case 2:
                    msg = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    msg = OD_SB_Date.YearString;
                    break;
                default:
                    msg = OD_SB_Date.MonthString;
                    break;
            }
            // The dialog receives the current period string, worked out by the same mapping as
            // elsewhere.
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(msg);
            // The current list is set aside while a fresh one is built for the dialog, so the form
            // keeps its own list and flags if the dialog is cancelled.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.EnumOD_SB_UISZDM97;
            // On OK the form adopts the list the dialog hands back and rebuilds the sheets from
            // it. Its load flags are those of the freshly built entries, not the old ones.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileInLstEx2 = frm.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileInLstEx2.Count; i++)
                {
                    if (!pubXMLFileInLstEx2[i].IsVisible) continue;
                    for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                    {
                        if ((pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileInLstEx2[i].OD_BB_BXX.BJC) && !pubXMLFileLst[i].IsVisible)
                        {
                            pubXMLFileInLstEx.Add(pubXMLFileInLstEx2[i]);
                            break;
                        }
                    }
                }
                this.pubXMLFileLst = pubXMLFileInLstEx2;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// 公式及控制栏切换
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the flag against the active sheet's report and applies it. The button turns red
        /// while checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in the list for the active report before EnableFormula is called
            // with that same list and report number.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked == true)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The panel follows the button state, so the two stay in step whichever way the panel
            // was last opened.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                // Each sheet is activated first so sheets never opened get their stored data
                // before export. A failing sheet is logged and passed over, and the export still
                // runs.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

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
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // Receives the whole spread control and uses the form's caption in the export.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Excel下载个性化按钮事件
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Writes the built-in template that matches the active sheet. Any other report number
        /// throws, and the click handler shows that as a message.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            // This initial value is replaced in every branch that reaches the save dialog.
            byte[] filedata = System.Text.Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 971:
                    sfd.Title = "财务报表-事业类-资产负债表";
                    sfd.FileName = "财务报表-事业类-资产负债表";
                    filedata = Properties.Resources.Cwbb2013BxlLrb;
                    break;
                case 972:
                    sfd.Title = "财务报表-事业类-收入支出表";
                    sfd.FileName = "财务报表-事业类-收入支出表";
                    filedata = Properties.Resources.Cwbb2013BxlBdb;
                    break;
                case 973:
                    sfd.Title = "财务报表-事业类-财政补助收入支出表";
                    sfd.FileName = "财务报表-事业类-财政补助收入支出表";
                    filedata = Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            // The dialog appears only after the switch, so an unknown report number fails before
            // the user picks a path.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file, and the template bytes are written
                // in full.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(filedata, 0, filedata.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// The template is copied only if it exists under the application folder. An existing file
        /// at the chosen path is overwritten.
        /// </summary>
        private void FileDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            sfd.FileName = "研发费加计扣除模板";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                var yplj = Path.Combine(Application.StartupPath, "OnlineDeclare\\MuBan\\YFFJJKC\\研发费加计扣除模板.zip");
                var savepath = sfd.FileName;
                // If the template is absent, nothing is copied and no message is shown.
                if (File.Exists(yplj))
                {
                    if (sfd.CheckPathExists)
                    {
                        File.Copy(yplj, savepath, true);
                    }
                }
            }
        }
        /// <summary>
        /// Excel导入个性化按钮事件
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from opening the file or reading the workbook surface here as a message.
                // Errors inside a single sheet are caught within ExcelImport.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！" + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 文件下载个性化按钮事件
        /// </summary>
        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！" + "\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// The workbook must have at least as many sheets as the grid. Report 971 reads Excel sheet
        /// 0, 972 reads sheet 1 and 973 reads sheet 2, over the same rows and columns the save
        /// routines use. An error on one sheet is logged and the next sheet is still imported.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs1 = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                // HSSFWorkbook reads the binary .xls format, which matches the file filter above.
                NPOI.HSSF.UserModel.HSSFWorkbook wb1 = new NPOI.HSSF.UserModel.HSSFWorkbook(fs1);

                int spreadSheetCount = fpSpread1.Sheets.Count;//软件的表个数
                int sheetCount = wb1.NumberOfSheets;//Excel的表个数

                // Only too few workbook sheets is refused; extra sheets in the workbook are
                // ignored.
                if (spreadSheetCount > sheetCount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }

                if (spreadSheetCount <= sheetCount)
                {
                    frmProgress myfrmProgress = new frmProgress();
                    myfrmProgress = new frmProgress();
                    myfrmProgress.ProValue = 0;
                    myfrmProgress.Text = "正在导入报表...";
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        myfrmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                        myfrmProgress.Text = String.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                        try
                        {
                            // The flag is set before the switch, so an ActiveSheetChanged raised
                            // by the switch loads that sheet's stored data first. Imported values
                            // are then written over it, and Load_SB_Data's first-load guard keeps
                            // later activations from replacing them.
                            fpSpread1_SheetTabClick(null, null);
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                            if ((int)fpSpread1.ActiveSheet.Tag == 971)
                            {
                                // The Excel sheet index is fixed per report rather than taken from
                                // the grid position, so the workbook must keep the statements in
                                // the order 971, 972, 973.
                                NPOI.HSSF.UserModel.HSSFSheet sheet0Temp = (NPOI.HSSF.UserModel.HSSFSheet)wb1.GetSheetAt(0);
                                if (sheet0Temp != null)
                                {
                                    for (int j = 6; j < 34; j++)
                                    {
                                        // Row and column indexes are zero-based in both NPOI and
                                        // the grid, so Excel row j maps straight to grid row j. A
                                        // missing Excel row gives null here, GetCell then throws,
                                        // and the catch skips the rest of that sheet.
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet0Temp.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            // Only the balance sheet skips cells showing "--"; the
                                            // other two statements overwrite every cell in their
                                            // range.
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                // CREATE_NULL_AS_BLANK makes a missing cell read as
                                                // blank instead of null.
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row.GetCell(k, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (int k = 6; k <= 7; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row.GetCell(k, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-资产负债表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 972)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet0Temp = (NPOI.HSSF.UserModel.HSSFSheet)wb1.GetSheetAt(1);
                                if (sheet0Temp != null)
                                {
                                    for (int j = 5; j < 30; j++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet0Temp.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row.GetCell(k, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-收入支出表表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 973)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet0Temp = (NPOI.HSSF.UserModel.HSSFSheet)wb1.GetSheetAt(2);
                                if (sheet0Temp != null)
                                {
                                    for (int j = 5; j < 52; j++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet0Temp.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row.GetCell(k, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-财政补助收入支出表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }
                    myfrmProgress.Close();
                }
            }
        }
        #endregion

        #region 申报反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }
        #endregion

        #region 按申报期起止设置数据
        private void LoadSQSJ()
        {
            LoadcwYBSQSJ_DB();
        }

        private void LoadcwYBSQSJ_DB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        #endregion

        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Public entry point for refreshing the declare lock from outside the form. The period
            // choice matches the one in fpSpread1_ActiveSheetChanged and tsbDeclare_Click.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }
    }
}
