/*
 * Runs the entry form for one withholding report. LoadOD_XMLFileInfo builds pubXMLFileLst from the
 * report entries of OD_BB_BXX, and FpSOperater builds the spreadsheet sheets from that list. When
 * a sheet becomes active, its stored values are loaded into it once, and saving writes its three
 * data rows back through the business layer. pubXMLFileLst is the state every helper shares, found
 * through each sheet's Tag: it records whether the layout and data are loaded, whether there are
 * unsaved edits and whether formula checking is on. Shown must run first to build the list and the
 * sheets. Each later sheet switch goes through fpSpread1_ActiveSheetChanged, which bIsClickSheet
 * gates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WHSYKJ : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 页面管理的excel文件信息集合
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 是否手工点击了表格
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_WHSYKJ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化报表信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Fills the list in place, so callers that want a fresh list must swap in a new one
            // first, as tsbSelect_Click does.
            pubXMLFileLst.Clear();
            List<OD_BB_BXX> lst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.文化事业扣缴);
            // Sorting by OrderNo fixes the order of the entries, and so the order in which their
            // sheets are built.
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                OD_XMLFileInfoEx xmlFile = new OD_XMLFileInfoEx();
                xmlFile.OD_BB_BXX = lst[i];
                xmlFile.PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lst[i].XmlPath);
                // Only reports with IsMust equal to 1 count as required and start visible. Any
                // other value, such as 0 or 2, leaves both flags false.
                xmlFile.IsMust = lst[i].IsMust == 1 ? true : false;
                xmlFile.IsVisible = lst[i].IsMust == 1 ? true : false;
                xmlFile.IsLoadXML = false;
                xmlFile.IsLoadData = false;
                pubXMLFileLst.Add(xmlFile);
            }

            // Fetches the reports the user picked for the current company and month. A match on
            // BDH makes an optional report visible as well. A picked BDH with no entry is ignored,
            // and a duplicate only sets the flag again.
            List<OD_BB_BXXSel> lstSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH,
              (int)EnumOD_SB_UISZDM.文化事业扣缴, OD_SB_Date.MonthString);
            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Loads stored values into the sheet whose Tag equals inBDH. It throws if that report's
        /// layout has not been loaded yet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            // Scans every sheet without breaking, so if two sheets share a Tag the last one wins.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Formula settings are applied every time the sheet becomes active. Database values
            // are loaded only the first time, guarded by IsLoadData, so edits not yet saved are
            // not overwritten when the user switches back to the sheet.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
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

            switch (inBDH)
            {
                case (int)EnumOD_WHKJ_BDH.文化事业建设费扣缴报告表:
                    Load_WHKJ_SYKJ(sv);
                    break;
            }
        }

        #region 1.文化扣缴-文化事业建设费扣缴

        /// <summary>
        /// Fills the header cells and the data rows of the sheet from the record stored for this
        /// company and month, looked up with BDH 320.
        /// </summary>
        private void Load_WHKJ_SYKJ(SheetView sv)
        {
            OD_BB_BSY entity = null;
            string strSSSQ = OD_SB_Date.MonthString;
            entity = (OD_BB_BSY)BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, strSSSQ);
            sv.Cells[3, 0].Text = OD_SB_Date.MonthSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}",
                         Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}",
                         Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            // The fill date shows when the record was last saved. With no record yet, it shows
            // today's date.
            if (entity != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}",
                        Convert.ToDateTime(entity.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}",
                        DateTime.Now.ToString("yyyy年MM月dd日"));

            if (entity != null)
            {
                if (entity.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // This is called directly because the button raises CheckedChanged only when
                    // the value actually changes. The direct call applies the stored formula
                    // setting even when the button already has that state.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_WHKJ_DKDJBGB> lst = BLLFactory.BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModelList(
                                         "BXH = " + entity.BXH);
                // Stored line LC maps to sheet row LC + 4, so LC 1 goes to row 5 and LC 3 to row
                // 7. Column 4 holds BYS and column 5 holds BNLJ. A cell whose text contains "--"
                // is left as it is.
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!sv.Cells[lst[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[lst[i].LC + 4, 4].Text = lst[i].BYS.ToString();
                    }
                    if (!sv.Cells[lst[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[lst[i].LC + 4, 5].Text = lst[i].BNLJ.ToString();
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
        /// Makes each sheet active in turn so its data is loaded, then saves the sheets it knows
        /// and clears their editing flag. A sheet that fails to activate is skipped, and the final
        /// message reports the error.
        /// </summary>
        private void Save_SB_All()
        {
            bool bHasSkip = false;
            frmProgress pp = new frmProgress();
            pp.ProValue = 0;
            pp.Text = "正在保存报表...";
            try
            {
                pp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is shown before each sheet is saved. With 3 sheets it shows 0, 33
                    // and then 66.
                    pp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // Setting the flag first lets the activation below load the sheet. If
                        // assigning ActiveSheet raises the changed event, that handler uses up the
                        // flag and the explicit call returns at once. Otherwise the explicit call
                        // does the load.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (System.Exception ex)
                    {
                        Log.Error(ex);
                        bHasSkip = true;
                        continue;
                    }
                    switch ((int)fpSpread1.Sheets[i].Tag)
                    {
                        case (int)EnumOD_WHKJ_BDH.文化事业建设费扣缴报告表:
                            SaveSheet1(fpSpread1.Sheets[i]);
                            break;
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                pp.Close();
                Activate();
                if (bHasSkip)
                    MessageEx.ShowErrorMsg("保存过程中出现错误！");
                else
                    MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (System.Exception ex)
            {
                pp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // The operation log entry is written after the try block, so it is added whether or
            // not saving succeeded.
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("文化事业扣缴-文化事业建设费代扣代缴报告表-全部保存数据");
        }

        /// <summary>
        /// Saves one sheet in two steps: first the header record for this company, BDH 320 and
        /// month, then its detail rows.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            OD_BB_BSY entity = null;
            string strSSSQ = OD_SB_Date.MonthString;
            entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, strSSSQ);
            if (entity == null)
            {
                entity = new OD_BB_BSY();
                entity.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                entity.BDH = 320;
                entity.SSSQ = strSSSQ;
                entity.LRSJ = DateTime.Now;
                entity.JZSJ = string.Empty;
                entity.QSSJ = string.Empty;
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                // The record is read back after Add, because the new object never had BXH set and
                // the detail rows below need the stored record's BXH.
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, strSSSQ);
            }
            if (entity != null)
            {
                // The save time and formula flag are refreshed on every save, for records just
                // created as well as existing ones.
                entity.LRSJ = DateTime.Now;
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);

                List<OD_WHKJ_DKDJBGB> lstTemp = new List<OD_WHKJ_DKDJBGB>();
                // Reads the same cells Load_WHKJ_SYKJ writes: LC 1 to 3 come from rows 5 to 7, BYS
                // from column 4 and BNLJ from column 5. Each text is turned into a decimal.
                for (int i = 1; i <= 3; i++)
                {
                    OD_WHKJ_DKDJBGB saveentity = new OD_WHKJ_DKDJBGB();
                    saveentity.BXH = entity.BXH;
                    saveentity.LC = i;
                    saveentity.BYS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text);
                    saveentity.BNLJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                    fpSpread1.StopCellEditing();
                    lstTemp.Add(saveentity);
                }
                // All three rows are handed over in one call together with the BXH they belong to.
                BLLFactory.BLLInstance.CreateOD_WHKJ_DKDJBGB().DeleteAddTran(entity.BXH, lstTemp);
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("文化事业扣缴-文化事业建设费代扣代缴报告表-保存数据");
            }
        }

        #endregion
        #region 窗体公共事件


        private void frmOD_WHSYKJ_Load(object sender, EventArgs e)
        {
            // The bottom tab panel starts hidden. The splitter is set to two thirds of the current
            // height using integer division: a height of 434 gives 434 / 3 = 144, and 144 * 2 =
            // 288.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }
        private void frmOD_WHSYKJ_Shown(object sender, EventArgs e)
        {
            // Builds the list and the sheets once the form is on screen, then sets the flag so the
            // first active sheet gets its data, buttons, filling notes and lock state.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }
        #endregion

        #region 窗体菜单事件
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any cell edit that is still open, so the value being typed is in the cell text
            // before SaveSheet1 reads it.
            fpSpread1.StopCellEditing();

            try
            {
                // Only the sheet tagged with the report's BDH has a save routine. Any other tag
                // skips the switch, and "saved" is still shown.
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case (int)EnumOD_WHKJ_BDH.文化事业建设费扣缴报告表:
                        SaveSheet1(fpSpread1.ActiveSheet);
                        break;
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Stops here when OD_SB_Declare.FxIfCanEditMsg returns false for this tax category.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.文化事业扣缴)) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet still has unsaved edits, because the declare
            // dialog works from the stored data.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmOD_SB_Declare fForm = new frmOD_SB_Declare();
            fForm.EnumOD_SB_SZ = EnumOD_SB_SZLB.文化事业扣缴;
            fForm.ShowDialog();

            // After the dialog closes, required reports that are not saved go to the table-info
            // tab and any audit results go to the results tab. The results tab is chosen last, so
            // it is the one shown when both are present.
            List<OD_SB_SBReport> lstNOSave = fForm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstNOSave.Count > 0)
            {
                this.dgvBXX.DataSource = lstNOSave;
                tcInfo.SelectedTab = this.tpBXX;
            }

            if (fForm.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = fForm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }

            // The bottom panel is opened and the notes button checked so it matches the panel,
            // which tsbTBSM_Click toggles together.
            if (lstNOSave.Count > 0 || fForm.LstResult.Count > 0)
            {
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            // The lock state is applied again after the dialog, because declaring may have changed
            // it for this tax category and month.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.文化事业扣缴).ToString(),
                OD_SB_Date.MonthString);
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result f = new frmOD_SB_Result();
            f.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The list is replaced with a freshly loaded one before the dialog opens, so the
            // dialog edits new objects. If the user cancels, the old list and its loaded and
            // editing flags are put back.
            IList<OD_XMLFileInfoEx> lstAdd = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx fSel = new frmOD_BB_SelEx(OD_SB_Date.MonthString);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            fSel.pubXMLFileInfoLst = this.pubXMLFileLst;
            fSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.文化事业扣缴;
            if (fSel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> lstInput = fSel.pubXMLFileInfoLst;

                for (int i = 0; i < lstInput.Count; i++)
                {
                    if (!lstInput[i].IsVisible)
                        continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lstInput[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAdd.Add(lstInput[i]);
                            break;
                        }
                    }
                }

                // On OK the dialog's list becomes the shared state, the sheets are rebuilt from
                // it, and the active sheet is loaded through the flag.
                pubXMLFileLst = lstInput;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        /// <summary>
        /// Empties every cell of the active sheet whose Tag reads "1". It then moves the active
        /// cell one step down and right and back again, which leaves it where it started.
        /// </summary>
        private void ClearData()
        {
            for (int iRow = 0; iRow < fpSpread1.ActiveSheet.RowCount; iRow++)
            {
                for (int iCol = 0; iCol < fpSpread1.ActiveSheet.ColumnCount; iCol++)
                {
                    if (fpSpread1.ActiveSheet.Cells[iRow, iCol].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[iRow, iCol].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[iRow, iCol].Text = "";
                        }
                    }
                }
            }
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #region fpSpread1
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns early when no sheet is active or the flag is false. A change the code has
            // not prepared for therefore does nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumOD_WHKJ_BDH.文化事业建设费扣缴报告表:
                    // The extract, add-line and delete-line buttons are hidden for this report's
                    // sheet and shown for any other tag.
                    this.tsbExtract.Visible = false;
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    break;
                default:
                    this.tsbExtract.Visible = true;
                    this.tsbAddLine.Visible = true;
                    this.tsbDeleteLine.Visible = true;
                    break;
            }

            // The flag is cleared before loading, so if a nested ActiveSheetChanged is raised
            // during loading it returns at once.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string strSSSQ = OD_SB_Date.MonthString;
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.文化事业扣缴).ToString(),
                strSSSQ);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Turns Enter into Tab, so pressing Enter moves to the next cell.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet as having unsaved edits. Saving clears the mark, and
            // declaring checks it.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Makes each sheet active so its stored data is loaded into it, then exports the whole
        /// control. Progress text uses the matching entry of pubXMLFileLst by index.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress pp = new frmProgress();
            pp.ProValue = 0;
            pp.Text = "正在保存报表...";
            try
            {
                pp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (System.Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                }
                pp.Close();
            }
            catch (System.Exception ex)
            {
                pp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when the loop did not fail as a whole. A sheet that could not be
            // activated is only logged, and the export still runs.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which stores and applies the new
            // setting. The sheet is then marked as edited, so a change to formula checking alone
            // also needs a save.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Both the stored flag and the formula state apply to the active sheet's report only.
            // Red text shows that checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region fpSpread1_Change
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Recalculates only while formula checking is on and the active sheet's tag is 320.
            // Other sheets and the off state leave the cells alone.
            if (tsbFormula.Checked)
            {
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case 320:
                        Load_RATE(fpSpread1.ActiveSheet);
                        break;
                }
            }
        }

        private void Load_RATE(SheetView sv)
        {
            switch ((int)sv.Tag)
            {
                case (int)EnumOD_WHKJ_BDH.文化事业建设费扣缴报告表:
                    #region 320
                    string strSSSQ = OD_SB_Date.MonthStringLast;
                    // In January, the year-to-date value (column 5) of rows 5 to 7 becomes a copy
                    // of this month's value in column 4, because there is no earlier month in the
                    // year.
                    if (OD_SB_Date.MonthDate.Month == 1)
                    {
                        for (int i = 5; i <= 7; i++)
                        {
                            for (int j = 4; j <= 5; j++)
                            {
                                if (j == 5 && !sv.Cells[i, j].Text.Contains("--"))
                                {
                                    sv.Cells[i, j].Text = sv.Cells[i, j - 1].Text;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In other months, each year-to-date cell is the stored BNLJ of the
                        // previous month plus this month's cell. For example, 1000 stored and 200
                        // entered give 1200. Row 5 uses the first stored line returned, row 6 the
                        // second and row 7 the third.
                        OD_BB_BSY dkentity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, strSSSQ);
                        if (dkentity != null)
                        {
                            IList<OD_WHKJ_DKDJBGB> lst = BLLFactory.BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModelList(
                                                      "BXH = " + dkentity.BXH);
                            // With no stored lines for the previous month, the break leaves the
                            // switch and the cells are not changed.
                            if (lst.Count == 0)
                                break;
                            for (int i = 5; i <= 7; i++)
                            {
                                for (int j = 4; j <= 5; j++)
                                {
                                    if (j == 5 && !sv.Cells[i, j].Text.Contains("--"))
                                    {
                                        sv.Cells[i, j].Text = (lst[i - 5].BNLJ + OD_DataConvert.GetDecimalFromCellText(
                                             sv.Cells[i, j - 1].Text)).ToString();
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Fills the unbound display columns for every bound report row. The name is shown as
        /// BJC(BSM), required reports get a tick, and unsaved ones get a red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport result = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value =
                    string.Format("{0}({1})", result.OD_BB_BXX.BJC, result.OD_BB_BXX.BSM);
                if (result.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (result.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmOD_WHSYKJ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape toggles full screen the same way as the toolbar button, through
                // FullScreenForm.FullUnFull.
                tsbFullScreen_Click(null, null);
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the declare lock again for this tax category and the current month, so the
        /// sheets can be brought up to date from outside the form.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.文化事业扣缴).ToString(),
                OD_SB_Date.MonthString);
        }
    }
}
