/*
 * Handles the toolbar and spreadsheet events of the environmental protection tax declaration
 * window, where each sheet's Tag holds its form number and picks the behaviour. Save validates the
 * active sheet and routes it to a per-form save method. Form 10121005 is saved here: a header
 * record is found or created, then its main row and detail rows are rewritten under the header's
 * BXH. Declare refuses unsaved edits, runs two cross-table checks, then opens the declaration
 * dialog. The handlers share pubXMLFileLst, strSQ and the flags bIsClickSheet and li_tmp. A sheet
 * switch only reloads when bIsClickSheet was set first, and fpSpread1_Change is called with li_tmp
 * set to 1.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Ensures a header record exists for the taxpayer, form 10121005 and period strSQ, then
        /// rebuilds one main-table row and one detail row per data row of the active sheet, all
        /// keyed by that header's BXH.
        /// </summary>
        private void SaveTS_HBS_10121005(SheetView sheet)
        {
            // The sheet Tag is used here only to read the formula setting from pubXMLFileLst.
            int bdh = (int)sheet.Tag;
            TS_BB_BSY tS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, this.strSQ);
            // No header yet for this period: insert one, then read it back so that BXH below comes
            // from the stored record.
            if (tS_BB_BSY == null)
            {
                tS_BB_BSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121005,
                    SSSQ = this.strSQ,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(tS_BB_BSY);
                tS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, this.strSQ);
            }
            // If the record still cannot be read, the method returns without writing anything.
            if (tS_BB_BSY != null)
            {
                // SFGSJY is refreshed on every save, so an existing header also gets the current
                // formula setting.
                tS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(tS_BB_BSY);
                List<TS_DSSBB_MAIN> list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN item = new TS_DSSBB_MAIN();
                // Only taxpayer identity, industry code and period bounds come from current state;
                // every other text field is empty and every area, count and amount field is zero,
                // with line number 1.
                item = new TS_DSSBB_MAIN
                {
                    bxh = tS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 10121005,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.periodStart,
                    sqz = this.periodEnd,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = new decimal?(default(decimal)),
                    zyczmj = new decimal?(default(decimal)),
                    ysmj = new decimal?(default(decimal)),
                    ptysmj = new decimal?(default(decimal)),
                    fptysmj = new decimal?(default(decimal)),
                    qtysmj = new decimal?(default(decimal)),
                    sbclsl = new int?(0),
                    sbcbsl = new int?(0),
                    sgsl = new decimal?(default(decimal)),
                    sgjk = new decimal?(default(decimal)),
                    qccjlx = new decimal?(default(decimal)),
                    yslxzj = new decimal?(default(decimal)),
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                // Ends any open cell edit so the Cells[...].Text reads below see the value just
                // typed.
                this.fpSpread1.StopCellEditing();
                list.Add(item);
                List<TS_HBS_10121005> list2 = new List<TS_HBS_10121005>();
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                // Rows 0 to 5 are headings; sheet row i becomes line lc = i - 5, e.g. row 6 gives
                // lc 1 and row 10 gives lc 5. With six or fewer rows no detail lines are produced.
                for (int i = 6; i <= activeSheet.RowCount - 1; i++)
                {
                    TS_HBS_10121005 tS_HBS_ = new TS_HBS_10121005();
                    tS_HBS_ = new TS_HBS_10121005
                    {
                        bxh = tS_BB_BSY.BXH,
                        lc = i - 5,
                        yf = activeSheet.Cells[i, 0].Text,
                        sybh = activeSheet.Cells[i, 1].Text,
                        pfkmc = activeSheet.Cells[i, 2].Text,
                        zspm = activeSheet.Cells[i, 3].Tag.ToString(),
                        zspm_mc = activeSheet.Cells[i, 3].Text,
                        zszm = activeSheet.Cells[i, 4].Tag.ToString(),
                        zszm_mc = activeSheet.Cells[i, 4].Text,
                        wrwpfljsff = activeSheet.Cells[i, 5].Tag.ToString(),
                        dyyxyjz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text),
                        zgrjz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text),
                        bz1 = activeSheet.Cells[i, 9].Text,
                        bzndz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text),
                        wrwpfl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text),
                        jmdm = activeSheet.Cells[i, 12].Tag.ToString(),
                        jmwrdls = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 14].Text),
                        byjmse = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 15].Text),
                        je1 = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 16].Text),
                        bz2 = activeSheet.Cells[i, 17].Text
                    };
                    this.fpSpread1.StopCellEditing();
                    list2.Add(tS_HBS_);
                }
                // Details and main row are each replaced through DeleteAddTran under the same BXH,
                // details first.
                BLLInstance.CreateTS_HBS_10121005().DeleteAddTran(tS_BB_BSY.BXH, list2);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tS_BB_BSY.BXH, list);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("申报表-环境保护税纳税申报计算表（减免税明细）-保存数据");
                // Refreshes the spreadsheet's status display for the current period after writing.
                FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
                this.exemptImportFlag = 1;
                this.importFlag = 3;
            }
        }
        /// <summary>
        /// In TaxImited module mode the line-editing, declare and feedback buttons are hidden. The
        /// notes panel starts collapsed, with the splitter at two thirds of the height; integer
        /// division happens first, so a height of 601 gives 601 / 3 * 2 = 400.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            if (this.ModuleType == EnumModuleType.TaxImited)
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
                this.tsbDeclare.Visible = false;
                this.tsbFeedback.Visible = false;
            }
            Application.DoEvents();
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            // Feedback stays hidden whatever the module type.
            this.tsbFeedback.Visible = false;
        }
        /// <summary>
        /// Loads filer info, warns when the declaration deadline has passed, then loads the form
        /// definitions and sheets and shows the first sheet's data.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            this.Get_bsr_info();
            // string.Compare orders the two dates as text, so this test is only right when both
            // use the same fixed-width, year-first format.
            if (string.Compare(this.declarationDate, this.currentDate) < 0)
            {
                // Any answer other than OK closes the window before anything is loaded.
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    base.Close();
                    return;
                }
            }
            // pubXMLFileLst must be filled before LoadSpreadSheetEx builds the sheets from it.
            this.LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            // The flag must be set before the direct call, because fpSpread1_ActiveSheetChanged
            // returns at once while it is false.
            this.bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
            this.Get_BaoWen_All();
        }
        /// <summary>
        /// Commits the open edit, validates the active sheet, then calls the one save method whose
        /// form number matches the sheet Tag.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns from inside the try, so neither a success message nor the
                // operation log is written.
                if (!this.Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121000)
                {
                    this.SaveTS_HBS_10121000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001)
                {
                    this.SaveTS_HBS_10121001(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121002)
                {
                    this.SaveTS_HBS_10121002(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121003)
                {
                    this.SaveTS_HBS_10121003(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121004)
                {
                    this.SaveTS_HBS_10121004(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121005)
                {
                    this.SaveTS_HBS_10121005(this.fpSpread1.ActiveSheet);
                }
                // Saving the main form 10121000 prompts the user to declare next; other forms get
                // a plain success message.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121000)
                {
                    MessageEx.ShowOkMsg("保存成功！请点击“申报”按钮进行申报。");
                }
                else
                {
                    MessageEx.ShowOkMsg("保存成功！");
                }
                // Clearing the editing flag for this form lets the unsaved-data test in
                // tsbDeclare_Click pass.
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Reached after both a successful save and a caught exception.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("环保税-保存数据");
        }
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }
        /// <summary>
        /// Runs only when IfCanEditMsg allows editing this form in the period. Data is cleared only
        /// after confirmation, but the change handler is re-run with li_tmp = 1 either way, then
        /// li_tmp goes back to 0.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (TS_SB_Declare.IfCanEditMsg((int)this.fpSpread1.ActiveSheet.Tag, this.strSQ))
            {
                if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
                {
                    this.li_tmp = 1;
                    this.fpSpread1.StopCellEditing();
                    FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                }
                this.li_tmp = 1;
                this.fpSpread1_Change(null, null);
                this.li_tmp = 0;
            }
        }
        /// <summary>
        /// Declaration is refused while any form has unsaved edits or while the main form 10121000
        /// has no header record for the period. ValidateScheduleEntries and
        /// ValidateCrossTableAmounts each stop it by returning 1.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121000, this.strSQ);
            if (model == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有环境保护税纳税申报表（A表）申报信息！");
                return;
            }
            if (this.ValidateScheduleEntries() == 1)
            {
                return;
            }
            if (this.ValidateCrossTableAmounts() == 1)
            {
                return;
            }
            frmTS_SB_Declare frmTS_SB_Declare = new frmTS_SB_Declare();
            frmTS_SB_Declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.HBS_GR_10121;
            frmTS_SB_Declare.Yhs_sqq = this.periodStart;
            frmTS_SB_Declare.Yhs_sqz = this.periodEnd;
            // Modal, so the report and result lists below are read only after the dialog closes.
            frmTS_SB_Declare.ShowDialog();
            // Keeps reports that are required but not yet saved, to show them to the user.
            List<TS_SB_SBReport> list = (from t in frmTS_SB_Declare.LstReport
                                         where !t.IsSaved && t.IsMust
                                         select t).ToList<TS_SB_SBReport>();
            if (list.Count > 0)
            {
                this.dgvBXX.DataSource = list;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            if (frmTS_SB_Declare.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = frmTS_SB_Declare.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            // The bottom panel is expanded and its toggle checked when either list has entries;
            // otherwise its state is left unchanged.
            if (list.Count > 0 || frmTS_SB_Declare.LstResult.Count > 0)
            {
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }
            // Applies the declaration lock for tax code 10121 and the period, then re-runs the
            // change handler. A red foreground in cell (0,0) marks the sheet as locked, which
            // disables declare, save, clear and Excel import.
            FpSOperater.DeclareLocked(this.fpSpread1, 10121.ToString(), this.strSQ);
            this.li_tmp = 1;
            this.fpSpread1_Change(null, null);
            if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                this.tsbDeclare.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbClear.Enabled = false;
                this.tsbExcelImport.Enabled = false;
            }
            this.li_tmp = 0;
        }
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        /// <summary>
        /// Fills a fresh form list and passes it to the selection dialog. On OK the dialog's list
        /// replaces pubXMLFileLst and the sheets are rebuilt; otherwise the previous list object is
        /// put back so it still matches the sheets on screen.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            frmTS_BB_SelEx frmTS_BB_SelEx = new frmTS_BB_SelEx(this.strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            this.LoadTS_XMLFileInfo();
            frmTS_BB_SelEx.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmTS_BB_SelEx.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.HBS_101211;
            if (frmTS_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> pubXMLFileInfoLst = frmTS_BB_SelEx.pubXMLFileInfoLst;
                this.pubXMLFileLst = pubXMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// Empties every cell of the active sheet whose Tag text is "1". The two SetActiveCell
        /// calls move one row and column forward and then back, ending on the starting cell.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null && this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                    {
                        this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab, so Enter moves to the next cell.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// Works only when bIsClickSheet is set, and clears it, so each armed switch reloads the
        /// sheet once.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet == null || !this.bIsClickSheet)
            {
                return;
            }
            // Detail forms 10121001, 10121002, 10121003, 10121004 and 10121005 get line add/delete
            // and clear. Any other form gets extract, declare and Excel import instead.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002 || (int)this.fpSpread1.ActiveSheet.Tag == 10121005)
            {
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
                this.tsbExtract.Visible = false;
                this.tsbDeclare.Visible = false;
                this.tsbClear.Visible = true;
                this.tsbExcelImport.Visible = false;
            }
            else
            {
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121003 || (int)this.fpSpread1.ActiveSheet.Tag == 10121004)
                {
                    this.tsbAddLine.Visible = true;
                    this.tsbDeleteLine.Visible = true;
                    this.tsbExtract.Visible = false;
                    this.tsbClear.Visible = true;
                    this.tsbDeclare.Visible = false;
                    this.tsbExcelImport.Visible = false;
                }
                else
                {
                    this.tsbExtract.Visible = true;
                    this.tsbAddLine.Visible = false;
                    this.tsbClear.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = true;
                    this.tsbExcelImport.Visible = true;
                    // The flag is set back to "0" after this test, so a different value suppresses
                    // the prompt only for this one visit.
                    if (this.generatedFlag == "0")
                    {
                        MessageEx.ShowWarnMsg("请点击“提取”按钮提取已填写信息，审核无误后点击“保存”按钮保存。");
                    }
                    this.generatedFlag = "0";
                }
            }
            this.bIsClickSheet = false;
            // Reload order: sheet layout, saved data, fill-in notes, declaration lock, then the
            // change handler with li_tmp = 1.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
            this.Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(this.fpSpread1, 10121.ToString(), this.strSQ);
            this.li_tmp = 1;
            this.fpSpread1_Change(null, null);
            this.li_tmp = 0;
            // Same locked-sheet test as in tsbDeclare_Click: red in cell (0,0) disables editing
            // actions.
            if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                this.tsbDeclare.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbClear.Enabled = false;
                this.tsbExcelImport.Enabled = false;
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002)
            {
                this.declarationFlag = "0";
            }
        }
        /// <summary>
        /// A tab click only arms the flag; fpSpread1_ActiveSheetChanged does the reload.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }
        /// <summary>
        /// True when the per-form editing flags kept in pubXMLFileLst report unsaved changes.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }
        /// <summary>
        /// Any edit marks the active form as editing until tsbSave_Click clears it.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002)
            {
                // For forms 10121001 and 10121002, an edit in columns 6, 7 or 9 to 12 at row 7 or
                // below recalculates that row through Hz_10121001.
                if ((e.Column == 6 || e.Column == 7 || e.Column == 9 || e.Column == 10 || e.Column == 11 || e.Column == 12) && e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                {
                    this.Hz_10121001(e.Row);
                }
                // The column that triggers Hz_10121001_dqs depends on ls_pdkdl_Tmp: column 13 when
                // it is "A", else column 14.
                if (this.ls_pdkdl_Tmp == "A")
                {
                    if (e.Column == 13 && e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        this.Hz_10121001_dqs(e.Row);
                    }
                }
                else
                {
                    if (e.Column == 14 && e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        this.Hz_10121001_dqs(e.Row);
                    }
                }
            }
            // For form 10121003, each of columns 3 to 5 of the edited row is rewritten as "0"
            // whenever its text converts to 0.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121003)
            {
                if (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Text) == 0m)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Text = "0";
                }
                if (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text) == 0m)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "0";
                }
                if (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text) == 0m)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "0";
                }
            }
        }
        /// <summary>
        /// Visits every sheet through the same arm-then-switch path used for tab clicks, so each
        /// sheet is loaded before export. A failure on one sheet is logged and the loop goes on; a
        /// failure outside the loop closes the progress window and skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmProgress = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                frmProgress.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress in whole percent from the sheet index, e.g. with 4 sheets: 0, 25,
                    // 50, 75.
                    frmProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by sheet position, so it must list the forms in the
                    // same order as fpSpread1.Sheets.
                    frmProgress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet so that fpSpread1_ActiveSheetChanged does not return
                        // early for this sheet.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmProgress.Close();
            }
            catch (Exception ex2)
            {
                frmProgress.Close();
                Log.Error(ex2);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }
    }
}
