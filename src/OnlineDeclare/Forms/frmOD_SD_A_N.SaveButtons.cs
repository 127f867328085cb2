/*
 * Saves, saves all, or clears the data on the spreadsheet pages of an annual declaration form.
 * Save first validates the active sheet and commits any open cell edit. It then picks a
 * page-specific save method by the integer stored in the sheet's Tag, shows a success message, and
 * writes an editing-finished flag for that Tag into pubXMLFileLst. A few Tag values are saved only
 * when PublicInfo.Sys_Comp.QYSDSN_A_KJLX is 1, 2 or 3. Clear asks for confirmation, wipes the
 * active sheet, and then writes default values back into known cells for some pages.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;   
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_A_N : Form,IFormState ,IOD_SB_DeclareState,IFinalGetData

	{
        #region  按钮方法
        /// <summary>
        /// Each Tag check is a separate if rather than an else-if, but the Tag values listed are
        /// all distinct, so at most one save method runs per click. Tag is unboxed with a direct
        /// (int) cast, so a sheet whose Tag is null or not an int throws here, and the catch below
        /// reports that failure.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            frmProgress pnltmp = new frmProgress();
            try
            {
                // Either failed check returns silently. No success message is shown and the
                // editing flag written at the end is left as it was.
                if (!CheckDataBiaoJian(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Ends any in-progress cell edit so the typed value is committed to the sheet
                // before the save method below reads the cells.
                fpSpread1.StopCellEditing();

                if ((int)fpSpread1.ActiveSheet.Tag == 400000)
                {
                    SaveSheetFM0000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000003)
                {
                    SaveSheetSDSAN2017_A000000(fpSpread1.ActiveSheet);
                }

                // Unlike every other branch, this page runs fpSpread1_Change before saving, driven
                // directly with null event args rather than by a real cell change.
                if ((int)fpSpread1.ActiveSheet.Tag == 40100000)
                {
                    //循环执行这个方法，因为各个表之间有关联性
                    ChangeEventArgs e1 = null;
                    // The event args passed are null, so this call acts as a recompute pass over
                    // the sheet and not as a response to a specific edited cell.
                    fpSpread1_Change(sender, e1);
                    SaveSheet100000(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 40104000)
                {
                    SaveSheet104000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105000)
                {
                    SaveSheet105000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105010)
                {
                    SaveSheet105010(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105020)
                {
                    SaveSheet105020(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105030)
                {
                    SaveSheet105030(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105040)
                {
                    SaveSheet105040(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000004)
                {
                    SDSAN2017_A105050(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105060)
                {
                    SaveSheet105060(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000005)
                {
                    SDSAN2017_A105070(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000006)
                {
                    SaveSheetSDSAN2017_A105080(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 40000007)
                {
                    SaveSheetSDSAN2017_A105090(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105100)
                {
                    SaveSD_A_N_105100(fpSpread1.ActiveSheet);   
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40105110)
                {
                    SaveSD_A_N_105110(fpSpread1.ActiveSheet);  
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000008)
                {
                    SaveSDSAN2017_A105120(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40106000)
                {
                    SaveSD_A_N_106000(fpSpread1.ActiveSheet); 
                }
                
                if ((int)fpSpread1.ActiveSheet.Tag == 40000009)
                {
                    SaveSDSAN2017_A107010(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000010)
                {
                    SaveSDSAN2017_A107011(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000011)
                {
                    SaveSDSAN2017_A107012(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000012)
                {
                    SaveSDSAN2017_A107020(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000013)
                {
                    SaveSDSAN2017_A107030(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000014)
                {
                    SaveSDSAN2017_A107040(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000015)
                {
                    SaveSDSAN2017_A107041(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000016)
                {
                    SaveSDSAN2017_A107042(fpSpread1.ActiveSheet);
                }
                    
                if ((int)fpSpread1.ActiveSheet.Tag == 40107050)
                {
                    SaveSD_A_N_107050(fpSpread1.ActiveSheet);  
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40108000)
                {
                    SaveSD_A_N_108000(fpSpread1.ActiveSheet); 
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40108010)
                {
                    SaveSD_A_N_108010(fpSpread1.ActiveSheet); 
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40108020)
                {
                    SaveSD_A_N_108020(fpSpread1.ActiveSheet);  
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40108030)
                {
                    SaveSD_A_N_108030(fpSpread1.ActiveSheet);  
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40109000)
                {
                    SaveSD_A_N_109000(fpSpread1.ActiveSheet);  
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 40109010)
                {
                    SaveSD_A_N_109010(fpSpread1.ActiveSheet);  
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000001)
                {
                    SaveSD_A_N_YFXMQKGJB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000002)
                {
                    SaveSD_A_N_SKWGQYXXBGB(fpSpread1.ActiveSheet);
                }
                // Some pages are saved only in the KJLX mode they belong to: 101010 and 102010
                // under mode 1, 101020 and 102020 under mode 2, and 103000, 5313 and 5323 under
                // mode 3. If the active sheet has one of these Tags but the mode does not match,
                // no save method runs, yet the generic success message and the editing flag below
                // still follow.
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 40101010)
                    {
                        SaveSheet101010(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 40102010)
                    {
                        SaveSheet102010(fpSpread1.ActiveSheet);
                    }
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 40101020)
                    {
                        SaveSheet101020(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 40102020)
                    {
                        SaveSheet102020(fpSpread1.ActiveSheet);
                    }
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 40103000)
                    {
                        SaveSheet103000(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 5313)
                    {
                        SaveSheet01SY(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 5323)
                    {
                        SaveSheet02SY(fpSpread1.ActiveSheet);
                    }
                }

                // The short Tags 530 and 533 to 542 are dispatched regardless of the KJLX mode.
                if ((int)fpSpread1.ActiveSheet.Tag == 533)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 534)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 535)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 536)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 537)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 538)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 539)
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 540)
                {
                    SaveSheet10(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 541)
                {
                    SaveSheet11(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 530)
                {
                    SaveSheet12(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 542)
                {
                    SaveSheet13(fpSpread1.ActiveSheet);
                }
                // This Tag has no save method. The user gets a guidance message here and then also
                // receives the generic success message below, so two dialogs appear.
                if ((int)fpSpread1.ActiveSheet.Tag == 40000000)
                {
                    MessageEx.ShowOkMsg("保存成功! 请您到左上方‘选择报表’进行设置!");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 40000017)
                {
                    SaveSheetTSXCLBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000018)
                {
                    SaveSheetZWCZBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000019)
                {
                    SaveSheetGQSGBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000020)
                {
                    SaveSheetZCSGBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000021)
                {
                    SaveSheetQYHBBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000022)
                {
                    SaveSheetQYFLBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000023)
                {
                    SaveSheetQYCZSDSTSXSWCLTJB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000024)
                {
                    SaveSheetJMQYZCHZTSXSWCLSBB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000025)
                {
                    SaveSheetFHBXZCTZDYNSTZMXB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 40000026)
                {
                    SaveSheetHZNSQYFZJGYBAYHSXQD(fpSpread1.ActiveSheet);
                }
                // Reached for every sheet that passed validation and did not throw, including Tags
                // that matched no branch above.
                MessageEx.ShowOkMsg("保存成功!");

                // Runs only after the success message, so if any save method throws, the flag for
                // this Tag is not set back to false.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // The progress form is closed here, but the error path never calls
                // Write_IsEditing, so the sheet's editing state is left unchanged.
                pnltmp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }
        /// <summary>
        /// Commits the open cell edit first so Save_SB_All sees the latest typed value. Unlike
        /// single-sheet save, there is no validation or try/catch at this level.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {

            // Aborts before the confirmation prompt when FxIfCanEditMsg(22) returns false, so a
            // clear is gated in the same way as editing.
            if (!OD_SB_Declare.FxIfCanEditMsg(22)) return;
            // Only an OK answer proceeds. Any other dialog result goes to the else branch and
            // leaves the sheet untouched.
            if (MessageEx.ShowAskMsg("确定要清空数据吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // ClearData empties the whole active sheet. The Tag-specific blocks below then
                // rewrite the cells that must never be left blank after a clear.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
                // Restores the industry-name cell at row 6, column 2 from the code in
                // PublicInfo.Sys_Comp.HYDM. If the lookup finds no row, the cell is set to an
                // empty string instead.
                if ((int)sheet.Tag == 40000003)
                {
                    OD_BB_DM_HYDMMX hydmmx = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    string hyMC = "";
                    if (hydmmx != null)
                    {
                        hyMC = hydmmx.MC;
                    }
                    fpSpread1.ActiveSheet.Cells[6, 2].Text = hyMC;
                }

                // Writes fixed values back into column 4 at rows 7, 9, 11, 14 and 15. These cells
                // would otherwise stay empty after the clear.
                if ((int)sheet.Tag == 40000004)
                {
                    sheet.Cells[7, 4].Text = "0.14";
                    sheet.Cells[9, 4].Text = "0.08";
                    sheet.Cells[11, 4].Text = "0.02";
                    sheet.Cells[14, 4].Text = "0.05";
                    sheet.Cells[15, 4].Text = "0.05";

                }

                // Rebuilds this page after the clear: it reloads data via LoadSQSJ, turns formula
                // mode on, and refills the eleven year labels in column 2.
                if ((int)sheet.Tag == 40106000)
                {
                    string d_ySQ = OD_SB_Date.YearString;
                    LoadSQSJ();
                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // The explicit handler call makes formula mode apply even when the button was
                    // already checked.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    // Finds the index row for page 400000 for this taxpayer and year, then reads
                    // row 1 of that page. The first four characters of its CValue become the base
                    // year.
                    OD_BB_BSY model_BSY_Ts = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, d_ySQ);
                    if (model_BSY_Ts != null)
                    {
                        OD_SD_A_N_FM0000 model = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(model_BSY_Ts.BXH, 1);
                        if (model != null)
                        {
                            // Substring(0, 4) throws if CValue has fewer than four characters, and
                            // int.Parse throws if those characters are not digits. Nothing in this
                            // method catches either exception.
                            var d_sy = model.CValue.ToString().Substring(0, 4);
                            // Writes the eleven years ending at the base year into rows 6 to 16.
                            // For example, with a base year of 2020, i = 1 gives row 6 = 2020 − 10
                            // = 2010, and i = 11 gives row 16 = 2020.
                            for (int i = 1; i <= 11; i++)
                            {
                                sheet.Cells[i + 5, 2].Text = (int.Parse(d_sy) - (11 - i)).ToString();
                            }
                        }
                        else
                        {
                            // When page 400000 is indexed but has no row 1, the current year
                            // string from OD_SB_Date.YearString is used as the base year for the
                            // same eleven-row fill.
                            var d_sy = d_ySQ;
                            for (int i = 1; i <= 11; i++)
                            {
                                sheet.Cells[i + 5, 2].Text = (int.Parse(d_sy) - (11 - i)).ToString();
                            }
                        }
                    }
                    else
                    {
                        // When page 400000 is not indexed for this year at all, the fill again
                        // falls back to OD_SB_Date.YearString, so the year column is never left
                        // empty after a clear.
                        string d_sy = d_ySQ;
                        for (int i = 1; i <= 11; i++)
                        {
                            sheet.Cells[i + 5, 2].Text = (int.Parse(d_sy) - (11 - i)).ToString();
                        }
                    }
                }

                // This page restores a single fixed value at row 53, column 2 after the clear.
                if ((int)sheet.Tag == 40000011)
                {
                    sheet.Cells[53, 2].Text = "0.75";
                }

            }
            else
            {
                // Cancelling the confirmation exits without ending the cell edit or touching any
                // data.
                return;
            }
        }
        #endregion
    }
}
