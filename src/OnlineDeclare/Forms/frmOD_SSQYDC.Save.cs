/*
 * Saves the three survey sheets (information, enterprise and goods/labour/services) and sets up
 * the form's load, shown and cell-click handlers. Each per-sheet saver finds the header record
 * keyed by taxpayer id, report number and period from GetSq. If that record is missing, the saver
 * inserts it and reads it back. It then stamps the save time and formula flag, builds one row
 * model per sheet row and passes the whole list with the header's BXH to DeleteAddTran.
 * Save_SB_All sends every sheet through the tab-switch handlers, validates the loaded sheets and
 * then clears each sheet's editing flag. On show, the XML file list is loaded before the spread is
 * built from it, and the activation and change handlers are then replayed once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 报表窗口
    /// </summary>
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Runs three passes over the sheets: switch through each sheet, validate, then clear
        /// editing flags. Any exception closes the progress window, logs the error and shows an
        /// error message. The operation log line at the end is still written after an exception,
        /// but not after the early return when validation fails.
        /// </summary>
        private void Save_SB_All()
        {

            frmProgress objFrmProgress = new frmProgress();
            try
            {
                objFrmProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                //存储所有表数据到数据库、内存
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The multiply comes before the divide so integer division doesn't floor to
                    // zero. With 3 sheets, i = 0, 1, 2 gives 0, 33 and 66, so the bar never
                    // reaches 100 inside the loop.
                    objFrmProgress.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    // This picks the caption by index, so it assumes pubXMLFileLst is in the same
                    // order as the sheets.
                    objFrmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calling the tab-click and active-sheet-changed handlers with null
                        // arguments sends each sheet through the same switch-away and switch-in
                        // path a user tab click takes. A failure on one sheet is logged and ends
                        // the save-all with an error.
                        fpSpread1_SheetTabClick(null, null);
                        // The paired calls depend on this order: SheetTabClick runs while the
                        // previous sheet is still active, and ActiveSheetChanged runs only after
                        // sheet i has been made active.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // The rethrow reaches the outer catch. The remaining sheets, the
                        // validation pass and the flag-clearing pass are all skipped.
                        throw;
                    }
                }
                objFrmProgress.Close();

                // Validation pass. Sheets are matched to their file info by the report number in
                // Tag, not by position. Sheets whose data was never loaded are not checked.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++) //必须为0基
                {
                    OD_XMLFileInfoEx cur = pubXMLFileLst.FirstOrDefault(o => o.OD_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    // The first sheet that fails Check_Data is brought to the front and the method
                    // returns. No success message is shown, no editing flag is cleared and no
                    // operation log is written.
                    if (cur.IsLoadData == false) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                // Reached only when every loaded sheet passed Check_Data.
                objFrmProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                objFrmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    objFrmProgress.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    objFrmProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // The unboxing cast needs Tag to hold a boxed int, whereas Convert.ToInt32 in
                    // the validation pass also accepts other convertible values. Any other type
                    // throws InvalidCastException, which lands in the outer catch.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                objFrmProgress.Close();

                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");

            }
            catch (Exception ex)
            {
                // objFrmProgress was assigned on declaration, so it is never null here and Close
                // can always be called.
                objFrmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
        }
        /// <summary>
        /// 保存：信息表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SSQYDC_XBB(SheetView sv)
        {
            // 70001 is the same number the cell-click handler compares with the sheet Tag.
            // Together with the taxpayer id and the period, it identifies this sheet's header
            // record.
            int BDH = 70001;
            string SSSQ = GetSq();
            // A new header is read back after Add rather than used directly, because the object
            // built here has no BXH set, and BXH keys every row saved below.
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSY == null)
            {
                //插入BSY
                BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            }

            // If the read-back still returns null, no rows are saved, but the operation log is
            // still written.
            if (BSY != null)
            {
                // Both found and newly inserted headers get a fresh save time and formula flag, so
                // a new header is written by Add and then by Update.
                BSY.LRSJ = DateTime.Now;
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);

                #region 保存报表数据
                List<OD_SSQYDC_XXB> listNew = new List<OD_SSQYDC_XXB>();

                // Sheet rows 4 to 38 inclusive give 35 models, blank rows included. LC is the
                // sheet row index itself, so cells are read at [i, column] with no offset.
                for (int i = 4; i <= 38; i++)
                {
                    OD_SSQYDC_XXB model = new OD_SSQYDC_XXB();
                    model.BXH = BSY.BXH;
                    model.LC = i;
                    if (i == 7)//行号为7的行有特殊结构
                    {
                        model.MC = sv.Cells[7, 3].Text.Trim();
                        if (!String.IsNullOrEmpty(sv.Cells[7, 3].Text.Trim()))
                        {
                            string[] arry = sv.Cells[7, 3].Text.Trim().Split(' ');
                            model.DM = arry[0];
                        }
                        else
                        {
                            model.DM = "";
                        }

                        model.XM = sv.Cells[7, 0].Text.Trim();
                    }
                    else if (i == 12)//行号为12的行有特殊结构
                    {
                        // Row 12 keeps its code/name text in column 4 rather than 3, plus a code
                        // in column 6. These go to the SSGS fields, and MC and DM stay unset.
                        model.SSQYMC_SSGS = sv.Cells[12, 4].Text.Trim();
                        if (!String.IsNullOrEmpty(sv.Cells[12, 4].Text.Trim()))
                        {
                            string[] arry = sv.Cells[12, 4].Text.Trim().Split(' ');
                            model.SSQYDM_SSGS = arry[0];
                        }
                        else
                        {
                            model.SSQYDM_SSGS = "";
                        }

                        model.GPDM_SSGS = sv.Cells[12, 6].Text.Trim();


                        model.XM = sv.Cells[12, 0].Text.Trim();


                    }
                    else if (i == 31)//行号为31的行有特殊结构
                    {
                        // Row 31 holds a date in column 3, parsed by GetDatetimeFromCellText2. MC
                        // and DM stay unset for this row.
                        model.KYCLSJ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[31, 3].Text.Trim());

                        model.XM = sv.Cells[31, 0].Text.Trim();
                    }
                    else if (i == 32)//行号为32的行有特殊结构
                    {
                        // Row 32 splits one contact entry across columns 4, 6 and 8.
                        model.QH_NSRTBRLXFS = sv.Cells[32, 4].Text.Trim();
                        model.DH_NSRTBRLXFS = sv.Cells[32, 6].Text.Trim();
                        model.SJH_NSRTBRLXFS = sv.Cells[32, 8].Text.Trim();
                        model.XM = sv.Cells[32, 0].Text.Trim();
                    }
                    else if (i == 35)//行号为35的行有特殊结构
                    {

                        // Row 35 has a permit number in column 3 and its date in column 6.
                        model.PWXKZBH = sv.Cells[35, 3].Text.Trim();
                        model.QFRQ_PWXKZ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[35, 6].Text.Trim());
                        model.XM = sv.Cells[35, 0].Text.Trim();
                    }
                    else if (i == 38)//行号为38的行有特殊结构
                    {
                        // Both 38/1 and 38/3 show the one 单位负责人 field (the load fills both), so
                        // 38/3 is kept when it is filled and 38/1 otherwise.
                        model.DWFZR = sv.Cells[38, 1].Text.Trim();
                        if (!String.IsNullOrEmpty(sv.Cells[38, 3].Text.Trim()))
                            model.DWFZR = sv.Cells[38, 3].Text.Trim();
                        // Row 38 also carries TBR from column 5 and a date from column 7.
                        model.TBR = sv.Cells[38, 5].Text.Trim();
                        model.BCRQ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[38, 7].Text.Trim());
                        model.XM = sv.Cells[38, 0].Text.Trim();
                    }
                    else
                    {
                        // Generic rows store the whole column-3 text as MC and the part before the
                        // first space as DM. For example, "A01 Foo" gives DM "A01". Text with no
                        // space gives DM equal to the whole text, and blank text gives DM "". Rows
                        // 11, 13 and 19 are filled by the pickers in the cell-click handler and
                        // are saved through this branch.
                        model.MC = sv.Cells[i, 3].Text.Trim();
                        if (!String.IsNullOrEmpty(sv.Cells[i, 3].Text.Trim()))
                        {
                            string[] arry = sv.Cells[i, 3].Text.Trim().Split(' ');
                            model.DM = arry[0];
                        }
                        else
                        {
                            model.DM = "";
                        }
                        model.XM = sv.Cells[i, 0].Text.Trim();
                    }
                    listNew.Add(model);
                }

                fpSpread1.StopCellEditing();


                // The list always holds 35 models and is passed in one call keyed by the header's
                // BXH.
                BLLInstance.CreateOD_SSQYDC_XXB().DeleteAddTran(BSY.BXH, listNew);
                #endregion
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("税收企业调查-信息表-保存数据");
        }
        /// <summary>
        /// 保存：企业表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SSQYDC_QYB(SheetView sv)
        {
            // Report number 70002, used for the header lookup and the formula flag in the same way
            // as the information sheet.
            int BDH = 70002;
            string SSSQ = GetSq();
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSY == null)
            {
                //插入BSY
                BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            }

            if (BSY != null)
            {
                BSY.LRSJ = DateTime.Now;
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);

                #region 保存报表数据
                List<OD_SSQYDC_QYB> listNew = new List<OD_SSQYDC_QYB>();

                //先保存行数据（行数据包含单元格数据）
                for (int i = 2; i <= 411; i++)
                {
                    // LC runs from 2 to 411, giving 410 models, and each reads sheet row LC + 3.
                    // So LC 2 reads row 5 and LC 411 reads row 414. Unlike the other sheets, these
                    // cell texts are not trimmed.
                    OD_SSQYDC_QYB model = new OD_SSQYDC_QYB();
                    model.BXH = BSY.BXH;
                    model.LC = i;
                    model.HC = sv.Cells[i + 3, 4].Text;
                    // Column 4 gives the line code, column 5 the amount parsed as a decimal, and
                    // column 6 the unit.
                    model.QNLJSHQCQMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text);
                    model.DW = sv.Cells[i + 3, 6].Text;
                    listNew.Add(model);
                }
                fpSpread1.StopCellEditing();

                // All 410 models go to DeleteAddTran in one call under the header's BXH.
                BLLInstance.CreateOD_SSQYDC_QYB().DeleteAddTran(BSY.BXH, listNew);

                #endregion
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("税收企业调查-企业表-保存数据");
        }
        /// <summary>
        /// 保存：货物劳务服务表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SSQYDC_HWLWFWB(SheetView sv)
        {
            // 70003 is the value the cell-click handler tests for this sheet's Tag. The lookup and
            // insert below use the same number as a literal.
            int BDH = 70003;
            string SSSQ = GetSq();
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70003, SSSQ);
            if (BSY == null)
            {
                //插入BSY
                BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 70003,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70003, SSSQ);
            }

            if (BSY != null)
            {
                BSY.LRSJ = DateTime.Now;
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);

                #region 保存报表数据
                List<OD_SSQYDC_HWLWFWB> listNew = new List<OD_SSQYDC_HWLWFWB>();
                //先保存行数据（行数据包含单元格数据）
                int rowStartIndex = GetindexOD_SSQYDC_HWLWFWB1();
                // LC runs from 1 to RowCount − 8 and reads sheet row LC + 7, so the rows read are
                // 8 through RowCount − 1. For example, with RowCount 20, LC runs 1 to 12 over rows
                // 8 to 19. With 8 rows or fewer the loop never runs, and an empty list is passed
                // on.
                for (int i = 1; i <= (sv.RowCount - 8); i++)
                {
                    OD_SSQYDC_HWLWFWB model = new OD_SSQYDC_HWLWFWB();
                    model.BXH = BSY.BXH;
                    model.LC = i;
                    // Column 0 holds the picker's "code name" text. The whole text becomes the
                    // name, and the part before the first space becomes the code, or "" when the
                    // cell is blank.
                    model.HWLWFWMC = sv.Cells[i+7, 0].Text.Trim();
                    if (!String.IsNullOrEmpty(sv.Cells[i+7, 0].Text.Trim()))
                    {
                        string[] arry = sv.Cells[i+7, 0].Text.Trim().Split(' ');
                        model.HWLWFWDM = arry[0];
                    }
                    else
                    {
                        model.HWLWFWDM = "";
                    }
                    model.JLDW = sv.Cells[i+7, 1].Text.Trim();
                    // Columns 2 through 38 feed the numbered fields 1 through 37 in order: column
                    // c fills the field ending in c − 1. For example, column 19 fills field 18.
                    model.NCCPKCL1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 2].Text.Trim());
                    model.BNCPCL2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 3].Text.Trim());
                    model.BNCPXL3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 4].Text.Trim());
                    model.QZNXCPXL4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 5].Text.Trim());
                    model.QZCKCPXL5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 6].Text.Trim());
                    model.BNMCPKCL6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 7].Text.Trim());
                    model.BNCPPJXSJG7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 8].Text.Trim());
                    model.BNNXHWJZZZSDXSE8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 9].Text.Trim());
                    model.BNNXHWMZZZSDXSE9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 10].Text.Trim());
                    model.BNCKHWLWFWXSE10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 11].Text.Trim());
                    model.BNSYTMSZCCKHWXSE11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 12].Text.Trim());
                    model.BNSYTMSZCCKLWXSE12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 13].Text.Trim());
                    model.BNSYCKTMSZCDFWXSE13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 14].Text.Trim());
                    model.BNSYZSZCCKHWLWFWXSE14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 15].Text.Trim());
                    model.BNSYMSZCCKHWLWFWXSE15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 16].Text.Trim());
                    model.BNXXSE16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 17].Text.Trim());
                    model.QZSY17SLDXXSE17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 18].Text.Trim());
                    model.SY13SLDXXSE18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 19].Text.Trim());
                    model.SY11SLDXXSE19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 20].Text.Trim());
                    model.SY6SLDXXSE20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 21].Text.Trim());
                    model.BNAJYZSBFJSDYNSE21 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 22].Text.Trim());
                    model.BNNXHWJZXFSDXSE22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 23].Text.Trim());
                    model.BNNXHWMZXFSDXSE23 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 24].Text.Trim());
                    model.BNCKHWMZXFSDXSE24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 25].Text.Trim());
                    model.XFSDWSE25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 26].Text.Trim());
                    model.XFSSL26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 27].Text.Trim());
                    model.AGDSLSEJSDYJSFSE27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 28].Text.Trim());
                    model.BNYWGHWTJGXFPYKCDXFSE28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 29].Text.Trim());
                    model.BNAZCGDJMDXFSE29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 30].Text.Trim());
                    model.BNYJXFSE30 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 31].Text.Trim());
                    model.BNJZZYSDXSE31 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 32].Text.Trim());
                    model.ZYSCLJZDESL32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 33].Text.Trim());
                    model.ZYSCJJZBLSL33 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 34].Text.Trim());
                    model.BNAZCGDJMDZYSE34 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 35].Text.Trim());
                    model.LSYQSJZSL35 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 36].Text.Trim());
                    model.BNYJZYSE36 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 37].Text.Trim());
                    model.XSSRJEJYSR37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 38].Text.Trim());
                    // Column 39 has no field of its own and the load shows field 18 in it as in
                    // column 19, so it is taken only when column 19 is left empty.
                    if (String.IsNullOrEmpty(sv.Cells[i+7, 19].Text.Trim()))
                        model.SY13SLDXXSE18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 39].Text.Trim());
                    // Column 40 fills field 39, one column past the extra column 39.
                    model.XSMLJYML39 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 40].Text.Trim());
                    listNew.Add(model);
                }
                fpSpread1.StopCellEditing();

                // Every row from 8 to RowCount − 1 is passed in one call under the header's BXH,
                // blank rows included.
                BLLInstance.CreateOD_SSQYDC_HWLWFWB().DeleteAddTran(BSY.BXH, listNew);

                #endregion
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("税收调查-2017年度全国税收调查表（货物劳务服务表）-保存数据");
        }

        /// <summary>
        /// Runs before the form is first shown. It sets the title, hides toolbar buttons, fixes the
        /// grid column setup and collapses the help panel. Data loading is left to the Shown
        /// handler.
        /// </summary>
        private void frmOD_SSQYDC_Load(object sender, EventArgs e)
        {
            this.Text = "税收企业调查";


            #region 面板设置

            //状态工具条
            tsbExtrSvr.Visible = true;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            // With AutoGenerateColumns off, a DataGridView adds no column per property of its
            // bound data, so only its designed columns appear.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;



            tsbFeedback.Visible = false;
            tsbExtrSvr.Visible = false;
            //帮助信息面板
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 600 gives 400, and a height of 700 gives 233 × 2 =
            // 466.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;


            #endregion
        }

        /// <summary>
        /// The order matters: LoadOD_XMLFileInfo fills pubXMLFileLst before LoadSpreadSheetEx
        /// builds the sheets from it, and the replayed handlers run only once the sheets exist.
        /// </summary>
        private void frmOD_SSQYDC_Shown(object sender, EventArgs e)
        {
            //首月无条件申报判断
            sfzdsy();
            //载入所有电子表xml文件信息
            LoadOD_XMLFileInfo();
            //载入spread表内容
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set before ActiveSheetChanged and Change are replayed with null
            // arguments for the initially active sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);
        }
        #region 单元格处理

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // When this check fails, the handler returns before any sheet test, so no picker opens
            // on any sheet.
            if (!OD_SB_Declare.FxIfCanEditMsg(7000)) return;//风险管理判断是否可操作

            SheetView sv2 = fpSpread1.ActiveSheet;
            try
            {

                // The sheet Tag carries the report number, so the picker rows below apply only to
                // the information sheet. The cast needs a boxed int.
                if ((int)fpSpread1.ActiveSheet.Tag == 70001)
                {
                    // A null argument opens no picker.
                    if (e != null)
                    {
                        if (e.Column == 3 && e.Row == 11)
                        {
                            // Each picker gets the spread and the clicked cell and is shown
                            // modally. Setting Owner keeps it above this form. Rows 11, 13 and 19
                            // of column 3 are saved as generic code/name rows.
                            frmOD_BB_DM_QYJTDM frm = new frmOD_BB_DM_QYJTDM(fpSpread1, e.Row, e.Column) { Owner = this };
                            frm.ShowDialog();
                        }
                        if (e.Column == 3 && e.Row ==19)
                        {
                            frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column) { Type = "ssqydc_hgtsjgqyhcsdm", Owner = this };
                            frm.ShowDialog();
                        }

                        if (e.Column == 3 && e.Row == 13)
                        {
                            frmOD_BB_DM_SFDJSNew frm = new frmOD_BB_DM_SFDJSNew(fpSpread1, e.Row, e.Column) { YCBZ = "N", SXBZ = "SX", XXType = "SFDJS", Owner = this };
                            frm.ShowDialog();
                        }
                    }
                }

                if ((int)sv2.Tag == 70003)
                {
                    // Picker rows start at row 8, the first row the save reads. They stop at
                    // RowCount − 2, so the last row, RowCount − 1, opens no picker even though it
                    // is saved.
                    if (e != null && e.Column == 0 && e.Row >= 8 && e.Row <= sv2.RowCount - 2)
                    {
                        // The chosen text lands in column 0, which the save splits into a code and
                        // a name.
                        frmOD_BB_DM_HWLWFWCom frm = new frmOD_BB_DM_HWLWFWCom(fpSpread1, e.Row, e.Column) { Owner = this, SXBZ = "SX", YCBZ = "N",HaveOtherColunm = "Y" };
                        frm.ShowDialog();
                    }
                }
               

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void setCpmcdm(SheetView sv)
        {

        }


        #endregion
    }
}
