/*
 * Edits four financial statement sheets in a FarPoint spread and saves them, for the reporting
 * period that CW_YJNBZ selects (month, season or year). When the form is shown, LoadTS_XMLFileInfo
 * builds pubXMLFileLst, which holds the state every part shares for each sheet: visibility,
 * whether its XML and data are loaded, and its edit and formula flags. The spread's sheets are
 * built from that list. Activating a sheet goes through fpSpread1_ActiveSheetChanged, which loads
 * the layout, then Load_SB_Data sends the sheet's Tag (its BDH) to one LoadCWBB method, and
 * finally the fill instructions and declaration lock are applied. Saving sends the Tag to a
 * SaveSheet method, which finds or creates the period's header record and replaces that record's
 * detail rows. Save All and Export first activate every sheet so that each one is populated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using System.IO;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// The public members IsEditing, UpdateSBState and ModuleType are the ones reachable from
    /// outside the form; everything else runs from toolbar, spread or form events.
    /// </summary>
    public class frmTS_CW_QYKJZD_MH : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Buffer of 100 decimal slots created in the constructor.
        /// </summary>
        decimal[] srzc;
        /// <summary>
        /// Start of the current reporting period as a string, chosen by init_var with the same
        /// month, season or year mapping as the rest of the form.
        /// </summary>
        private string sq_start = "";
        /// <summary>
        /// End of the current reporting period as a string, set together with sq_start in init_var.
        /// </summary>
        private string sq_stop = "";
        /// <summary>
        /// Defaults to Declare, so the declare and feedback buttons are only hidden in Load when a
        /// caller sets Report before the form loads.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Declare;
        /// <summary>
        /// One entry per sheet definition in OrderNo order. Loading, saving, the edit and formula
        /// flags and every FpSOperater helper read this list. tsbSelect_Click replaces it as a
        /// whole.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Starts as an empty 150-slot array from init_var and is replaced by the init_str_model
        /// snapshot each time the balance sheet's data is loaded.
        /// </summary>
        string[] zcfzb;

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A tab click or code that is about to force an
        /// activation raises it, and the handler lowers it before loading.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// Controls are built first, then the buffers and period bounds. No stored data is read
        /// until the Shown event.
        /// </summary>
        public frmTS_CW_QYKJZD_MH()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 初始化变量：sq_start、sq_stop
        /// </summary>
        public void init_var()
        {
            // 1 is monthly, 2 is quarterly and 3 is yearly. Any other value falls back to monthly,
            // the same mapping every switch in this form uses.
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

            // Sized to 150 here. LoadCWBB1 later swaps in whatever array init_str_model returns,
            // so code that reads this must not assume that size.
            zcfzb = new string[150];
        }

        /// <summary>
        /// 从数据库中加载财务信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is cleared before refilling, so calling this again does not add duplicates.
            pubXMLFileLst.Clear();
            // Fetches the sheet definitions for this UI code and sorts them by OrderNo. That order
            // fixes the sheet order in the spread, and Save_SB_All and tsbExport_Click pair list
            // entries with sheets by index.
            List<TS_BB_BXX> lstBB = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.QYKJZD_MH);
            lstBB = lstBB.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBB.Count; i++)
            {
                // Each entry starts with neither XML nor data loaded. Required sheets are visible
                // from the start, and optional sheets stay hidden until the selection check below
                // marks them. The layout path is the definition's XmlPath under
                // StartupPath\TaxService\BBBY.
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx
                    {
                        TS_BB_BXX = lstBB[i],
                        PathAbsolute = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxService\\BBBY", lstBB[i].XmlPath),
                        IsMust = (lstBB[i].IsMust == 1) ? true : false,
                        IsVisible = (lstBB[i].IsMust == 1) ? true : false,
                        IsLoadXML = false,
                        IsLoadData = false
                    };
                pubXMLFileLst.Add(temp);

            }
            // The lookup key is the period's own string, not the start or end string that init_var
            // keeps. It uses the same 1/2/3 mapping with month as the fallback.
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // Selections are read for this taxpayer ID, this UI code and this period, so a choice
            // made for another period does not show optional sheets here.
            List<TS_BB_BXXSel> lstBxxSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.QYKJZD_MH, ssrq);
            for (int i = 0; i < lstBxxSel.Count; i++)
            {
                // The inner loop stops at the first entry with the same BDH. A duplicate selection
                // only sets the same flag again.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // A sheet that is not required becomes visible only if it was chosen for this
                    // taxpayer and period.
                    if (lstBxxSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        private void frmTS_CW_QYKJZD_MH_Load(object sender, EventArgs e)
        {
            // Report mode hides the declare and feedback buttons. Declare mode and any other value
            // keep the designer defaults.
            switch (ModuleType)
            {
                case EnumModuleType.Declare:
                    break;
                case EnumModuleType.Report:
                    tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Lets pending messages run so the toolbar changes show before the layout is set.
            Application.DoEvents();
            // The lower information panel starts collapsed. tsbTBSM_Click and tsbDeclare_Click
            // reopen it.
            scTBSM.Panel2Collapsed = true;
            // The upper panel gets two thirds of the splitter's height. For example, a height of
            // 509 gives 509 / 3 * 2 = 169 * 2 = 338.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // Both grids bind only the columns defined in the designer, so extra properties on the
            // bound objects add no columns.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback is hidden in every module type, not only in Report.
            this.tsbFeedback.Visible = false;
        }

        private void frmTS_CW_QYKJZD_MH_Shown(object sender, EventArgs e)
        {
            // The list must be filled before LoadSpreadSheetEx, which builds the sheets from it.
            // This call passes true, while tsbSelect_Click passes false when it rebuilds after a
            // selection.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            // The handler ignores sheet changes unless bIsClickSheet is set, so the flag is raised
            // first. Calling the handler directly loads the first visible sheet.
            fpSpread1_ActiveSheetChanged(null, null);
            // The hint about switching statement categories is shown only when the region code is
            // Zhejiang.
            if (PublicInfo.Sys_Comp.QYDM == (int)EnumQYDM.Zhejiang)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载财务报表数据
        /// </summary>
        /// <param name="inBDH">报单号</param>
        private void Load_SB_Data(int inBDH)
        {
            // The default keeps sv non-null, so the LoadCWBB methods can index it even when no
            // sheet's Tag matches.
            SheetView sv = new SheetView();
            // The loop does not break, so if two sheets shared a Tag the later one would be used.
            // Casting Tag to int requires every sheet to carry an int Tag.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Each sheet's Tag holds its BDH as an int. If no sheet matches, sv stays a new,
                // empty SheetView.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // fpSpread1_ActiveSheetChanged calls LoadSpreadSheetActiveEx just before this. The
            // exception is not caught here and reaches the caller, such as Save_SB_All's loop.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // A sheet's XML layout must be loaded before data can be placed into it.
                    if (!pubXMLFileLst[i].IsLoadXML)
                        throw new Exception("没有有加载XML");
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula-check setting is applied again on every activation. Data is read
                    // from storage only on the first activation of each sheet.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the LoadCWBB call runs, so a sheet whose load throws
                    // still counts as loaded when it is activated again.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            //资产负债表
            if (inBDH == 9971)
            {
                // Each BDH matches at most one of these branches. Any other BDH leaves the sheet
                // with only its layout, though it is already marked as loaded.
                LoadCWBB1(sv);
            }
            //利润表
            if (inBDH == 9972)
            {
                LoadCWBB2(sv);
            }
            //现金流量表
            if (inBDH == 9973)
            {
                LoadCWBB3(sv);
            }
            //应上缴弥补款项表
            if (inBDH == 9974)
            {
                LoadCWBB4(sv);
            }
        }

        #region 资产负债表

        /// <summary>
        /// 加载资产负债表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB1(SheetView sv)
        {
            // mb picks both ssrq, the key for stored records, and ssrqzs, the period span text
            // shown in the header.
            int mb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string ssrqzs = string.Empty;
            switch (mb)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    ssrqzs = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    ssrqzs = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Writes header cells on ActiveSheet, not on sv. This holds only because loading runs
            // while this sheet is active.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Drops the first seven characters of the period span text and shows the rest. Every
            // case sets ssrqzs.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = ssrqzs.ToString().Substring(7);


            // The taxpayer ID and name go into column 2 of header rows 1 and 2. The other three
            // sheets use the same cells.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looks up the header record by registration number, sheet code and period. A null
            // result means nothing has been saved for this sheet and period.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_ZCFZB, ssrq);
            if (oBSY != null)
            {
                if (oBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Setting Checked to the value it already has raises no CheckedChanged event,
                    // so the handler is called directly. This makes sure the stored flag reaches
                    // pubXMLFileLst and the formulas.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Gets all detail rows under this header's BXH. Each row carries a line number
                // (LC) and the NCS and QMS amounts.
                IList<TS_CW_QYKJZD_MH_Zcfzb> lstTemp = BLLInstance.CreateTS_CW_QYKJZD_MH_Zcfzb().GetModelList("BXH=" + oBSY.BXH);
                // Rows 5 to 44 carry two statement halves side by side. Column 1 holds the left
                // line number with amounts in columns 2 and 3, and column 5 holds the right line
                // number with amounts in columns 6 and 7. Each half is matched to stored rows by
                // LC.
                for (int i = 5; i <= 44; i++)
                {
                    int id1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int id2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // The last eight stored rows are left out of this match. Those are the 必备资料
                    // rows, which the loop below fills by position.
                    for (int j = 0; j < lstTemp.Count - 8; j++)
                    {
                        if (lstTemp[j].LC == id1)
                        {
                            sv.Cells[i, 2].Text = lstTemp[j].NCS.ToString();
                            sv.Cells[i, 3].Text = lstTemp[j].QMS.ToString();
                        }
                        if (lstTemp[j].LC == id2)
                        {
                            sv.Cells[i, 6].Text = lstTemp[j].NCS.ToString();
                            sv.Cells[i, 7].Text = lstTemp[j].QMS.ToString();
                        }
                    }
                }

                for (int i = 0; i <= 7; i++) //必备资料 序号
                {
                    // Reads the eight 必备资料 values by position (indexes 65 to 72), not by LC. This
                    // depends on the stored rows coming back so that those positions hold LC 66 to
                    // 73, the values SaveSheet1 writes for sheet rows 47 to 54.
                    sv.Cells[i + 47, 6].Text = lstTemp[i + 65].QMS.ToString();
                }
            }
            else
            {
                // With no saved record for the period, formula checking defaults to on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Takes a snapshot of the balance sheet's model cells once its data is on screen.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // The snapshot covers the sheet's model cells from the arguments 3, 7 and 34 as
            // init_str_model reads them. It is taken after the stored values are written into the
            // cells.
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }

        #endregion

        #region 利润表
        /// <summary>
        /// 加载利润表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB2(SheetView sv)
        {
            int mb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string ssrqzs = string.Empty;
            switch (mb)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    ssrqzs = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    ssrqzs = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Unlike the balance sheet, this sheet has no date cell and puts the period span text
            // in row 3 of column 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssrqzs.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Same lookup as LoadCWBB1, with the profit statement's sheet code. With no record,
            // only the header cells and the formula default are set.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_LRB, ssrq);
            if (oBSY != null)
            {
                if (oBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_QYKJZD_MH_Lrb> lstTemp = BLLInstance.CreateTS_CW_QYKJZD_MH_Lrb().GetModelList("BXH=" + oBSY.BXH);
                // An empty detail list skips the fill, so the cells keep whatever the layout
                // provided.
                if (lstTemp.Count > 0)
                {
                    // Rows 5 to 52 are matched by the line number in column 1. SNLJ goes to column
                    // 2 and BNLJ to column 3. If two stored rows share an LC, the later one's
                    // values stay in the cells.
                    for (int i = 5; i <= 52; i++)
                    {
                        int id = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lstTemp.Count; j++)
                        {
                            if (lstTemp[j].LC == id)
                            {
                                sv.Cells[i, 2].Text = lstTemp[j].SNLJ.ToString();
                                sv.Cells[i, 3].Text = lstTemp[j].BNLJ.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        #region 现金流量表
        /// <summary>
        /// 加载现金流量表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB3(SheetView sv)
        {
            int mb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string ssrqzs = string.Empty;
            switch (mb)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    ssrqzs = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    ssrqzs = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The span text goes to row 3 of column 2, as in the profit statement.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssrqzs.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Uses the cash flow statement's sheet code. The record's SFGSJY sets the formula
            // button in the same way as the other sheets.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_XJLLB, ssrq);
            if (oBSY != null)
            {
                if (oBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_QYKJZD_MH_Xjllb> lstTemp = BLLInstance.CreateTS_CW_QYKJZD_MH_Xjllb().GetModelList("BXH=" + oBSY.BXH);
                if (lstTemp.Count > 0)
                {
                    // Rows 6 to 68 are matched by line number. BNJE goes to column 2 and SNJE to
                    // column 3. Row 40 is read here if its line number matches, while SaveSheet3
                    // never stores it.
                    for (int i = 6; i <= 68; i++)
                    {
                        int id = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lstTemp.Count; j++)
                        {
                            if (lstTemp[j].LC == id)
                            {
                                sv.Cells[i, 2].Text = lstTemp[j].BNJE.ToString();
                                sv.Cells[i, 3].Text = lstTemp[j].SNJE.ToString();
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
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        #region 应上缴弥补款项表
        /// <summary>
        /// 加载应上缴弥补款项表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCWBB4(SheetView sv)
        {
            int mb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string ssrqzs = string.Empty;
            switch (mb)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    ssrqzs = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    ssrqzs = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    ssrqzs = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssrqzs.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Uses the sheet code for the payable and offset amounts statement, with the same
            // header and formula handling as the other three.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_YSJNBKXB, ssrq);
            if (oBSY != null)
            {
                if (oBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_QYKJZD_MH_Ysjnbkxb> lstTemp = BLLInstance.CreateTS_CW_QYKJZD_MH_Ysjnbkxb().GetModelList("BXH=" + oBSY.BXH);
                // Rows 8 to 105, with BNSJ to column 2 and SNSJ to column 3. There is no Count
                // check here, and an empty list just leaves every cell as the layout set it.
                for (int i = 8; i <= 105; i++)
                {
                    int id = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int j = 0; j < lstTemp.Count; j++)
                    {
                        if (lstTemp[j].LC == id)
                        {
                            sv.Cells[i, 2].Text = lstTemp[j].BNSJ.ToString();
                            sv.Cells[i, 3].Text = lstTemp[j].SNSJ.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        /// <summary>
        /// Returns false only for the balance sheet (Tag 9971) while formula checking is on and the
        /// row-44 totals disagree. It shows its own warning before returning.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // The balance check runs only while formula checking is on. The other sheets always
            // pass.
            if (this.tsbFormula.Checked)
            {
                if ((int)sv.Tag == 9971)
                {
                    // Compares row index 44's left columns (2 and 3) with its right columns (6 and
                    // 7). The message names them by their printed line numbers, 32 and 65.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[44, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[44, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[44, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[44, 7].Text))
                    {
                        // For example, 1,000 and 1,200 on the left against 1,000 and 1,250 on the
                        // right fails on the second pair, and the warning names the sheet.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n32行数据不等于65行数据");
                        return false;
                    }
                }
            }
            return true;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any edit in progress so the cell's typed text is in the sheet before the check
            // and the save read it.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;
                // The sheet's Tag (its BDH) picks the save method. A Tag outside 9971 to 9974
                // saves nothing, but the success message still follows.
                if ((int)fpSpread1.ActiveSheet.Tag == 9971)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9972)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9973)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9974)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the edit flag only after a successful save. After a failure the sheet
                // still counts as edited and declaring stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as a warning, not rethrown. The edit flag stays
                // set because the line that clears it is skipped.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation is logged whether or not the save succeeded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-保存数据");
        }

        #region 资产负债表
        /// <summary>
        /// 企业会计制度准则-资产负债表-保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // The Tag lets Get_FormulaEn find this sheet's own formula flag in pubXMLFileLst.
            int tag = (int)sheet.Tag;
            int mbzqdm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            switch (mbzqdm)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // Finds the header record for this taxpayer, sheet code and period. If none exists,
            // one is created with empty QSSJ and JZSJ and the current time as LRSJ.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_ZCFZB, ssrq);
            if (oBSY == null)
            {
                TS_BB_BSY newBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QYKJZD_MH_ZCFZB,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newBSY);
                // Reads the record back to get the BXH the store assigned, which the detail rows
                // need.
                oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_ZCFZB, ssrq);
            }

            if (oBSY != null)
            {
                // The flag is written again even for a record that already existed, so a toggle
                // since the last save is kept.
                oBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag); //更新公式校验标志
                // Update also runs right after a new record is created, writing the same flag
                // again.
                BLLInstance.CreateTS_BB_BSY().Update(oBSY);

                // Rows are added as the left half, then the right half, then the eight 必备资料 rows.
                // LoadCWBB1 leaves the last eight out of its LC match and reads them back by
                // position.
                List<TS_CW_QYKJZD_MH_Zcfzb> lstTemp = new List<TS_CW_QYKJZD_MH_Zcfzb>();
                //左边所有数据
                for (int i = 5; i <= 44; i++)
                {
                    TS_CW_QYKJZD_MH_Zcfzb newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb();
                    newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb
                    {
                        BXH = oBSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Rows with no line number in column 1, such as headings or blank rows, are
                    // not stored.
                    if (newZCFZB.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newZCFZB);
                }
                //右边所有数据
                for (int i = 5; i <= 44; i++)
                {
                    TS_CW_QYKJZD_MH_Zcfzb newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb();
                    newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb
                    {
                        BXH = oBSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (newZCFZB.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newZCFZB);
                }
                //必备资料
                for (int i = 0; i <= 7; i++)
                {
                    // The 必备资料 rows take LC values 66 to 73 from sheet rows 47 to 54, reading only
                    // column 6 into QMS. Because LC is at least 66, the zero check below never
                    // skips them.
                    TS_CW_QYKJZD_MH_Zcfzb newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb();
                    newZCFZB = new TS_CW_QYKJZD_MH_Zcfzb
                    {
                        BXH = oBSY.BXH,
                        LC = i + 66,
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 47, 6].Text)
                    };
                    if (newZCFZB.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newZCFZB);
                }
                // Replaces every stored detail row of this BXH with lstTemp, so rows left out here
                // are removed from storage.
                BLLInstance.CreateTS_CW_QYKJZD_MH_Zcfzb().DeleteAddTran(oBSY.BXH, lstTemp);
            }
            // tsbSave_Click logs after this returns too, so one Save click records two entries.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-保存数据");
            // Refreshes the status display for the period after the header and detail rows are
            // written.
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        #region 利润表
        /// <summary>
        /// 企业会计制度准则-利润表-保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            // The same header lookup-or-create as SaveSheet1, keyed by the profit statement's
            // sheet code.
            int tag = (int)sheet.Tag;
            int mbzqdm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            switch (mbzqdm)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_LRB, ssrq);
            if (oBSY == null)
            {
                TS_BB_BSY newBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QYKJZD_MH_LRB,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newBSY);
                oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_LRB, ssrq);
            }

            if (oBSY != null)
            {
                oBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag); //更新公式校验标志
                BLLInstance.CreateTS_BB_BSY().Update(oBSY);

                List<TS_CW_QYKJZD_MH_Lrb> lstTemp = new List<TS_CW_QYKJZD_MH_Lrb>();
                // Rows 5 to 52, matching LoadCWBB2. Column 2 is stored as SNLJ and column 3 as
                // BNLJ, and rows without a line number are skipped.
                for (int i = 5; i <= 52; i++)
                {
                    TS_CW_QYKJZD_MH_Lrb newLRB = new TS_CW_QYKJZD_MH_Lrb();
                    newLRB = new TS_CW_QYKJZD_MH_Lrb
                    {
                        BXH = oBSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (newLRB.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newLRB);
                }
                // Replaces all stored profit statement rows for this BXH with the rows collected
                // above.
                BLLInstance.CreateTS_CW_QYKJZD_MH_Lrb().DeleteAddTran(oBSY.BXH, lstTemp);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        #region 现金流量表
        /// <summary>
        /// 企业会计制度准则-现金流量表-保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int mbzqdm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            switch (mbzqdm)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // The same header lookup-or-create as the other SaveSheet methods, keyed by the cash
            // flow statement's sheet code.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_XJLLB, ssrq);
            if (oBSY == null)
            {
                TS_BB_BSY newBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QYKJZD_MH_XJLLB,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newBSY);
                oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_XJLLB, ssrq);
            }

            if (oBSY != null)
            {
                oBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag); //更新公式校验标志
                BLLInstance.CreateTS_BB_BSY().Update(oBSY);
                List<TS_CW_QYKJZD_MH_Xjllb> lstTemp = new List<TS_CW_QYKJZD_MH_Xjllb>();
                // Rows 6 to 68, matching LoadCWBB3's range. Column 2 is stored as BNJE and column
                // 3 as SNJE.
                for (int i = 6; i <= 68; i++)
                {
                    // Sheet row 40 is never stored, whatever its line number.
                    if (i == 40)
                    {
                        continue;
                    }

                    TS_CW_QYKJZD_MH_Xjllb newXJLL = new TS_CW_QYKJZD_MH_Xjllb();
                    newXJLL = new TS_CW_QYKJZD_MH_Xjllb
                    {
                        BXH = oBSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (newXJLL.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newXJLL);
                }
                // Replaces all stored cash flow rows for this BXH, so any stored line that
                // belonged to row 40 is removed.
                BLLInstance.CreateTS_CW_QYKJZD_MH_Xjllb().DeleteAddTran(oBSY.BXH, lstTemp);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        #region 应上缴弥补款项表
        /// <summary>
        /// 企业会计制度准则-应上缴弥补款项表-保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int mbzqdm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            switch (mbzqdm)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }

            // The same header lookup-or-create, keyed by the sheet code for the payable and offset
            // amounts statement.
            TS_BB_BSY oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_YSJNBKXB, ssrq);
            if (oBSY == null)
            {
                TS_BB_BSY newBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.QYKJZD_MH_YSJNBKXB,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(newBSY);
                oBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.QYKJZD_MH_YSJNBKXB, ssrq);
            }

            if (oBSY != null)
            {
                oBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag); //更新公式校验标志
                BLLInstance.CreateTS_BB_BSY().Update(oBSY);

                List<TS_CW_QYKJZD_MH_Ysjnbkxb> lstTemp = new List<TS_CW_QYKJZD_MH_Ysjnbkxb>();
                // Rows 8 to 105, matching LoadCWBB4. Column 2 is stored as BNSJ and column 3 as
                // SNSJ.
                for (int i = 8; i <= 105; i++)
                {
                    TS_CW_QYKJZD_MH_Ysjnbkxb newYSJNBKXB = new TS_CW_QYKJZD_MH_Ysjnbkxb();
                    newYSJNBKXB = new TS_CW_QYKJZD_MH_Ysjnbkxb
                    {
                        BXH = oBSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)

                    };
                    if (newYSJNBKXB.LC == 0)
                        continue;
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(newYSJNBKXB);
                }
                // Replaces this sheet's stored rows for the BXH in one call, just as the other
                // three SaveSheet methods do.
                BLLInstance.CreateTS_CW_QYKJZD_MH_Ysjnbkxb().DeleteAddTran(oBSY.BXH, lstTemp);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-应上缴弥补款项表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        #endregion

        /// <summary>
        /// Only Return is remapped. Other dialog keys keep the spread's default handling.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves to the next cell as Tab would.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;
            // The flag is cleared before any loading. Later changes to ActiveSheet made by code
            // then do not reload a sheet; only a tab click, or a caller that raises the flag
            // again, does.
            bIsClickSheet = false;

            // The layout has to load before Load_SB_Data, which throws if the sheet's IsLoadXML is
            // still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Shows the active sheet's fill instructions, looked up by its BDH, in the lower
            // panel's text box.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // Sets the lock state for the category QYKJZD and the current period, using the same
            // mapping as UpdateSBState and tsbDeclare_Click.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), ssrq);
        }

        /// <summary>
        /// Raising the flag lets the ActiveSheetChanged event that follows the click through to the
        /// loader. Save_SB_All and tsbExport_Click call this directly for the same effect.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// 判断当前报表是否已经编辑
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Uses the same check as tsbDeclare_Click, so a caller can see unsaved edits before
            // the form closes or a declaration starts.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved. tsbDeclare_Click checks this flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 改变单元格时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        /// <summary>
        /// Clearing is allowed only when IfCanEditMsg permits the active sheet to be edited for
        /// this period, and then only after the user confirms.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // Stops here when the sheet may not be edited for this period; IfCanEditMsg shows the
            // reason itself.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, ssrq))
                return;
            // Only an OK answer clears. Any other answer leaves the sheet as it was.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clears only the active sheet on screen; storage keeps its data until the next
                // save.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Needs an existing declaration record for the QYKJZD category and this period. Without
        /// one it only warns.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int mbzqdm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            switch (mbzqdm)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }

            // Looks up the declaration record by registration number, category and period.
            DeclarationInfo oTS_SBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), ssrq);
            if (oTS_SBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == System.Windows.Forms.DialogResult.OK)
                {
                    // Deletes the whole declaration record for this tax category and period.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(oTS_SBXX.BXH);
                    // Refreshes the status display right after the record is deleted, before the
                    // cells are unlocked.
                    FpSOperater.DisplayBBZT(fpSpread1, ssrq);
                    // Only the active sheet's cells are unlocked here. The other sheets get their
                    // state when they are next activated.
                    for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++) //显示单元格为可编辑状态
                    {
                        for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            // Ends any open edit before each cell is changed, then makes the cell
                            // focusable again and shows its text in black.
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[r, c].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[r, c].ForeColor = System.Drawing.Color.Black;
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
        /// 全部保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before every sheet is checked and saved.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 保存所有数据
        /// </summary>
        private void Save_SB_All()
        {
            //****先校验报表
            frmProgress fp = new frmProgress();
            // The method runs in three passes: activate every sheet so its data is loaded, check
            // every loaded sheet, and save only if all checks pass.
            try
            {
                //****加载报表，为了报表关系校验
                fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                // For example, with 4 sheets the progress value reads 0, 25, 50 and 75 as each
                // sheet starts.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Percent of sheets done before this one. For example, with 4 sheets and i = 2
                    // the value is 2 * 100 / 4 = 50.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Picks the caption by index, so pubXMLFileLst has to stay in the same order
                    // as the spread's sheets.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Acts like a tab click so the handler loads each sheet's XML and data in
                        // turn. The relation checks and saves below need every sheet populated.
                        fpSpread1_SheetTabClick(null, null);
                        // The direct handler call below covers the case where assigning
                        // ActiveSheet raises no event. Whichever runs first lowers the flag, so
                        // each sheet loads once.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Rethrowing ends all three passes at once, and the outer catch closes the
                        // progress form and reports the error.
                        throw;
                    }
                }
                // The first progress form is closed before the check pass, so a warning from
                // Check_Data is not hidden behind it.
                fp.Close();

                //****对所有报表进行校验
                TS_XMLFileInfoEx temp;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data never loaded are not checked. The save loop below still
                    // saves every sheet.
                    if (!temp.IsLoadData)
                        continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // Switches to the sheet that failed so the user sees the message's rows.
                        // Nothing is saved if any sheet fails.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                // A fresh progress form is shown for the save pass. The check pass above shows no
                // progress.
                fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                fp.Show();
                //****全部保存
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // This pass takes the caption from the sheet's name, not from pubXMLFileLst as
                    // the loading pass does.
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == 9971)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9972)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9973)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9974)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    // Each sheet's edit flag is cleared right after its save, so after a mid-way
                    // failure only the sheets already saved count as clean.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();
                // Brings the form back in front after the progress window closes, so the success
                // message belongs to it.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // The log line is written after both success and caught errors. A failed check returns
            // before it and writes no log.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-民航公司-全部保存数据");
        }

        /// <summary>
        /// Declaring runs in the modal declare dialog. Afterwards its report list and results fill
        /// the lower panel, and the lock state is reapplied.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The dialog is told the tax category QYKJZD. ShowDialog blocks until it closes, so
            // LstReport and LstResult are complete when read below.
            frmTS_SB_Declare frmDeclare = new frmTS_SB_Declare();
            frmDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYKJZD;
            frmDeclare.ShowDialog();

            // Required sheets the declare dialog reports as unsaved are listed in the information
            // tab.
            var list = from t in frmDeclare.LstReport
                       where t.IsSaved == false && t.IsMust == true
                       select t;
            if (list.ToList().Count > 0)
            {
                // Lists the required, unsaved sheets in the 表信息 tab and selects that tab.
                dgvBXX.DataSource = list.ToList();
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmDeclare.LstResult.Count > 0)
            {
                // Check results go to the 审核结果 tab. When both lists are filled this tab is
                // selected last, so it is the one shown.
                dgvSHJG.DataSource = frmDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Opens the lower panel whenever there are unsaved required sheets or check results to
            // show.
            if (list.ToList().Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                // Keeps the button's checked state matching the now visible panel, so the next
                // tsbTBSM click collapses it.
                tsbTBSM.Checked = true;
            }
            // Locks or unlocks the cells to match the declaration state after the dialog closes.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// Prints only the active sheet, as FpSOperater.PrintFPActiveSheet is given just the
        /// spread.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Opens the sheet selection dialog for this period with a list reloaded from storage.
        /// Confirming rebuilds the spread's sheets from the dialog's list.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(ssrq);
            // The list is rebuilt from storage before the dialog so the choices reflect current
            // selections. Sheets are rebuilt only if the user confirms.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.QYKJZD_MH;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Takes the dialog's list as it stands after confirmation, since that list carries
                // the new visibility choices.
                pubXMLFileLst = frm.pubXMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the spread is not rebuilt, and the restored list still matches its
                // sheets.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Ending the edit first keeps a half-typed value from being lost when the formula setting
        /// changes.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // The button toggles Checked itself; the CheckedChanged handler then applies the new
            // setting.
            tsbFormula.Checked = !tsbFormula.Checked;
            // A toggle counts as an edit so the new setting has to be saved.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Runs on user toggles and on the direct calls from the LoadCWBB methods, so each loaded
        /// sheet applies its stored setting.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active sheet only, so each sheet keeps its own formula-check
            // setting.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // Applies the active sheet's stored flag to the spread's formulas through
            // FpSOperater.EnableFormula.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks checking as on and black marks it as off.
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// The button's checked state and the panel's visibility are kept opposite to
        /// Panel2Collapsed, so one click shows or hides the information tabs.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Export first activates every sheet so its data is loaded, then writes the whole spread
        /// to Excel. A sheet that fails to load is logged and skipped here, whereas Save_SB_All
        /// stops.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fp.Show();
                //****保存每一个报表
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
                return;
            }

            // The form's caption is passed along with the spread, and only after every sheet has
            // been through loading.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm.FullUnFull switches this form between full screen and normal, given
            // the button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Any error from ExcelDownload is shown as a warning with its message and is not logged.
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

        private void ExcelDownload()
        {
        }

        /// <summary>
        /// Errors from ExcelImport, such as a file that cannot be opened or read, are shown as a
        /// warning with the exception's message.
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

        private void ExcelImport()
        {
            // NPOI's HSSFWorkbook reads the binary .xls format, which is why the filter lists only
            // .xls files.
            OpenFileDialog ofd = new OpenFileDialog { Filter = "Excel 文件(*.xls)|*.xls" };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook book = new HSSFWorkbook(file);
                // Takes the first worksheet of the chosen workbook by index 0.
                HSSFSheet sheet = (HSSFSheet)book.GetSheetAt(0);
            }
        }

        /// <summary>
        /// The result dialog opens modally, though Load hides this button in every module type.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Reapplies the lock state for the current period with the same mapping as the rest of the
        /// form. It reads no stored statement data.
        /// </summary>
        public void UpdateSBState()
        {
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            // Applies the declaration lock state to the spread for the current period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.QYKJZD).ToString(), ssrq);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components that need disposal. Dispose only releases them when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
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
        /// Designer layout: a toolbar on top and a horizontal splitter with the spread above and
        /// three information tabs below. It also wires the spread and toolbar events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_QYKJZD_MH));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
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
            this.toolStrip1.Size = new System.Drawing.Size(1022, 27);
            this.toolStrip1.TabIndex = 0;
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
            this.scTBSM.Size = new System.Drawing.Size(1022, 509);
            this.scTBSM.SplitterDistance = 288;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1022, 288);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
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
            this.tcInfo.Size = new System.Drawing.Size(1022, 217);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1014, 191);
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
            this.txtTBSM.Size = new System.Drawing.Size(1008, 185);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1014, 191);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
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
            this.dgvBXX.Size = new System.Drawing.Size(1008, 185);
            this.dgvBXX.TabIndex = 30;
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
            this.tpSHJG.Size = new System.Drawing.Size(1014, 191);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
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
            this.dgvSHJG.Size = new System.Drawing.Size(1008, 185);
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
            // frmTS_CW_QYKJZD_MH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 536);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_QYKJZD_MH";
            this.Text = "企业会计制度-民航企业";
            this.Load += new System.EventHandler(this.frmTS_CW_QYKJZD_MH_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_QYKJZD_MH_Shown);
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

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        /// <summary>
        /// Hidden in Report mode by the Load handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        /// <summary>
        /// Hidden in the designer, yet its Checked state still drives Check_Data and the stored
        /// formula flag of each sheet.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Panel 1 holds the spread and panel 2 holds the information tabs. The splitter distance
        /// set at Load gives the spread two thirds of the height.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Each sheet's Tag holds its BDH as an int, which loading, saving and checking all cast
        /// and compare.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        /// <summary>
        /// Tabs for fill instructions, required-sheet status and check results, with the tabs along
        /// the bottom edge.
        /// </summary>
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        /// <summary>
        /// Read-only, and filled by TS_BB_TBSM.LoadTBSM whenever a sheet is activated.
        /// </summary>
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Bound in tsbDeclare_Click to the required sheets the declare dialog reports as unsaved.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        /// <summary>
        /// Bound in tsbDeclare_Click to the declare dialog's result list. Its columns read BSM, LC,
        /// SHGX and GZMS.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        /// <summary>
        /// Hidden in the designer, and its click runs ExcelDownload inside a try that turns errors
        /// into a warning.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        /// <summary>
        /// Visible in the designer, and it opens the .xls picker in ExcelImport.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        /// <summary>
        /// Deletes the period's declaration record after confirmation and unlocks the active
        /// sheet's cells.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;
        /// <summary>
        /// Clears only the active sheet on screen, after the edit check and a confirmation.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbClear;

        #endregion
    }
}
