/*
 * Edits the transfer forms of one taxpayer for the current period on a multi-sheet spread. Each
 * sheet is built from its XML layout and filled from stored records the first time it is visited,
 * then written back when the user saves. pubXMLFileLst is the shared state: for each form it
 * records whether the layout and data are loaded, whether the sheet was edited, and whether
 * formula checking is on, and FpSOperater reads and writes those flags. Loading always goes
 * through fpSpread1_ActiveSheetChanged, which acts only after bIsClickSheet is set, then through
 * Load_SB_Data to the form's own fill method. Each save writes one header record per form and
 * period, then replaces its line records under that header's BXH. Save all and export first visit
 * every sheet, so each one is loaded before it is read.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Data-entry form for the branch transfer sheets. Each spread sheet's Tag holds its form
    /// number (BDH), which is how the code finds a sheet's data and save routine. Here 7001 is the
    /// combined paid-tax and input-tax sheet, backed by records 7001 and 7002, and 7004 is the
    /// summary sheet.
    /// </summary>
    public class frmOD_ZZS_CDD : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// One entry per form, in OrderNo order. Save_SB_All and tsbExport_Click index this list
        /// with the sheet index, so it must stay in the same order as fpSpread1.Sheets.
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. Loading runs only after a tab click or an
        /// explicit set to true, and the handler clears it again.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Only the controls and their handlers are created here; the form list and the sheets are
        /// built later, in the Shown handler, so no sheet exists yet when the constructor returns.
        /// </summary>
        public frmOD_ZZS_CDD()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the form list from scratch, so the IsLoadXML, IsLoadData and IsVisible flags of
        /// earlier entries are lost.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first keeps one entry per form even when this method runs again on the same
            // list.
            this.pubXMLFileLst.Clear();
            // Each record returned supplies the form's BDH, its OrderNo, its XML path and its
            // required flag, which are used below.
            IList<OD_BB_BXX> lst = BLLInstance.CreateOD_BB_BXX().GetModelList(1001);
            // LINQ OrderBy is stable, so forms that share an OrderNo keep the order in which the
            // service returned them.
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                // Required forms start visible and optional ones hidden. Both load flags start
                // false, so the first visit to each sheet loads its layout and then its data.
                OD_XMLFileInfoEx OD_XML = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = lst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath, "OnlineDeclare\\BBBY", lst[i].XmlPath),
                    IsMust = lst[i].IsMust == 1 ? true : false,
                    IsVisible = lst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                // The list's position becomes the sheet position once LoadSpreadSheetEx builds the
                // sheets from this list.
                this.pubXMLFileLst.Add(OD_XML);
            }
        }

        /// <summary>
        /// Loads the stored data for one form into its sheet. Each form is loaded at most once,
        /// guarded by IsLoadData.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Casting Tag to int needs every sheet's Tag to hold a boxed int. The loop does not
            // stop at the first match, so if two sheets carried the same Tag, the later one would
            // be used.
            SheetView sheet = new SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // If no sheet carries this Tag, the empty SheetView made above is used.
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = this.fpSpread1.Sheets[i];
                }
            }

            // This check runs before any flag is changed, so the exception leaves IsLoadData false
            // for the form.
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!this.pubXMLFileLst[i].IsLoadXML)
                    {
                        // The sheet layout must come from its XML before data is written into its
                        // cells.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Only the first matching entry is marked. The break leaves the loop once that entry's
            // flag is set.
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula state is applied on every visit, even when the data is already
                    // loaded.
                    FpSOperater.Load_FormulaEn(this.pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (this.pubXMLFileLst[i].IsLoadData)
                    {
                        // Already loaded: reloading would overwrite the user's unsaved edits.
                        return;
                    }
                    // The flag is set before the sheet is filled. If filling then throws, the
                    // sheet still counts as loaded and is not filled again on the next visit.
                    this.pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Forms other than 7001 and 7004 get no stored data here; only their formula state,
            // applied above, changes on a visit.
            switch (inBDH)
            {
                case 7001:
                    this.Load_ZZS_CDD(sheet);
                    break;
                case 7004:
                    this.Load_ZZS_DX(sheet);
                    break;
            }
        }

        /// <summary>
        /// Fills sheet 7001. Rows 5 to 11 hold the paid-tax lines from record 7001. Invoice rows
        /// start at row 15 and come from record 7002.
        /// </summary>
        private void Load_ZZS_CDD(SheetView sheet)
        {
            // Both header records are found by taxpayer number, form number and this period
            // string, so each period keeps its own header for each form.
            string month = OD_SB_Date.MonthString;

            OD_BB_BSY ODBB1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7001, month);
            OD_BB_BSY ODBB2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7002, month);

            // The title cells in rows 1 and 2 are rewritten on every load from the company info
            // and the period, never from the stored record.
            sheet.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sheet.Cells[1, 5].Text = OD_SB_Date.MonthSpanString;
            sheet.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (ODBB1 != null)
            {
                // The stored SFGSJY flag restores the formula-check toggle. Record 7002 is read
                // after this one, so its flag wins when both exist.
                if (ODBB1.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The explicit call applies the state even when Checked already held this
                    // value, in which case no CheckedChanged event fires. When the value does
                    // change, the handler runs twice.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }


                // The filter string is built from the header's BXH, so only lines belonging to
                // this period's header are read.
                IList<OD_TW_YJNZZSQK> lst = BLLInstance.CreateOD_TW_YJNZZSQK().GetModelList("BXH = " + ODBB1.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                    // Cells whose text contains "-" are fixed placeholders in the template and are
                    // never overwritten. Stored line LC n goes to row n + 5.
                    if (!sheet.Cells[lst[i].LC + 5, 1].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 1].Text = lst[i].XSE.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 2].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 2].Text = lst[i].YSK.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 3].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 3].Text = lst[i].YZL.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 4].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 4].Text = lst[i].YJSE.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 5].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 5].Text = lst[i].CBXSE.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 6].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 6].Text = lst[i].SYSL.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 7].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 7].Text = lst[i].CBSE.ToString(); }
                    if (!sheet.Cells[lst[i].LC + 5, 8].Text.Contains("-"))
                    { sheet.Cells[lst[i].LC + 5, 8].Text = lst[i].BZ.ToString(); }
                }
            }
            else
            { this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null); }

            if (ODBB2 != null)
            {
                if (ODBB2.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // The same header-then-lines lookup as above, here for the input-tax record 7002.
                IList<OD_TW_QDJXSEQK> lst = BLLInstance.CreateOD_TW_QDJXSEQK().GetModelList("BXH = " + ODBB2.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                    // The template has one invoice row, so one row is added for each further
                    // record. For example, 3 records need 2 AddLine calls, giving rows 15 to 17.
                    if (i > 0)
                    {
                        this.AddLine();
                    }

                    // Each row is placed at LC + 15, not at 15 + i. Rows line up with the added
                    // rows only when the stored LC values run 0, 1, 2 in list order, as SaveSheet1
                    // writes them.
                    sheet.Cells[lst[i].LC + 15, 0].Text = lst[i].XH.ToString();
                    sheet.Cells[lst[i].LC + 15, 1].Text = lst[i].PZZL.ToString();
                    sheet.Cells[lst[i].LC + 15, 3].Text = lst[i].JE.ToString();
                    sheet.Cells[lst[i].LC + 15, 4].Text = lst[i].JXSE.ToString();
                    // Columns 2 and 5 of an invoice row are neither filled here nor read by
                    // SaveSheet1.
                    sheet.Cells[lst[i].LC + 15, 6].Text = lst[i].SKSBJJSFWF.ToString();
                    sheet.Cells[lst[i].LC + 15, 7].Text = lst[i].RZJHYF.ToString();
                    sheet.Cells[lst[i].LC + 15, 8].Text = lst[i].BZ.ToString();
                }
                // The totals row sits 4 rows above the bottom. It is found after the rows are
                // added, so it moves down with them.
                sheet.Cells[sheet.RowCount - 4, 3].Text = lst.Sum(o => o.JE).ToString();
                // Sum over nullable decimals skips nulls and gives 0 for an empty list, so with no
                // stored invoice lines the totals show 0.
                sheet.Cells[sheet.RowCount - 4, 4].Text = lst.Sum(o => o.JXSE).ToString();
                sheet.Cells[sheet.RowCount - 4, 6].Text = lst.Sum(o => o.SKSBJJSFWF).ToString();
            }
            else
            {
                // With no input-tax record for the period, formula checking is switched on,
                // overriding whatever state the 7001 record set just above.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Fills the summary sheet 7004. Only the sales column is loaded. Rows are placed by list
        /// position starting at row 6, not by the stored LC.
        /// </summary>
        private void Load_ZZS_DX(SheetView sheet)
        {
            // Only the sales column is restored. The other columns of the summary rows keep
            // whatever the template layout put there.
            string month = OD_SB_Date.MonthString;

            // The header lookups use the same taxpayer, form and period key as in Load_ZZS_CDD.
            OD_BB_BSY ODBB1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, month);
            OD_BB_BSY ODBB2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7002, month);

            sheet.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sheet.Cells[1, 5].Text = OD_SB_Date.MonthSpanString;
            sheet.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            
            if (ODBB1 != null)
            {
                if (ODBB1.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_CDD_DX1> lst = BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH = " + ODBB1.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                        // Rows are placed by list position. They match Save_ZZS_DX's LC 1 to 8
                        // only when the list comes back in LC order, which puts LC 1 at row 6.
                        sheet.Cells[i + 6, 1].Text = lst[i].XSE.ToString();
                }
            }
            else
            {
                // With no summary record for the period, formula checking starts on.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Ends any open cell edit so the cell text is committed before it is read. No data rule is
        /// checked here, so this always passes.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Ending the edit commits the text still in the cell editor to the cell. Without it,
            // the save routines could read a cell value older than what is on screen.
            fpSpread1.StopCellEditing();
            return true;
        }

        /// <summary>
        /// Saves every form. The first pass visits each sheet so it is loaded, the second checks
        /// the loaded ones, and the third writes them.
        /// </summary>
        private void Save_SB_All()
        {
            // The variable is declared before the try so that the catch can close whichever
            // progress form is current. The one made here is replaced at once inside the try.
            frmProgress pFrm = new frmProgress();
            try
            {
                pFrm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                // First pass: visiting each sheet makes ActiveSheetChanged build and fill any
                // sheet not loaded yet, so the later passes read loaded cells.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent. For example, with 2 sheets the bar shows 0 then 50.
                    pFrm.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    pFrm.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // An error while visiting a sheet is logged and then rethrown. The outer catch
                    // therefore ends the save before the write pass starts.
                    try
                    {
                        // Setting the click flag first makes ActiveSheetChanged actually load the
                        // sheet.
                        this.fpSpread1_SheetTabClick(null, null);
                        // If assigning ActiveSheet raises the change event, that event loads the
                        // sheet and clears the flag, and the explicit call below returns at its
                        // gate. If no event fires, for example when the sheet is already active,
                        // the explicit call does the load.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex) { Log.Error(ex); throw; }
                }

                // This first progress form was never shown, so closing it only releases it.
                pFrm.Close();

                // Second pass: each loaded sheet is checked before anything is written, so a
                // failed check stops the save with nothing stored.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Here the entry is found by matching the sheet's Tag, not by sheet index.
                    OD_XMLFileInfoEx sheetInfo = this.pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
                    // Sheets that were never loaded hold no user data and are not checked.
                    if (!sheetInfo.IsLoadData)
                    {
                        continue;
                    }
                    // On a failed check the failing sheet is made active and the method returns,
                    // with no progress form open.
                    if (!this.Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                // The write pass shows its own progress form. Its text uses the sheet name rather
                // than the list entry's short name.
                pFrm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                pFrm.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    pFrm.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    pFrm.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
                    // Only 7001 and 7004 have a save routine. Any other sheet is passed over but
                    // still has its edit flag cleared below.
                    if ((int)this.fpSpread1.Sheets[i].Tag == 7001)
                    {
                        this.SaveSheet1(this.fpSpread1.Sheets[i]);
                    }
                    else if ((int)this.fpSpread1.Sheets[i].Tag == 7004)
                    {
                        this.Save_ZZS_DX(this.fpSpread1.Sheets[i]);
                    }

                    // A saved sheet no longer counts as edited, so Declare and IsEditing will not
                    // block on it.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
                }

                pFrm.Close();

                // Activate brings this form back to the front after the progress form closes and
                // before the message box opens.
                this.Activate();

                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown from the first pass, closes the progress
                // form and shows one generic message. Sheets already written before the failure
                // stay written.
                pFrm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        /// <summary>
        /// Saves sheet 7001 as two records: 7001 for paid tax and 7002 for input tax.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The same SFGSJY flag, taken from form 7001, is stored on both headers, because
            // records 7001 and 7002 come from this one sheet.
            int BDH1 = 7001;
            string month = OD_SB_Date.MonthString;

            // Get or create: a missing header for this taxpayer, form and period is inserted, then
            // read back.
            OD_BB_BSY sb1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH1, month);
            if (sb1 == null)
            {
                sb1 = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH1,
                    SSSQ = month,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH1)
                };
                // The record is read back after it is added so that the BXH assigned on insert is
                // known before the line rows are written with it.
                BLLInstance.CreateOD_BB_BSY().Add(sb1);
                sb1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH1, month);
            }
            // If the header still cannot be read after Add, nothing is written for either record,
            // including the 7002 part inside this block.
            if (sb1 != null)
            {
                // The header is updated on every save, so LRSJ holds the time of the latest save
                // and SFGSJY the current toggle.
                sb1.LRSJ = DateTime.Now;
                sb1.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH1);
                BLLInstance.CreateOD_BB_BSY().Update(sb1);

                List<OD_TW_YJNZZSQK> lstZB = new List<OD_TW_YJNZZSQK>();
                // Always 7 fixed lines, rows 5 to 11, stored with LC 0 to 6. Load_ZZS_CDD expects
                // the same offset of 5.
                for (int index = 0; index < 7; ++index)
                {
                    // Each amount cell goes through OD_DataConvert. BZ is stored as the raw cell
                    // text.
                    OD_TW_YJNZZSQK od_tw_jsf_rjkzb = new OD_TW_YJNZZSQK()
                    {
                        BXH = sb1.BXH,
                        LC = index,
                        XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 1].Text)),
                        YSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 2].Text)),
                        YZL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 3].Text)),
                        YJSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 4].Text)),
                        CBXSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 5].Text)),
                        SYSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 6].Text)),
                        CBSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5 + index, 7].Text)),
                        BZ = sheet.Cells[5 + index, 8].Text
                    };
                    this.fpSpread1.StopCellEditing();
                    lstZB.Add(od_tw_jsf_rjkzb);
                }
                // Replaces all stored lines for this BXH with the lines just built, as one
                // operation.
                BLLInstance.CreateOD_TW_YJNZZSQK().DeleteAddTran(sb1.BXH, lstZB);

                // The log entry is written only after the lines are replaced, so a failure earlier
                // leaves no log entry for this part.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-传递单-电信企业分支机构增值税汇总纳税信息传递单-已缴纳增值税情况-保存数据");

                int BDH2 = 7002;

                // Same get-or-create step as for 7001, keyed on 7002 under the same period.
                OD_BB_BSY sb2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH2, month);
                if (sb2 == null)
                {
                    sb2 = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH2,
                        SSSQ = month,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH1)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(sb2);
                    sb2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH2, month);
                }
                if (sb2 != null)
                {
                    sb2.LRSJ = DateTime.Now;
                    sb2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH1);
                    BLLInstance.CreateOD_BB_BSY().Update(sb2);

                    List<OD_TW_QDJXSEQK> lstJX = new List<OD_TW_QDJXSEQK>();
                    // Invoice rows run from row 15 up to but not including the 4 trailing rows.
                    // The count is RowCount - 19. For example, the base 20-row sheet gives 1 row,
                    // and 22 rows give rows 15 to 17.
                    for (int index2 = 0; index2 <= sheet.RowCount - 20; ++index2)
                    {
                        // XH is read back from column 0, so the numbers that AddLine and the
                        // delete renumbering write are what get stored. RZJHYF is parsed as a
                        // date, unlike the decimal columns beside it.
                        OD_TW_QDJXSEQK bz = new OD_TW_QDJXSEQK()
                        {
                            BXH = sb2.BXH,
                            LC = index2,
                            XH = new int?(OD_DataConvert.GetInt32FromCellText(sheet.Cells[15 + index2, 0].Text)),
                            PZZL = sheet.Cells[15 + index2, 1].Text,
                            JE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[15 + index2, 3].Text)),
                            JXSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[15 + index2, 4].Text)),
                            SKSBJJSFWF = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[15 + index2, 6].Text)),
                            RZJHYF = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[15 + index2, 7].Text),
                            BZ = sheet.Cells[15 + index2, 8].Text
                        };
                        this.fpSpread1.StopCellEditing();
                        lstJX.Add(bz);
                    }
                    // A blank invoice row is still stored as a line, with its values being
                    // whatever OD_DataConvert returns for empty text.
                    BLLInstance.CreateOD_TW_QDJXSEQK().DeleteAddTran(sb2.BXH, lstJX);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-传递单-电信企业分支机构增值税汇总纳税信息传递单-取得进项税额情况-保存数据");
                }
            }
        }

        /// <summary>
        /// Saves the summary sheet 7004. It has 8 lines, rows 6 to 13, stored with LC 1 to 8,
        /// unlike the 0-based LC of the 7001 lines.
        /// </summary>
        private void Save_ZZS_DX(SheetView sv)
        {
            // Same header pattern as SaveSheet1, keyed on 7004 alone.
            int BDH = 7004;
            string month = OD_SB_Date.MonthString;

            OD_BB_BSY sb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, month);
            if (sb == null)
            {
                sb = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = month,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sb);
                sb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, month);
            }
            if (sb != null)
            {
                sb.LRSJ = DateTime.Now;
                sb.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(sb);

                List<OD_ZZ_CDD_DX1> lstZB = new List<OD_ZZ_CDD_DX1>();
                // Unlike Load_ZZS_DX, every column is saved here. The row label in column 0 goes
                // to XMMC and XMDM is stored empty.
                for (int index = 0; index < 8; ++index)
                {
                    // Cell texts are trimmed before conversion, so leading or trailing spaces
                    // never reach the stored record.
                    OD_ZZ_CDD_DX1 od_tw_jsf_rjkzb = new OD_ZZ_CDD_DX1()
                    {
                        BXH = sb.BXH,
                        LC = index + 1,
                        XMDM = string.Empty,
                        XMMC = sv.Cells[index + 6, 0].Text.Trim(),
                        XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 1].Text.Trim()),
                        YSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 2].Text.Trim()),
                        YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 3].Text.Trim()),
                        YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 4].Text.Trim()),
                        CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 5].Text.Trim()),
                        SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 6].Text.Trim()),
                        CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index + 6, 7].Text.Trim()),
                        BZ = sv.Cells[index + 6, 8].Text.Trim()
                    };
                    lstZB.Add(od_tw_jsf_rjkzb);
                }
                // No operation-log entry is written for this sheet, unlike the two parts of
                // SaveSheet1.
                BLLInstance.CreateOD_ZZ_CDD_DX1().DeleteAddTran(sb.BXH, lstZB);
            }
        }

        #region Event

        /// <summary>
        /// The instructions panel starts hidden, with the spread given two thirds of the height
        /// once it is opened.
        /// </summary>
        private void frmOD_ZZS_CDD_Load(object sender, EventArgs e)
        {
            // The distance is set while the panel is still collapsed, so the split is ready when
            // the panel opens. With integer division, a height of 575 gives 575 / 3 = 191, and 191
            // * 2 = 382.
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;

            // The grids use only their designer columns. The bound report objects would otherwise
            // add a column for each property.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            // The feedback button starts hidden even though its Click handler is wired.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs after the form is shown, so the sheets are built from the form list and then the
        /// active sheet is loaded on purpose.
        /// </summary>
        private void frmOD_ZZS_CDD_Shown(object sender, EventArgs e)
        {
            // Order matters here. The list must exist before LoadSpreadSheetEx builds sheets from
            // it, and the flag must be set before the call, or the handler returns at its gate.
            this.LoadOD_XMLFileInfo();
            // The last argument is true here and false in tsbSelect_Click.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Saves only the active sheet. Edits on other sheets stay marked as unsaved.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The edit is ended before the try, so a value still being typed is part of the save.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // For a sheet other than 7001 or 7004 nothing is written, yet the success message
                // still shows and the edit flag is cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 7001)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                else if ((int)fpSpread1.ActiveSheet.Tag == 7004)
                {
                    Save_ZZS_DX(fpSpread1.ActiveSheet);
                }

                // The edit flag is cleared only after a save that threw nothing. On failure the
                // sheet stays marked as edited.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Unlike Save_SB_All, this message includes the exception text.
                MessageEx.ShowErrorMsg("保存过程中出现错误！" + ex.Message);
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The edit is ended here as well as inside the save path, so the first pass starts
            // from committed cells.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so the declaration matches
            // what is stored.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The dialog is modal, so LstReport and LstResult are read only after it closes.
            frmOD_SB_Declare SP = new frmOD_SB_Declare();
            SP.EnumOD_SB_SZ = EnumOD_SB_SZLB.申报_增值税_传递单;
            SP.ShowDialog();

            // Lists required forms that are not saved. Any list shown here also opens the bottom
            // panel.
            List<OD_SB_SBReport> lstErr = SP.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstErr.Count > 0)
            {
                dgvBXX.DataSource = lstErr;
                tcInfo.SelectedTab = tpBXX;
            }

            if (SP.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = SP.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstErr.Count > 0 || SP.LstResult.Count > 0)
            {
                // The toggle button's Checked state is set to match the opened panel, so the next
                // tsbTBSM click closes it.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result form opens modally and this form waits until it closes.
            frmOD_SB_Result form = new frmOD_SB_Result();
            form.ShowDialog();
        }

        /// <summary>
        /// Clears the active sheet, but only when the current period may still be edited and the
        /// user confirms.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string strSSSQ = OD_SB_Date.MonthString;

            // When FxIfCanEditMsg returns false, nothing is cleared and no question is asked.
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
                return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // This calls FpSOperater.ClearData, not the ClearData method of this class.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Rows are added only on sheet 7001. AddLine always targets that sheet, whichever sheet is
        /// active.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // The null check must come before the Tag cast below, which needs an active sheet.
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // The Tag test keeps AddLine from running while another sheet is active, even though
            // AddLine would find sheet 7001 by itself.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 7001)
            {
                this.AddLine();
            }

            this.fpSpread1_EditModeOn(null, null);
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // Only sheet 7001 has invoice rows. On any other sheet the button does nothing.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 7001)
            {
                this.fpSpread1.StopCellEditing();

                SheetView sheet = this.fpSpread1.ActiveSheet;
                // Deletes only an invoice row: rows 15 to RowCount - 5. A sheet of 20 rows has one
                // invoice row left and keeps it.
                if (sheet.RowCount > 20 && sheet.ActiveCell.Row.Index < sheet.RowCount - 4 && sheet.ActiveCell.Row.Index > 14)
                {
                    // RemoveRows moves the totals and trailing rows up by one, so the RowCount - 4
                    // totals row used by the load and save code moves with them.
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                }

                // Renumbers the invoice rows from 1 after a delete, so the numbers stay
                // contiguous.
                for (int i = 15; i <= sheet.RowCount - 5; i++)
                {
                    // The renumbering runs even when no row was removed. For example, with 22 rows
                    // the loop covers rows 15 to 17 and writes 1, 2 and 3.
                    sheet.Cells[i, 0].Text = (i - 14).ToString();
                }
                this.fpSpread1.StopCellEditing();
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet, as it is on screen.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user change which optional forms are shown. The list is rebuilt first, so the
        /// dialog starts from the stored defaults.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> lstAdd = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmSelSheet = new frmOD_BB_SelEx(OD_SB_Date.MonthString);
            // The old list is kept aside so that a cancelled dialog can restore it, with all its
            // load, edit and formula flags.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            // The fresh list starts from the stored required flags, so the dialog does not see the
            // user's current choices.
            this.LoadOD_XMLFileInfo();
            frmSelSheet.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmSelSheet.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.增值税_传递单;
            
            // The dialog edits the fresh list's entries in place and hands back its list through
            // pubXMLFileInfoLst.
            DialogResult result = frmSelSheet.ShowDialog();
            if (result == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> lst = frmSelSheet.pubXMLFileInfoLst;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!lst[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lst[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAdd.Add(lst[i]);
                            break;
                        }
                    }
                }

                // The dialog's list replaces the form list, including its visibility flags, before
                // the sheets are rebuilt.
                pubXMLFileLst = lst;

                // The sheets are rebuilt from the new list. Its entries come from
                // LoadOD_XMLFileInfo, so their load flags start false unless the dialog changed
                // them.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the old list comes back, and the sheets were never rebuilt.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Adds one invoice row to sheet 7001, just above the 4 trailing rows.
        /// </summary>
        private void AddLine()
        {
            // It searches by Tag rather than using the active sheet. This lets Load_ZZS_CDD add
            // rows while filling, and lets tsbAddLine_Click call it once it has checked the active
            // sheet's Tag.
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 7001)
                {
                    SheetView sheetView = fpSpread1.Sheets[i];
                    // Inserting at RowCount - 4 puts the new row just below the last invoice row.
                    // For example, on a 20-row sheet the row goes in at index 16 and the trailing
                    // rows move to 17 to 20.
                    sheetView.AddRows(sheetView.RowCount - 4, 1);
                    // Copies row 15's cell types and formatting into the new row, then clears its
                    // values.
                    sheetView.CopyRange(15, 0, sheetView.RowCount - 5, 0, 1, sheetView.ColumnCount, false);
                    // Column 0 gets the row number and columns 1 to 8 are blanked. Any column
                    // after 8 keeps what CopyRange copied from row 15.
                    for (int j = 0; j <= 8; j++)
                    {
                        if (j == 0)
                        {
                            // The new row's number. For example, after the insert RowCount is 21,
                            // the new row is at index 16 and gets the number 2.
                            sheetView.Cells[sheetView.RowCount - 5, j].Text = (sheetView.RowCount - 19).ToString();
                        }
                        else
                        {
                            sheetView.Cells[sheetView.RowCount - 5, j].Text = "";
                        }

                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Clears only the cells tagged "1", which are the input cells. Labels and formulas are
        /// kept.
        /// </summary>
        private void ClearData()
        {
            // Works only on the active sheet, and needs that sheet to have an active cell for the
            // refresh step at the end.
            for (int r = 0; r < this.fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < this.fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }

            }
            // Moving the active cell away and back forces the spread to redraw. This needs a next
            // row and column to exist.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // The second call reads the active cell that the first call set, so it returns to the
            // starting cell. For example, from (3, 2) it goes to (4, 3) and back to (3, 2).
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// This is the only place where a sheet's layout and data are loaded. The tab-click path
        /// and the code paths in Shown, Save_SB_All and tsbExport_Click all come through here.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // When the flag is false the handler returns, so a sheet change that did not follow
            // SheetTabClick or an explicit flag set loads nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The extract button is hidden on every loaded visit, whatever the sheet.
            tsbExtract.Visible = false;

            // Form 310 has fixed rows, so adding and deleting lines is hidden there.
            if ((int)fpSpread1.ActiveSheet.Tag == 310)
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            else
            {
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }

            // Cleared before loading so that sheet changes made during the load do not load again.
            bIsClickSheet = false;

            // The layout is loaded first, because Load_SB_Data throws if IsLoadXML is still false
            // for the form.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
            this.Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            // The instruction text for the active form is reloaded on each loaded visit, after its
            // data.
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string strSSSQ = OD_SB_Date.MonthString;
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // This relies on SheetTabClick arriving before ActiveSheetChanged for the same tab
            // click.
            bIsClickSheet = true;
        }

        /// <summary>
        /// Enter moves to the next cell the way Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SendWait sends a Tab key press to the focused control and waits until it has
                // been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        public bool IsEditing()
        {
            // Exposes the shared edit flags to interface callers. The same check blocks
            // tsbDeclare_Click while edits are unsaved.
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Every edit change marks the active sheet as edited. tsbFormula_Click calls this too,
            // so a toggle counts as an edit.
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Visits every sheet first so each one holds its loaded data before the whole spread is
        /// exported.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress form is shown at once, unlike the first pass of Save_SB_All.
            frmProgress pFrm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                pFrm.Show();

                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    pFrm.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    pFrm.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // Unlike Save_SB_All, a failure on one sheet is only logged, and the loop
                    // moves on to the next sheet.
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex) { Log.Error(ex); }
                }

                pFrm.Close();
            }
            catch (Exception ex)
            {
                pFrm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // The export runs even if some sheets failed to load. It is skipped only when the
            // outer catch returns.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked is toggled here by hand, since the button is not set to check on click, and
            // the panel's collapsed state follows it.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        /// <summary>
        /// Changing Checked raises CheckedChanged, which applies the new state. The sheet is then
        /// marked as edited so the new flag gets saved.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The edit is ended first, so a value still being typed is committed before the
            // formula state changes.
            fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Records the flag for the active sheet and switches its formulas. Red text shows that
        /// checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written for the active sheet before EnableFormula applies it to that
            // same sheet.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);

            // Black text means formula checking is off for the active sheet.
            if (this.tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// On form 311, the first column of the data rows must hold an ID of length 15, 18 or 20. A
        /// wrong entry is cleared after a message.
        /// </summary>
        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            // Only rows 5 up to the row before the last are checked. The last row holds the total
            // formula set in fpSpread1_Change.
            if ((int)fpSpread1.ActiveSheet.Tag == 311)
            {
                if (e.Row >= 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 0)
                {
                    string cellText = fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text;
                    // For example, a 15-character ID of digits and capital letters passes, while a
                    // 17-character one or one with lowercase letters is cleared.
                    if ((cellText.Length == 15 || cellText.Length == 18 || cellText.Length == 20) && IsAsc(cellText))
                    {
                        return;
                    }
                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
        }

        /// <summary>
        /// True when every character is 0 to 9 or A to Z in ASCII. Lowercase letters fail, and an
        /// empty string passes.
        /// </summary>
        private bool IsAsc(string str)
        {
            // A character counts when its code is 48 to 57 or 65 to 90. For example, "AB12" counts
            // 4 of 4 and passes, while "ab12" counts 2 of 4 and fails.
            int length = str.Length;
            int alnumCount = 0;
            for (int index = 0; index < length; ++index)
            {
                if ((Strings.Asc(str[index]) >= 48 && Strings.Asc(str[index]) <= 57) || (Strings.Asc(str[index]) >= 65 && Strings.Asc(str[index]) <= 90))
                {
                    ++alnumCount;
                }
            }
            return alnumCount == length;
        }

        /// <summary>
        /// Counts the valid IDs in the column from rowStart up to RowCount - rowEnd. The last
        /// invalid row becomes the active cell. It passes when the count equals RowCount - rowAll.
        /// </summary>
        private bool IsFitRule(SheetView sv, int rowStart, int colIndex, int rowEnd, int rowAll)
        {
            // For example, with RowCount 10, rowStart 5, rowEnd 1 and rowAll 6, rows 5 to 8 are
            // checked, and all four must be valid to reach the needed 10 - 6 = 4.
            int fitCount = 0;
            for (int rowIndex = rowStart; rowIndex < sv.RowCount - rowEnd; rowIndex++)
            {
                string cellText = sv.Cells[rowIndex, colIndex].Text;
                if ((cellText.Length == 15 || cellText.Length == 18 || cellText.Length == 20) && IsAsc(cellText))
                {
                    ++fitCount;
                }
                else
                {
                    sv.SetActiveCell(rowIndex, colIndex);
                }
            }
            return fitCount == sv.RowCount - rowAll;
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Only forms 310 and 311 get computed values here. Edits on 7001 and 7004 pass through
            // unchanged.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 310)
            {
                if ((int)this.fpSpread1.ActiveSheet.Tag == 310)
                {
                    // Form 310 column 5 is the running total: this month's column 4 plus last
                    // month's BNLJ for the same row.
                    string month = OD_SB_Date.MonthStringLast;
                    // In January there is no earlier month in the year, so the total is just this
                    // month's value.
                    if (OD_SB_Date.MonthDate.Month == 1)
                    {
                        // The inner loop visits column 4 as well, but only column 5 is written.
                        for (int r = 5; r <= 23; r++)
                        {
                            for (int c = 4; c <= 5; c++)
                            {
                                if (c == 5 && !this.fpSpread1.ActiveSheet.Cells[r, c].Text.Contains("--"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[r, c].Text = this.fpSpread1.ActiveSheet.Cells[r, c - 1].Text;
                                }
                            }

                        }
                    }
                    else
                    {
                        // Last month's header for form 310 is looked up for this taxpayer.
                        OD_BB_BSY BBbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, month);
                        if (BBbbsy != null)
                        {
                            IList<OD_WH_ZB> lstBBwhzb = BLLInstance.CreateOD_WH_ZB().GetModelList("BXH = " + BBbbsy.BXH);
                            if (lstBBwhzb.Count > 0)
                            {
                                for (int r = 5; r <= 23; r++)
                                {
                                    for (int c = 4; c <= 5; c++)
                                    {
                                        if (c == 5 && !this.fpSpread1.ActiveSheet.Cells[r, c].Text.Contains("--"))
                                        {
                                            // Rows 5 to 23 map to last month's lines 0 to 18 by
                                            // position, so that list must have at least 19
                                            // entries. Cells marked "--" are not computed.
                                            this.fpSpread1.ActiveSheet.Cells[r, c].Text = ((decimal?)(lstBBwhzb[r - 5].BNLJ + OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[r, c - 1].Text))).ToString();
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // With no record for last month, column 5 copies column 4, as in
                            // January.
                            for (int r = 5; r <= 23; r++)
                            {
                                for (int c = 4; c <= 5; c++)
                                {
                                    if (c == 5 && !this.fpSpread1.ActiveSheet.Cells[r, c].Text.Contains("--"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[r, c].Text = this.fpSpread1.ActiveSheet.Cells[r, c - 1].Text;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 311)
            {
                // Indexes here are zero-based while the formula uses A1 row numbers. Data row
                // index 5 is F6, and RowCount - 1 in the formula names the row just above the
                // total row.
                int rowCount = this.fpSpread1.ActiveSheet.RowCount;
                // Form 311 total row: with a single data row the total is just F6. Otherwise it
                // sums F6 down to the row above the total. For example, with RowCount 10 the
                // formula is SUM(F6:F9).
                if (rowCount <= 7)
                {
                    // The loop visits every column, but only column 5, which is column F, gets a
                    // formula.
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 5)
                        fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "F6";
                    }
                }
                else
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 5)
                        this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(F6:F" + (this.fpSpread1.ActiveSheet.RowCount - 1) + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Fills the display columns that have no bound property: name with short code, a tick when
        /// required, and a red cross when not saved.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // DataBoundItem is cast with as. The grid is bound only to OD_SB_SBReport lists, in
            // tsbDeclare_Click.
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport it = this.dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // For example, a form with short name A and code B shows as A(B).
                this.dgvBXX.Rows[i].Cells[this.colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", it.OD_BB_BXX.BJC, it.OD_BB_BXX.BSM);

                if (it.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }

                if (it.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The full-screen helper receives the button along with the form.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape switches full screen on or off.
        /// </summary>
        private void frmOD_ZZS_CDD_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }


        public void UpdateSBState()
        {

        }

        #region Designer

        /// <summary>
        /// Holds the components that need disposing. Dispose frees it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components and then the form's own resources through the base
        /// class.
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
        /// Builds every control and wires every handler used above. tsbExtract has no Click
        /// handler, tsbDeclare starts hidden, and tsbFormula starts checked, so formula checking is
        /// on before any data loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_ZZS_CDD));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOD_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(995, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(53, 24);
            this.tsbExtract.Text = "提取";
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(65, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(65, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(53, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(53, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(53, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Visible = false;
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(53, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(77, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(77, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(77, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(53, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(53, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(53, 24);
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
            this.scTBSM.Size = new System.Drawing.Size(995, 575);
            this.scTBSM.SplitterDistance = 325;
            this.scTBSM.TabIndex = 18;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(995, 325);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSpread1_LeaveCell);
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
            this.tcInfo.Size = new System.Drawing.Size(995, 246);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(987, 220);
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
            this.txtTBSM.Size = new System.Drawing.Size(981, 214);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(987, 220);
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
            this.colOD_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(981, 214);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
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
            // colOD_BB_BXXBSM
            // 
            this.colOD_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
            this.colOD_BB_BXXBSM.HeaderText = "报表名称";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.ReadOnly = true;
            this.colOD_BB_BXXBSM.Width = 78;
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
            this.tpSHJG.Size = new System.Drawing.Size(987, 220);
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
            this.dgvSHJG.Size = new System.Drawing.Size(981, 214);
            this.dgvSHJG.TabIndex = 30;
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
            // frmOD_ZZS_CDD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(995, 602);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_ZZS_CDD";
            this.Text = "电信企业传递单";
            this.Load += new System.EventHandler(this.frmOD_ZZS_CDD_Load);
            this.Shown += new System.EventHandler(this.frmOD_ZZS_CDD_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_ZZS_CDD_PreviewKeyDown);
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
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The top panel holds the spread. The bottom panel holds the instruction, form-list and
        /// result tabs.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Its sheets carry the form numbers in their Tag. All load, save and check code reaches
        /// the sheets through this control.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Its Checked state is the formula-check flag of the active sheet, written through its
        /// CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        /// <summary>
        /// Read-only text that shows the instructions loaded for the active sheet.
        /// </summary>
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Bound after a declaration to the required forms that are not saved.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        /// <summary>
        /// Filled in dgvBXX_DataBindingComplete rather than through data binding.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Bound after a declaration to the check results, shown by name, line, check relation and
        /// formula.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;

        #endregion
    }
}
