/*
 * Saves every report sheet of fpSpread1 in three passes. First it makes each sheet active and runs
 * the form's tab-click and sheet-changed handlers on it. Then it checks each loaded sheet with
 * Check_Data and stops at the first failure. Last, it sends each sheet by its integer Tag to a
 * per-report save method and clears that report's editing flag. The save methods shown here share
 * one pattern: they look up, or create and re-read, the OD_BB_BSY header for the company NSRSBH,
 * the report number BDH and the current month string, and refresh its time and SFGSJY. They then
 * read a fixed cell grid into detail models keyed by the header's BXH and pass them to
 * DeleteAddTran. Sheets are tied to pubXMLFileLst both by position and by Tag matching BDH.
 */
#region Using Directives

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Http4J;
using System.Linq;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {

        #region 保存全部

        /// <summary>
        /// Runs the open, check and save passes over all sheets, then reports one overall success
        /// or error message to the user.
        /// </summary>
        private void Save_SB_All()
        {
            // Assigning f before the try gives the catch block a form to close even if the failure
            // comes early; the try replaces it before the first pass.
            frmProgress f = new frmProgress();
            try
            {
                //第一步打开全部表;
                f = new frmProgress {ProValue = 0, Text = "正在保存报表..."};

                // Activates sheets one by one and calls the handlers directly with null sender and
                // arguments, so the handlers must not rely on them. A failure on one sheet is
                // logged and the loop goes on to the next.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage: with 4 sheets this gives 0, 25, 50 and 75, and the form
                    // is closed before 100 is reached.
                    f.ProValue = i*100/fpSpread1.Sheets.Count;
                    // Reads pubXMLFileLst by the sheet's index, so the list needs at least as many
                    // entries as there are sheets, in sheet order. Otherwise the index throws
                    // outside the inner try, lands in the outer catch, and nothing is saved.
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Order matters: the tab-click handler runs while the previous sheet is
                        // still active, then the sheet switches, then the change handler sees the
                        // new active sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                f.Close();
                //第二步数据检查
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Matches the sheet to its pubXMLFileLst entry by Tag equal to BDH, so every
                    // Tag must hold a boxed int. A sheet whose entry has IsLoadData false is not
                    // checked, but it still goes through the save pass below.
                    if (!(pubXMLFileLst.FirstOrDefault(m => m.OD_BB_BXX.BDH == (int) fpSpread1.Sheets[i].Tag)).IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet failing Check_Data is made active so the user lands on it.
                    // The return comes before any save, so no report is written, and it also skips
                    // the operation log at the end of the method.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                //第三步保存数据
                f = new frmProgress {ProValue = 0, Text = "正在保存报表..."};
                // Unlike the form from the first pass, this one is shown, so progress is visible
                // while reports are written.
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i*100/fpSpread1.Sheets.Count;
                    // Labels the progress with the sheet's own name, not the pubXMLFileLst title
                    // used in the first pass.
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Dispatch by Tag: 801, 807, 803, 804 and 805 each go to their own save
                    // method. A sheet with any other Tag gets no save call, but its editing flag
                    // is still cleared below.
                    if ((int) fpSpread1.Sheets[i].Tag == 801)
                    {
                        Save_SB_OD_ZDSYQY_JBXXB(fpSpread1.Sheets[i]);
                    }
                    if ((int) fpSpread1.Sheets[i].Tag == 807)
                    {
                        Save_SB_OD_ZDSY_2018ZDSYQYSSXXB(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 803)
                    {
                        Save_SB_OD_ZDSYQY_ZYCPYSSXXB(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 804)
                    {
                        Save_SB_OD_ZDSYQY_CWXXB(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 805)
                    {
                        Save_SB_OD_ZDSYQY_JQDCWJB(fpSpread1.Sheets[i]);
                    }
                    // Clears this report's editing flag in pubXMLFileLst only after its save
                    // returns. A save that throws leaves its own flag and every later sheet
                    // untouched.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int) fpSpread1.Sheets[i].Tag, false);
                }

                f.Close();
                // Brings this form back to the front once the progress form has closed, so the
                // success message shows over it.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Exceptions from the check or save pass land here. This method does not undo
                // reports saved before the failure.
                f.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after success or after a caught exception, but not after the early return on
            // a failed check.
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("增值税-一般纳税人-全部保存数据");
        }

        /// <summary>
        /// Saves the 801 sheet as 34 single-value rows, one per LC, taken from column 2.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_JBXXB(SheetView sheetView)
        {
            int BDH = 801;
            string MonthStr = OD_SB_Date.MonthString;
            // The header is keyed by taxpayer number, report number and month string, so repeated
            // saves in one month reuse the same header.
            OD_BB_BSY odBBBsy = BLLInstance.CreateOD_BB_BSY()
                .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            if (odBBBsy == null)
            {
                // JZSJ and QSSJ start empty. SFGSJY comes from Get_FormulaEn for this BDH and is
                // set again below.
                odBBBsy = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = MonthStr,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(odBBBsy);
                // Re-reads after Add so the header in hand is the stored record, whose BXH keys
                // every detail row.
                odBBBsy = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            }
            // If the header still cannot be read, no detail rows are written, but the operation
            // log below is still added.
            if (odBBBsy != null)
            {
                // Runs for new and existing headers alike, so LRSJ always records the latest save
                // time.
                odBBBsy.LRSJ = DateTime.Now;
                odBBBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(odBBBsy);
                List<OD_ZDSY_QYJBXXB> odZdsyQyJbxxb = new List<OD_ZDSY_QYJBXXB>();
                // Row i comes from sheet row i + 3 and gets LC i + 1. For example, i = 0 reads row
                // 3 into LC 1, and i = 33 reads row 36 into LC 34.
                for (int i = 0; i < 34; i++)
                {
                    OD_ZDSY_QYJBXXB od = new OD_ZDSY_QYJBXXB();
                    od.BXH = odBBBsy.BXH;
                    od.LC = i+1;
                    if (i == 6)
                    {
                        // LC 7 (row 9) is parsed as a date only and stored as that DateTime's
                        // default string form.
                        od.JBXX = OD_DataConvert
                            .GetDatetimeFromCellTextOnlyDate(sheetView.Cells[i + 3, 2].Text.Trim()).ToString();
                    }
                    else if (i==7)
                    {
                        // LC 8 (row 10) stores the trimmed text, a space, then gjdm from the
                        // country lookup by the untrimmed text. The cell must therefore match a
                        // country name that GetModelMC can find.
                        od.JBXX = sheetView.Cells[i + 3, 2].Text.Trim() + " " +
                                  BLLInstance.CreateOD_BB_DM_Country()
                                      .GetModelMC(sheetView.Cells[i + 3, 2].Text).gjdm;
                    }
                    else if (i==15)
                    {
                        // LC 16 (row 18) and LC 22 (row 24) both append ZSPMDM from the Zspm
                        // lookup by cell text, giving the form "text code".
                        od.JBXX = sheetView.Cells[i + 3, 2].Text.Trim() + " " +
                                  BLLInstance.CreateOD_BB_DM_Zspm()
                                      .GetModelMC(sheetView.Cells[i + 3, 2].Text).ZSPMDM;
                    }
                    else if (i==19)
                    {
                        // LC 20 stores the plain trimmed text, the same result as the default
                        // branch.
                        od.JBXX = sheetView.Cells[i + 3, 2].Text.Trim();
                    }
                    else if (i==21)
                    {
                        od.JBXX = sheetView.Cells[i + 3, 2].Text.Trim() + " " +
                                  BLLInstance.CreateOD_BB_DM_Zspm()
                                      .GetModelMC(sheetView.Cells[i + 3, 2].Text).ZSPMDM;
                    }
                    else
                    {
                        od.JBXX = sheetView.Cells[i + 3, 2].Text.Trim();
                    }
                    odZdsyQyJbxxb.Add(od);
                }
                // Ends any in-progress cell edit before the rows are handed to storage.
                this.fpSpread1.StopCellEditing();
                // DeleteAddTran receives the header's BXH and the full 34-row list built above.
                BLLInstance.CreateOD_ZDSY_QYJBXXB().DeleteAddTran(odBBBsy.BXH, odZdsyQyJbxxb);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("重点税源-基本信息表-保存数据");
        }

        /// <summary>
        /// Saves report 802 as 190 rows of four decimal columns, keyed by the header found or
        /// created below.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_SSXXB(SheetView sheetView)
        {
            int BDH = 802;
            string MonthStr = OD_SB_Date.MonthString;
            OD_BB_BSY odBBBsy = BLLInstance.CreateOD_BB_BSY()
                .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            if (odBBBsy == null)
            {
                odBBBsy = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = MonthStr,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(odBBBsy);
                odBBBsy = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            }
            // The header here follows the same path as in the 801 save, including skipping detail
            // rows when the re-read returns null.
            if (odBBBsy != null)
            {
                odBBBsy.LRSJ = DateTime.Now; 
                odBBBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(odBBBsy);
                List<OD_ZDSY_ZDSYQYSSXXB> odZdsyZdsyqyssxxb = new List<OD_ZDSY_ZDSYQYSSXXB>();
                // i = 0 reads sheet row 5 into LC 3, and i = 189 reads row 194 into LC 192.
                // Columns 3 to 6 fill BQ1, LJ1, BQ2 and LJ2 through GetDecimalFromCellText.
                for (int i = 0; i < 190; i++)
                {
                    odZdsyZdsyqyssxxb.Add(new OD_ZDSY_ZDSYQYSSXXB
                    {
                        BXH = odBBBsy.BXH,
                        LC = i + 3,
                        BQ1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 3].Text),
                        LJ1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 4].Text),
                        BQ2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 5].Text),
                        LJ2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 6].Text)
                    });
                }
                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().DeleteAddTran(odBBBsy.BXH, odZdsyZdsyqyssxxb);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("重点税源-税收信息表-保存数据");
        }
        
        /// <summary>
        /// Saves report 807, which has the same four-column layout as 802 but more rows and starts
        /// one row lower.
        /// </summary>
        private void Save_SB_OD_ZDSY_2018ZDSYQYSSXXB(SheetView sheetView)
        {
            int BDH = 807;
            string MonthStr = OD_SB_Date.MonthString;
            OD_BB_BSY odBBBsy = BLLInstance.CreateOD_BB_BSY()
                .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            if (odBBBsy == null)
            {
                odBBBsy = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = MonthStr,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(odBBBsy);
                odBBBsy = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            }
            if (odBBBsy != null)
            {
                odBBBsy.LRSJ = DateTime.Now; 
                odBBBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(odBBBsy);
                List<OD_ZDSY_2018ZDSYQYSSXXB> odZdsy2018Zdsyqyssxxb = new List<OD_ZDSY_2018ZDSYQYSSXXB>();
                // i = 0 reads sheet row 6 into LC 3, and i = 193 reads row 199 into LC 196.
                for (int i = 0; i < 194; i++)
                {
                    odZdsy2018Zdsyqyssxxb.Add(new OD_ZDSY_2018ZDSYQYSSXXB
                    {
                        BXH = odBBBsy.BXH,
                        LC = i + 3,
                        BQ1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 6, 3].Text),
                        LJ1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 6, 4].Text),
                        BQ2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 6, 5].Text),
                        LJ2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 6, 6].Text)
                    });
                }
                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_ZDSY_2018ZDSYQYSSXXB().DeleteAddTran(odBBBsy.BXH, odZdsy2018Zdsyqyssxxb);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("重点税源-2018税收信息表-保存数据");
        }
        
        /// <summary>
        /// Saves report 803 as two blocks of product rows with 20 columns each. The split between
        /// the blocks comes from GetZycpyssxxbLJRowStartLJ.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_ZYCPYSSXXB(SheetView sheetView)
        {
            int BDH = 803;
            string MonthStr = OD_SB_Date.MonthString;
            OD_BB_BSY odBBBsy = BLLInstance.CreateOD_BB_BSY()
                .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            if (odBBBsy == null)
            {
                odBBBsy = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = MonthStr,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(odBBBsy);
                odBBBsy = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, MonthStr);
            }
            if (odBBBsy != null)
            {
                odBBBsy.LRSJ = DateTime.Now;
                odBBBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(odBBBsy);
                List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> odZdsyZdsyqyzycpyssxxbBy = new List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY>();
                List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> odZdsyZdsyqyzycpyssxxbLj = new List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ>();

                // rowLJStart divides the sheet: the first block runs from row 7 up to the row
                // before it, and the second block starts four rows after it.
                int rowLJStart = GetZycpyssxxbLJRowStartLJ();
                // Numbering is relative to the block here. With rowLJStart = 20 the loop reads
                // rows 7 to 19 into LC 1 to 13; with rowLJStart at 7 or below it reads nothing.
                for (int i = 0; i < rowLJStart-7; i++)
                {
                    OD_ZDSY_ZDSYQYZYCPYSSXXB_BY od = new OD_ZDSY_ZDSYQYZYCPYSSXXB_BY();
                    od.BXH = odBBBsy.BXH;
                    od.LC = i + 1;
                    // Both branches store the trimmed text, so an empty cell gives an empty
                    // CPMCDM.
                    if (sheetView.Cells[i + 7, 0].Text.Trim() != "")
                    {
                        od.CPMCDM = sheetView.Cells[i + 7, 0].Text.Trim();
                    }
                    else
                    {
                        od.CPMCDM = "";
                    }
                    od.JLDW = sheetView.Cells[i + 7, 1].Text.Trim();
                    // Columns 2 to 19 are nine BN/SN pairs, each read through
                    // GetDecimalFromCellText.
                    od.QCCPKCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 2].Text);
                    od.QCCPKCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 3].Text);
                    od.BQCPCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 4].Text);
                    od.BQCPCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 5].Text);
                    od.BQCPXLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 6].Text);
                    od.BQCPXLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 7].Text);
                    od.CPXSJGBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 8].Text);
                    od.CPXSJGSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 9].Text);
                    od.XSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 10].Text);
                    od.XSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 11].Text);
                    od.CKXSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 12].Text);
                    od.CKXSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 13].Text);
                    od.MSXSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 14].Text);
                    od.MSXSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 15].Text);
                    od.YNSSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 16].Text);
                    od.YNSSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 17].Text);
                    od.QMCPKCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 18].Text);
                    od.QMCPKCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 19].Text);
                    odZdsyZdsyqyzycpyssxxbBy.Add(od);
                }

                // Rows rowLJStart to rowLJStart + 3 are not read. With rowLJStart = 20 and
                // RowCount = 30 this reads rows 24 to 29.
                for (int i = rowLJStart + 4; i < sheetView.RowCount; i++)
                {
                    OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ od = new OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ();
                    od.BXH = odBBBsy.BXH;
                    // LC here is the sheet row plus one, not a count within the block. In the
                    // example above, row 24 gets LC 25.
                    od.LC = i + 1;
                    if (sheetView.Cells[i, 0].Text.Trim() != "")
                    {
                        od.CPMCDM = sheetView.Cells[i, 0].Text.Trim();
                    }
                    else
                    {
                        od.CPMCDM = "";
                    }
                    od.JLDW = sheetView.Cells[i, 1].Text.Trim();
                    od.QCCPKCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 2].Text);
                    od.QCCPKCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 3].Text);
                    od.BQCPCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 4].Text);
                    od.BQCPCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 5].Text);
                    od.BQCPXLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 6].Text);
                    od.BQCPXLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 7].Text);
                    od.CPXSJGBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 8].Text);
                    od.CPXSJGSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 9].Text);
                    od.XSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 10].Text);
                    od.XSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 11].Text);
                    od.CKXSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 12].Text);
                    od.CKXSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 13].Text);
                    od.MSXSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 14].Text);
                    od.MSXSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 15].Text);
                    od.YNSSSRBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 16].Text);
                    od.YNSSSRSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 17].Text);
                    od.QMCPKCLBN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 18].Text);
                    od.QMCPKCLSN = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i , 19].Text);
                    odZdsyZdsyqyzycpyssxxbLj.Add(od);
                }

                this.fpSpread1.StopCellEditing();
                // The two blocks go to two separate DeleteAddTran calls, both keyed by the same
                // BXH.
                BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().DeleteAddTran(odBBBsy.BXH, odZdsyZdsyqyzycpyssxxbBy);
                BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().DeleteAddTran(odBBBsy.BXH, odZdsyZdsyqyzycpyssxxbLj);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("重点税源-主要产品与税收信息表-保存数据");
        }


        #endregion

    }
}
