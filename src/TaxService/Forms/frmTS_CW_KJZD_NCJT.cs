/*
 * Edits two report sheets for one period: the 资产负债表 report and the 收益及收益分配表 report.
 * LoadTS_XMLFileInfo builds pubXMLFileLst, the shared per-report state holding the XML-loaded,
 * data-loaded, editing and formula flags keyed by BDH. FpSOperater turns that list into sheets of
 * fpSpread1. Stored values are read into a sheet only the first time it becomes active, through
 * ActiveSheetChanged, Load_SB_Data and LoadCWBB1 or LoadCWBB2. Saving writes a header row through
 * CreateTS_BB_BSY and then replaces all detail rows under its BXH. The period string comes from
 * PublicInfo.Sys_Comp.CW_YJNBZ, and DeclareLocked locks the sheets once the period has been
 * declared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZD_NCJT : Form, IFormState, ITS_SB_DeclareState
    {
        decimal[] srzc;
        /// <summary>
        /// Gets 150 empty slots in init_var; LoadCWBB1 and LoadCWBB2 overwrite it from the active
        /// sheet after they write values into it.
        /// </summary>
        string[] zcfzb;
        /// <summary>
        /// Set by init_var to the start of the month, season or year. The methods below declare
        /// locals with this same name, so inside them sq_start is the period string, not this
        /// field.
        /// </summary>
        string sq_start = "";
        string sq_stop = "";
        /// <summary>
        /// Chosen by the caller before the form loads; frmTS_CW_KJZD_NCJT_Load reads it to decide
        /// which toolbar buttons stay visible.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.模块一;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        /// <summary>
        /// init_var reads PublicInfo.Sys_Comp, so the company settings must be set before this form
        /// is constructed.
        /// </summary>
        public frmTS_CW_KJZD_NCJT()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// CW_YJNBZ selects the period length: 1 gives month bounds, 2 gives season bounds, 3 gives
        /// year bounds, and any other value falls back to month. The same mapping is repeated
        /// wherever this form needs a period string.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
                case 2: sq_start = TS_SB_Date.SeasonStartString; sq_stop = TS_SB_Date.SeasonEndString; break;
                case 3: sq_start = TS_SB_Date.YearStartString; sq_stop = TS_SB_Date.YearEndString; break;
                default: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
            }
            zcfzb = new string[150];
        }

        /// <summary>
        /// One entry per report of this report set, found by TS_BB_BXX.BDH, which equals the Tag of
        /// the matching sheet. Its flags are read and written by FpSOperater and by the load and
        /// save code below.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Rebuilds pubXMLFileLst in place through Clear, so any code still holding the same list
        /// instance sees the rebuilt contents. Reports are ordered by OrderNo. Each report starts
        /// visible only if it is required. The loop that follows also makes visible any report the
        /// taxpayer selected for the current period. Example: a report that is not required but
        /// whose BDH is in lstSel ends with IsMust false and IsVisible true.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> lst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.村集体经济组织会计制度);
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lst[i],
                    PathAbsolute = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxService\\BBBY", lst[i].XmlPath),
                    IsMust = lst[i].IsMust == (int)EnumTS_BB_BXXIsMust.Yes,
                    IsVisible = lst[i].IsMust == (int)EnumTS_BB_BXXIsMust.Yes,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(temp);
            }

            string sq_start = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthString; break;
                case 2: sq_start = TS_SB_Date.SeasonString; break;
                case 3: sq_start = TS_SB_Date.YearString; break;
                default: sq_start = TS_SB_Date.MonthString; break;
            }
            // Fetches the reports chosen for this taxpayer, this report set and this period, so
            // the visible set can differ from one period to the next.
            List<TS_BB_BXXSel> lstSel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.村集体经济组织会计制度, sq_start);
            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // BDH is the join key. The inner loop stops at the first match, so each
                    // selection marks at most one entry.
                    if (lstSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only 模块二 hides the declare button. The feedback button is hidden at the end for every
        /// module.
        /// </summary>
        private void frmTS_CW_KJZD_NCJT_Load(object sender, EventArgs e)
        {
            EnumModuleType mdl = this.ModuleType;
            switch (mdl)
            {
                case EnumModuleType.模块一:

                    break;
                case EnumModuleType.模块二:
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            Application.DoEvents();
            // The lower panel, which holds the instructions, report list and audit result tabs,
            // starts collapsed. It opens from tsbTBSM_Click or after a declaration returns
            // messages.
            this.scTBSM.Panel2Collapsed = true;
            // Integer division happens before the multiplication. Example: a height of 509 gives
            // 509 / 3 = 169, then 169 * 2 = 338.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // Columns are bound by DataPropertyName set in the designer; turning off
            // auto-generation keeps other properties of the bound objects from adding columns.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is on screen. The report list must exist before the spread is built
        /// from it, and bIsClickSheet must be true before the direct call to
        /// fpSpread1_ActiveSheetChanged, or that handler returns without loading the first sheet.
        /// </summary>
        private void frmTS_CW_KJZD_NCJT_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Loads stored data into the sheet whose Tag equals inBDH. If more than one sheet carries
        /// that Tag, the last one wins. It throws if that report's XML template has not been
        /// loaded. The formula flag is applied again on every call, but data is fetched only once
        /// per report because IsLoadData is set before the fetch.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                { sv = fpSpread1.Sheets[i]; }
            }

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

                    // This runs before the IsLoadData check, so returning to an already loaded
                    // sheet still restores its formula state on the toolbar.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)//已加载数据
                    {
                        return;
                    }
                    // IsLoadData is set before LoadCWBB1 or LoadCWBB2 runs. If either one throws,
                    // Save_SB_All resets the flag so a later activation tries again.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Only these two report codes have loaders. A sheet with any other Tag is marked
            // loaded but gets no stored values.
            if (inBDH == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表)
            {
                LoadCWBB1(sv);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表)
            {
                LoadCWBB2(sv);
            }
        }

        /// <summary>
        /// Fills the header cells and stored values of the 资产负债表 sheet. Header text is written to
        /// ActiveSheet while values go to sv, so this depends on sv being the active sheet, which
        /// holds when it is reached from fpSpread1_ActiveSheetChanged.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            string sq_start = null;
            string sq_span = string.Empty;
            switch (cw_yjnbz)
            {
                case 1: sq_start = TS_SB_Date.MonthString; sq_span = TS_SB_Date.MonthSpanString; break;
                case 2: sq_start = TS_SB_Date.SeasonString; sq_span = TS_SB_Date.SeasonSpanString; break;
                case 3: sq_start = TS_SB_Date.YearString; sq_span = TS_SB_Date.YearSpanString; break;
                default: sq_start = TS_SB_Date.MonthString; sq_span = TS_SB_Date.MonthSpanString; break;
            }
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Drops the first seven characters of the period span string. A span string shorter
            // than seven characters would throw here.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sq_span.ToString().Substring(7);
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称    
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            // The header record is keyed by registration number, report code and period. With no
            // record, nothing has been saved yet and formula checking is switched on by default.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表, sq_start);
            if (model != null)
            {
                // The handler is called directly because setting Checked to the value it already
                // has does not raise CheckedChanged, and the per-report formula flag must still be
                // written.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by a filter string on the header's BXH.
                IList<TS_CW_KJZD_NCJT_Zcfzb> listDate = BLLFactory.BLLInstance.CreateTS_CW_KJZD_NCJT_Zcfzb().GetModelList("BXH=" + model.BXH);
                // Rows 5 to 23 hold two line items side by side. Column 1 holds the left line
                // number and columns 2 and 3 its two amounts. Column 5 holds the right line number
                // and columns 6 and 7 its amounts. Example: if row 5 column 1 reads 1, the stored
                // row with LC 1 fills NCS into column 2 and NMS into column 3.
                for (int i = 5; i <= 23; i++)
                {
                    var leftlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    var rightlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < listDate.Count; j++)
                    {
                        if (listDate[j].LC == leftlc)
                        {
                            sv.Cells[i, 2].Text = listDate[j].NCS.ToString();
                            sv.Cells[i, 3].Text = listDate[j].NMS.ToString();
                        }
                        if (listDate[j].LC == rightlc)
                        {
                            sv.Cells[i, 6].Text = listDate[j].NCS.ToString();
                            sv.Cells[i, 7].Text = listDate[j].NMS.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // Refreshes the report status display for the period after the values are in place.
            FpSOperater.DisplayBBZT(fpSpread1, sq_start);
        }

        /// <summary>
        /// Same flow as LoadCWBB1 for the 收益及收益分配表 sheet. Here rows 6 to 16 hold one amount per
        /// line item: the left line number is in column 1 with its amount in column 2, and the
        /// right line number is in column 4 with its amount in column 5.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            string sq_start = null;
            string sq_span = string.Empty;
            switch (cw_yjnbz)
            {
                case 1: sq_start = TS_SB_Date.MonthString; sq_span = TS_SB_Date.MonthSpanString; break;
                case 2: sq_start = TS_SB_Date.SeasonString; sq_span = TS_SB_Date.SeasonSpanString; break;
                case 3: sq_start = TS_SB_Date.YearString; sq_span = TS_SB_Date.YearSpanString; break;
                default: sq_start = TS_SB_Date.MonthString; sq_span = TS_SB_Date.MonthSpanString; break;
            }
            fpSpread1.ActiveSheet.Cells[3, 3].Text = sq_span.ToString().Substring(7);
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表, sq_start);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZD_NCJT_Syfpb> listDate = BLLFactory.BLLInstance.CreateTS_CW_KJZD_NCJT_Syfpb().GetModelList("BXH=" + model.BXH);
                // A stored row whose LC matches neither line number on a row is not shown. A row
                // whose line-number cell is blank matches only a stored LC equal to whatever that
                // text converts to.
                for (int i = 6; i <= 16; i++)
                {
                    var leftlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    var rightlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < listDate.Count; j++)
                    {
                        if (listDate[j].LC == leftlc)
                        {
                            sv.Cells[i, 2].Text = listDate[j].JE.ToString();
                        }
                        if (listDate[j].LC == rightlc)
                        {
                            sv.Cells[i, 5].Text = listDate[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, sq_start);
        }

        /// <summary>
        /// Returns false and warns only when formula checking is on for this report and the sheet
        /// is the 资产负债表 report. Any other sheet, or formula checking off, passes. Example: row 23
        /// with 100 in column 2 and 90 in column 6 fails; it passes only if both column pairs 2/6
        /// and 3/7 are equal.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n17行数据不等于32行数据"); return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// StopCellEditing commits the cell being typed in, so its text is part of the check and
        /// the save. The editing flag is cleared only after a successful save. A failed check
        /// returns before the operation log line; a caught exception still reaches it.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            try
            {
                if (!this.Check_Data(this.fpSpread1.ActiveSheet)) { return; }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表) { SaveSheet1(this.fpSpread1.ActiveSheet); }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表) { SaveSheet2(this.fpSpread1.ActiveSheet); }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex); MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-村集体经济组织-保存数据");
        }

        /// <summary>
        /// Saves the 资产负债表 sheet. It creates the header record for the period if none exists and
        /// reads it back to get its BXH. It then stores the current formula flag and hands every
        /// detail row to DeleteAddTran, which replaces the stored rows under that BXH with this
        /// list.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int sheetTag = (int)sheet.Tag;

            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq_span = null;
            switch (cw_yjnbz)
            {
                case 1: sq_span = TS_SB_Date.MonthString; break;
                case 2: sq_span = TS_SB_Date.SeasonString; break;
                case 3: sq_span = TS_SB_Date.YearString; break;
                default: sq_span = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表, sq_span);
            if (modelBSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表,
                    SSSQ = sq_span,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                // Re-reading after Add is what supplies BXH, which the new object built above does
                // not set.
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表, sq_span);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);

                List<TS_CW_KJZD_NCJT_Zcfzb> lst = new List<TS_CW_KJZD_NCJT_Zcfzb>();
                // Collects the left half first and then the right half, so the list holds
                // left-column items in row order followed by right-column items.
                for (int i = 5; i <= 23; i++)
                {
                    TS_CW_KJZD_NCJT_Zcfzb temp = new TS_CW_KJZD_NCJT_Zcfzb();
                    temp = new TS_CW_KJZD_NCJT_Zcfzb()
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    // Rows whose line-number cell converts to 0, such as headings or blank spacer
                    // rows, are not stored. Example: a row with text in column 0 but nothing in
                    // column 1 is skipped.
                    if (temp.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    lst.Add(temp);
                }
                for (int i = 5; i <= 23; i++)
                {
                    TS_CW_KJZD_NCJT_Zcfzb temp = new TS_CW_KJZD_NCJT_Zcfzb();
                    temp = new TS_CW_KJZD_NCJT_Zcfzb()
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (temp.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    lst.Add(temp);
                }
                // If the header could not be created or read back, this replacement is skipped,
                // but the log and status refresh below still run.
                BLLInstance.CreateTS_CW_KJZD_NCJT_Zcfzb().DeleteAddTran(modelBSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-村集体经济组织-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sq_span);
        }
        /// <summary>
        /// Same get-or-create and replace flow as SaveSheet1, for the 收益及收益分配表 report. Each stored
        /// row carries one amount, JE, taken from column 2 on the left half or column 5 on the
        /// right half, over rows 6 to 16.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int sheetTag = (int)sheet.Tag;

            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq_span = null;
            switch (cw_yjnbz)
            {
                case 1: sq_span = TS_SB_Date.MonthString; break;
                case 2: sq_span = TS_SB_Date.SeasonString; break;
                case 3: sq_span = TS_SB_Date.YearString; break;
                default: sq_span = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表, sq_span);
            if (modelBSY == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表,
                    SSSQ = sq_span,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表, sq_span);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);

                List<TS_CW_KJZD_NCJT_Syfpb> lst = new List<TS_CW_KJZD_NCJT_Syfpb>();
                for (int i = 6; i <= 16; i++)
                {
                    TS_CW_KJZD_NCJT_Syfpb temp = new TS_CW_KJZD_NCJT_Syfpb();
                    temp = new TS_CW_KJZD_NCJT_Syfpb()
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (temp.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    lst.Add(temp);
                }
                for (int i = 6; i <= 16; i++)
                {
                    TS_CW_KJZD_NCJT_Syfpb temp = new TS_CW_KJZD_NCJT_Syfpb();
                    temp = new TS_CW_KJZD_NCJT_Syfpb()
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (temp.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    lst.Add(temp);
                }
                BLLInstance.CreateTS_CW_KJZD_NCJT_Syfpb().DeleteAddTran(modelBSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-村集体经济组织-收益及收益分配表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sq_span);
        }

        /// <summary>
        /// Turns Enter into a Tab keystroke, so pressing Enter moves to the next cell instead of
        /// running the spread's default Enter handling.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// Set by a sheet-tab click and cleared by the next ActiveSheetChanged. It lets data
        /// loading run only for the first sheet change after a tab click, or when code sets it
        /// first as the Shown handler, Save_SB_All and tsbExport_Click do.
        /// </summary>
        bool bIsClickSheet = false;
        /// <summary>
        /// Prepares the newly active sheet, loads its stored data once, shows its instructions
        /// text, and then applies the declaration lock for the current period.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            { return; }
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq_span = string.Empty;
            switch (cw_yjnbz)
            {
                case 1: sq_span = TS_SB_Date.MonthString; break;
                case 2: sq_span = TS_SB_Date.SeasonString; break;
                case 3: sq_span = TS_SB_Date.YearString; break;
                default: sq_span = TS_SB_Date.MonthString; break;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), sq_span);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any report in this form has unsaved edits. tsbDeclare_Click uses the
        /// same check.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any edit marks the active report as dirty. Saving clears the mark, and declaring is
        /// refused while one is set.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked) { }
            SheetView sv = fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// Refuses when the active report can no longer be edited for this period, which
        /// IfCanEditMsg reports to the user. After confirmation it clears only the active sheet.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {

            string sq_start = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthString; break;
                case 2: sq_start = TS_SB_Date.SeasonString; break;
                case 3: sq_start = TS_SB_Date.YearString; break;
                default: sq_start = TS_SB_Date.MonthString; break;
            }
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sq_start))
            { return; }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();

                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Looks up the declaration record for this report set and period. After confirmation it
        /// deletes that record, refreshes the status, and unlocks every cell of the active sheet.
        /// Other sheets stay as they were until they are next activated or relocked.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq_span = null;
            switch (cw_yjnbz)
            {
                case 1: sq_span = TS_SB_Date.MonthString; break;
                case 2: sq_span = TS_SB_Date.SeasonString; break;
                case 3: sq_span = TS_SB_Date.YearString; break;
                default: sq_span = TS_SB_Date.MonthString; break;
            }

            Pelbevio.eTax.TaxService.Model.DeclarationInfo modelSBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.会计制度).ToString(), sq_span);
            if (modelSBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(modelSBXX.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, sq_span);
                    //解除保护状态
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            this.fpSpread1.StopCellEditing();
                            this.fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            // Unlocked cells get a black foreground color.
                            this.fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else//无申报记录
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// Commits the pending cell edit so the save below reads it.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Runs three passes. First it activates each sheet so its stored data is loaded. Then it
        /// checks every loaded sheet and stops at the first failure, leaving that sheet active.
        /// Finally it saves each sheet and clears its editing flag. Sheets that were never loaded
        /// are not checked, and their empty cells are still saved by the last pass.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress fp = new frmProgress();
            try
            {
                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                //保存到Sheet
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done. Example: with 2 sheets the values are 0
                    // and 50.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(_ => _.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Raising the tab-click handler first sets bIsClickSheet, so the following
                        // ActiveSheetChanged call loads the sheet instead of returning early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Resets IsLoadData only for a report that was not loaded before this
                        // pass, so a failed first load can be retried later. The exception then
                        // goes to the outer catch.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                fp.Close();

                //是否验证
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {

                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(_ => _.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);//找到相应BDH对应的TS_XMLFileInfoEx
                    if (!temp.IsLoadData) { continue; }
                    if (!this.Check_Data(fpSpread1.Sheets[i]))
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_资产负债表) { SaveSheet1(fpSpread1.Sheets[i]); }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.会计制度_村集体经济组织_收益及收益分配表) { SaveSheet2(fpSpread1.Sheets[i]); }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();

                // Brings this form back to the front after the progress window closes, before the
                // message is shown.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                fp.Close(); Log.Error(ex); MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-村集体经济组织-全部保存数据");
        }

        /// <summary>
        /// Refuses to declare while any report has unsaved edits. After the modal declare dialog
        /// closes, it lists required reports that are still unsaved and any audit results, then
        /// relocks the sheets for the period. If both lists have entries, the audit result tab ends
        /// up selected because it is set last.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare fm = new frmTS_SB_Declare();
            fm.EnumTS_SB_SZ = EnumTS_SB_SZLB.会计制度;
            fm.ShowDialog();
            List<TS_SB_SBReport> lst = fm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lst.Count > 0)
            {
                dgvBXX.DataSource = lst;
                tcInfo.SelectedTab = tpBXX;
            }
            if (fm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = fm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst.Count > 0 || fm.LstResult.Count > 0)
            {
                // Opens the lower panel and checks the instructions button, so that button's next
                // click collapses the panel again.
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.MonthString); break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.SeasonString); break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.MonthString); break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user pick which reports appear. A fresh list is built for the dialog while the
        /// current list is kept aside. Because LoadTS_XMLFileInfo clears whatever list
        /// pubXMLFileLst points to, the new list must be assigned first. On OK the dialog's list
        /// replaces the current one and the spread is rebuilt from it. On cancel the kept list is
        /// restored.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstRemove = new List<TS_XMLFileInfoEx>();
            string sq_start = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthString; break;
                case 2: sq_start = TS_SB_Date.SeasonString; break;
                case 3: sq_start = TS_SB_Date.YearString; break;
                default: sq_start = TS_SB_Date.MonthString; break;
            }

            frmTS_BB_SelEx fm = new frmTS_BB_SelEx(sq_start);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            fm.pubXMLFileInfoLst = pubXMLFileLst;

            fm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.会计制度_村集体经济组织_执行会计制度;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> temp = fm.pubXMLFileInfoLst;

                for (int i = 0; i < temp.Count; i++)
                {
                    if (!temp[i].IsVisible) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == temp[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstRemove.Add(temp[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = temp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Flips the formula check. The new value differs from the old one, so this raises
        /// CheckedChanged. The report is then marked dirty so the new formula flag is stored on the
        /// next save.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the button state as the active report's formula flag and applies it to the sheet.
        /// Red text marks checking as on, black as off.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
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
            // The panel's collapsed state follows the button: checked shows the instructions
            // panel, unchecked hides it.
            this.tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Activates every sheet in turn so its stored data is loaded before export. A failure on
        /// one sheet is logged and the loop continues. An error outside that loop aborts the
        /// export. The exported workbook is named after the form title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fp.Show();
                //保存到Sheet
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
                    catch (Exception ex) { Log.Error(ex); }
                }
                fp.Close();
            }
            catch (Exception ex)
            {
                fp.Close(); Log.Error(ex); MessageEx.ShowOkMsg("保存过程中出现错误！"); return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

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
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        private void ExcelDownload()
        {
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
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Only .xls files are offered, the binary Excel format that HSSFWorkbook reads.
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream file = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);
            }
        }
        #region  反馈
        /// <summary>
        /// Opens the declaration feedback dialog modally. The load handler hides this button.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        #endregion
        #region ITS_SB_DeclareState 成员
        /// <summary>
        /// Reapplies the declaration lock for the current period. It chooses the period string the
        /// same way as the end of tsbDeclare_Click.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.MonthString); break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.SeasonString); break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.会计制度).ToString(), TS_SB_Date.MonthString); break;
            }
        }
        #endregion
    }
}
