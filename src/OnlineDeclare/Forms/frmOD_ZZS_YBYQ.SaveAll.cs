/*
 * Saves the VAT general-taxpayer declaration sheets shown in fpSpread1, one stored record set per
 * sheet. Save_SB_All visits every sheet once, validates the loaded ones, then dispatches each
 * sheet by its Tag (the form number) to a per-form saver; the main form and the YgzSffx form are
 * held back and saved last, each after tsbExtract_Click runs and its own validation passes. Each
 * per-form saver shown finds or creates a header record keyed by taxpayer, form number and period,
 * then reads fixed cell ranges into one model per line and passes the list with the header's BXH
 * to DeleteAddTran. The savers share fpSpread1 and pubXMLFileLst. GetCodeList and SFCF form a
 * separate check for duplicate codes in a sheet's first column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region SheetView转换为List<string>
        /// <summary>
        /// sheet组合成List
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="fromRow"></param>
        /// <param name="toRow"></param>
        /// <param name="fromColumn"></param>
        /// <param name="toColumn"></param>
        /// <returns></returns>
        private List<string> GetCodeList(FarPoint.Win.Spread.SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Scans the half-open block [fromRow, toRow) x [fromColumn, toColumn) row by row and
            // collects the first ten characters of each qualifying cell. The result is the list
            // created here, empty when no cell qualifies.
            List<string> CodeList = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        // Only texts longer than ten characters count. A cell holding exactly ten
                        // characters is skipped, while "0123456789 name" contributes "0123456789".
                        // Blank cells and "--" were already excluded above.
                        if (sheet.Cells[i, j].Text.Length > 10)
                        {
                            string tmpCode = sheet.Cells[i, j].Text.Substring(0, 10);
                            CodeList.Add(tmpCode);
                        }
                    }
                }
            }
            if (CodeList != null)
            {
                return CodeList;
            }
            return null;
        }

        /// <summary>
        /// 判断是否有重复项目
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool SFCF(FarPoint.Win.Spread.SheetView sv)
        {
            //减免税表比较
            int Rg2end = GetJmmxbRg2RowStart(sv);
            // The first block runs from row 7 up to, but not including, the row
            // GetJmmxbRg2RowStart returns. The second block starts six rows after that row and
            // runs to the last row. Only column 0 is read in each block, so the rows in between
            // are never compared.
            List<string> CodeList1 = GetCodeList(sv, 7, Rg2end, 0, 1);
            List<string> CodeList2 = GetCodeList(sv, Rg2end + 6, sv.RowCount, 0, 1);
            // Each count starts equal to its list size. It drops below that size only when a
            // matching pair is found, and that drop is the test used below.
            int DistinctCount1 = CodeList1.Count;
            int DistinctCount2 = CodeList2.Count;
            if (CodeList1 != null && CodeList1.Count > 1)
            {
                for (int i = 0; i < CodeList1.Count; i++)
                {
                    for (int j = i + 1; j < CodeList1.Count; j++)
                    {
                        // Any equal pair sets the count to size minus one, however many duplicates
                        // exist. For example, codes [A, B, A] give 3 - 1 = 2 < 3, which flags a
                        // duplicate.
                        if (CodeList1[i] == CodeList1[j])
                        {
                            DistinctCount1 = CodeList1.Count - 1;
                        }
                    }
                }
                // A duplicate in the first block shows the reduction-code warning and returns at
                // once. The second block is then not checked, so at most one warning appears per
                // call.
                if (DistinctCount1 < CodeList1.Count)
                {
                    MessageEx.ShowWarnMsg("减税性质代码及名称有重复项");
                    return true;
                }
            }

            // The same pairwise test is applied to the second block, with the exemption-code
            // warning.
            if (CodeList2 != null && CodeList2.Count > 1)
            {
                for (int i = 0; i < CodeList2.Count; i++)
                {
                    for (int j = i + 1; j < CodeList2.Count; j++)
                    {
                        if (CodeList2[i] == CodeList2[j])
                        {
                            DistinctCount2 = CodeList2.Count - 1;
                        }
                    }
                }
                if (DistinctCount2 < CodeList2.Count)
                {
                    MessageEx.ShowWarnMsg("免税性质代码及名称有重复项");
                    return true;
                }
            }
            // false means neither block held two codes with the same ten-character prefix. true
            // means a warning has already been shown.
            return false;
        }
        #endregion

        /// <summary>
        /// 保存所有
        /// </summary>
        private void Save_SB_All()
        {
            // frmPro is declared before the try block so the catch can dispose whichever progress
            // form is current when an exception occurs.
            frmProgress frmPro = new frmProgress();
            try
            {
                //显示进度条
                frmPro = new frmProgress();
                frmPro.ProValue = 0;
                frmPro.Text = "正在保存报表...";

                // This first pass activates every sheet in turn, calling the tab-click handler
                // before each switch. This progress form is never shown. A sheet that throws here
                // is logged and skipped, so the pass always reaches the end.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent of sheets done. With 3 sheets it reads 0, 33 and 66, and it
                    // never reaches 100 inside the loop.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // This indexes pubXMLFileLst by sheet position, so it relies on the list being
                    // in the same order as the sheets. Later steps match by BDH instead.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                }
                frmPro.Close();

                //强制填写明细
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Matches the sheet to its file info by form number, since Tag holds the BDH
                    // as an int.
                    OD_XMLFileInfoEx odXMLFileInfo = pubXMLFileLst.FirstOrDefault(p => p.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data was never loaded skip validation here. They are still
                    // visited by the save loop below.
                    if (odXMLFileInfo.IsLoadData == false)
                    {
                        continue;
                    }
                    // The main sheet and the YgzSffx sheet are checked later, after the other sheets
                    // are saved and the extraction has run.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_YgzSffx || (int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_1ZB)
                    {
                        continue;
                    }
                    else if (Check_Data(fpSpread1.Sheets[i]) == false)
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }

                }

                //显示进度条
                frmPro = new frmProgress();
                // A second progress form is created, and unlike the first it is shown while the
                // savers run.
                frmPro.ProValue = 0;
                frmPro.Text = "正在保存报表...";
                frmPro.Show();

                // -1 means no YgzSffx sheet has been seen. Otherwise it holds that sheet's
                // position for the deferred save.
                int YgzSfxIndex = -1;

                //开始保存

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Dispatches by form number. Any tag not listed in this chain, ZZS_1ZB among
                    // them, falls to the final else, which only clears that form's editing flag in
                    // pubXMLFileLst.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_2FLZL1)
                    {
                        Save_SB_2FLZL1(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_3FLZL2)
                    {
                        Save_SB_3FLZL2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_4FLZL3)
                    {
                        Save_SB_4FLZL3(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_5FLZL4)
                    {
                        Save_SB_5FLZL4(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_FLZL5)
                    {
                        Save_SB_FLZL5(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_FLZL6)
                    {
                        Save_SB_FLZL6(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Jmxmb)
                    {
                        Save_SB_Jmxmb(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_7ZCFZB)
                    {
                        Save_SB_7ZCFZB(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_8SYB)
                    {
                        Save_SB_8SYB(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_9CPYGXCMX)
                    {
                        Save_SB_9CPYGXCMX(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_10YSFP)
                    {
                        Save_SB_10YSFP(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_FCYY)
                    {
                        Save_SB_11DKSEJSB(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Cpxstj)
                    {
                        Save_SB_Cpxstj(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_FLZL5Ygz)
                    {
                        Save_FLZL5Ygz(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_YgzSffx)
                    {
                        //先暂存,其他保存完成后再保存
                        YgzSfxIndex = i;
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZ_Hznsqyfpb)
                    {
                        Save_Hznsqyfpb(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_DX)
                    {
                        // Some forms are written by several savers in sequence, each reading the
                        // same sheet.
                        Save_ZZS_DX1(fpSpread1.Sheets[i]);
                        Save_ZZS_DX2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_DL)
                    {
                        Save_ZZS_DL1(fpSpread1.Sheets[i]);
                        Save_ZZS_DL2(fpSpread1.Sheets[i]);
                        Save_ZZS_DL3(fpSpread1.Sheets[i]);
                        Save_ZZS_DL4(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_HK)
                    {
                        Save_ZZS_HK1(fpSpread1.Sheets[i]);
                        Save_ZZS_HK2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_TL)
                    {
                        Save_ZZS_TL1(fpSpread1.Sheets[i]);
                        Save_ZZS_TL2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_YZ)
                    {
                        Save_ZZS_YZ1(fpSpread1.Sheets[i]);
                        Save_ZZS_YZ2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_HZ)
                    {
                        Save_ZZS_HZ1(fpSpread1.Sheets[i]);
                        Save_ZZS_HZ2(fpSpread1.Sheets[i]);
                        Save_ZZS_HZ3(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Hdkcsbbfj1)
                    {
                        Save_OD_ZZ_Hdkcsbbfj1(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Hdkcsbbfj2)
                    {
                        Save_OD_ZZ_Hdkcsbbfj2(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Hdkcsbbfj3)
                    {
                        Save_OD_ZZ_Hdkcsbbfj3(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Hdkcsbbfj4)
                    {
                        Save_OD_ZZ_Hdkcsbbfj4(fpSpread1.Sheets[i]);
                    }
                    else if ((int)fpSpread1.Sheets[i].Tag == (int)EnumZZSBDH.ZZS_Hdkcsbbfj5)
                    {
                        Save_OD_ZZ_Hdkcsbbfj5(fpSpread1.Sheets[i]);
                    }
                    else FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                //关闭进度条
                // Disposed, not closed: Mono ignores Close while another form (the 一表 window) is shown modally.
                frmPro.Dispose();
                //切换到主表
                fpSpread1_SheetTabClick(null, null);
                // The main form is handled only when it is the first sheet. If sheet 0 carries
                // another tag, nothing further happens for the main form.
                fpSpread1.ActiveSheet = fpSpread1.Sheets[0];

                //主表在全部报表保存后处理
                if ((int)fpSpread1.Sheets[0].Tag == (int)EnumZZSBDH.ZZS_1ZB)
                {
                    // Extraction runs before validation and saving, so Check_Data and Save_SB_1ZB
                    // see the sheet as extraction leaves it after every other sheet was saved.
                    this.tsbExtract_Click(null, null);
                    //执行数据校验公式
                    if (Check_Data(fpSpread1.Sheets[0]) == false)
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                        // A failure here leaves every sheet saved in the loop above already
                        // stored. Only the main form and the YgzSffx form remain unsaved.
                        return;
                    }
                    Save_SB_1ZB(fpSpread1.Sheets[0]);

                    // The main form's editing flag is cleared only after a successful save.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[0].Tag, false);
                }

                //保存暂存的报表
                if (YgzSfxIndex != -1)
                {
                    fpSpread1_SheetTabClick(null, null);
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[YgzSfxIndex];
                    // The tag is checked again before acting on the stored position.
                    if ((int)fpSpread1.Sheets[YgzSfxIndex].Tag == (int)EnumZZSBDH.ZZS_YgzSffx)
                    {
                        // Extraction runs a second time, now after the main form has been saved.
                        this.tsbExtract_Click(null, null);
                        //执行数据校验公式
                        if (Check_Data(fpSpread1.Sheets[YgzSfxIndex]) == false)
                        {
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[YgzSfxIndex];
                            // Returning here skips the confirmation message and the operation log.
                            // All other forms have already been saved.
                            return;
                        }
                        Save_YgzSffx(fpSpread1.Sheets[YgzSfxIndex]);

                        FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[YgzSfxIndex].Tag, false);
                    }
                }

                this.Activate();

                MessageEx.ShowOkMsg("保存完毕！");
            }
            catch (Exception ex)
            {
                //关闭进度条
                frmPro.Dispose();
                // Any exception from a saver, the lookups or the dispatch ends the whole save with
                // a single error message. Forms saved before the failure stay saved.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // This log is written after a full save and after a caught exception, but not after an
            // early return on failed validation.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
        }

        /// <summary>
        /// 1.主表
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_1ZB(FarPoint.Win.Spread.SheetView sv)
        {
            #region 保存基本信息
            // The header record is keyed by the company's NSRSBH, the sheet's form number and the
            // period from GetSq. The same header steps are repeated in each saver below.
            int iBDH = (int)sv.Tag;
            string SSSQ = this.GetSq();
            OD_BB_BSY model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            // When no header exists, a new one is added with empty JZSJ and QSSJ and the current
            // formula setting.
            if (model_OD_BB_BSY_Select == null)
            {
                model_OD_BB_BSY_Select = new OD_BB_BSY();
                model_OD_BB_BSY_Select.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model_OD_BB_BSY_Select.BDH = iBDH;
                model_OD_BB_BSY_Select.SSSQ = SSSQ;

                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.JZSJ = string.Empty;
                model_OD_BB_BSY_Select.QSSJ = string.Empty;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Add(model_OD_BB_BSY_Select);
                // The header is read back after Add so that the stored record, including the BXH
                // used for the detail lines, is the one updated below.
                model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            }
            // A header that is still missing after the add makes this method do nothing further,
            // with no message. Otherwise LRSJ and SFGSJY are refreshed on every save, so a newly
            // created header is written twice.
            if (model_OD_BB_BSY_Select != null)
            {
                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Update(model_OD_BB_BSY_Select);
            #endregion

                #region 保存融合账表信息
                List<OD_ZZ_ZB> odZZ_ZBLst = new List<OD_ZZ_ZB>();
                // Reads 38 lines, with line number LC = i taken from sheet row i + 8. LC 1 is row
                // 9 and LC 38 is row 46. Columns 3 to 6 supply the four amounts.
                for (int i = 1; i <= 38; i++)
                {
                    OD_ZZ_ZB model = new OD_ZZ_ZB();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i;
                    model.YBBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 3].Text);
                    model.YBBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text);
                    model.JZJTBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 5].Text);
                    model.JZJTBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text);
                    // Ends any cell edit in progress on the spread once per line.
                    fpSpread1.StopCellEditing();
                    odZZ_ZBLst.Add(model);
                }
                // Every line is built and handed over together with the header's BXH, blank cells
                // included, rather than only the changed cells.
                BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(model_OD_BB_BSY_Select.BXH, odZZ_ZBLst);
                #endregion

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存数据");
            }
        }

        /// <summary>
        /// 2.附表1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_2FLZL1(FarPoint.Win.Spread.SheetView sv)
        {
            #region 保存基本信息
            // Uses the same find-or-create-then-update header steps as Save_SB_1ZB, keyed by this
            // sheet's form number.
            int iBDH = (int)sv.Tag;
            string SSSQ = this.GetSq();
            OD_BB_BSY model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            if (model_OD_BB_BSY_Select == null)
            {
                model_OD_BB_BSY_Select = new OD_BB_BSY();
                model_OD_BB_BSY_Select.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model_OD_BB_BSY_Select.BDH = iBDH;
                model_OD_BB_BSY_Select.SSSQ = SSSQ;

                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.JZSJ = string.Empty;
                model_OD_BB_BSY_Select.QSSJ = string.Empty;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Add(model_OD_BB_BSY_Select);
                model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            }
            if (model_OD_BB_BSY_Select != null)
            {
                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Update(model_OD_BB_BSY_Select);
            #endregion

                #region 保存明细信息
                List<OD_ZZ_FLZL1> odZZ_FLZL1Lst = new List<OD_ZZ_FLZL1>();
                // Reads 23 lines from rows i + 6, so LC 1 is row 7 and LC 23 is row 29.
                for (int i = 1; i <= 23; i++)
                {
                    OD_ZZ_FLZL1 model = new OD_ZZ_FLZL1();
                    model.LC = i;
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    // Columns 4 to 17 map in order onto the fourteen amount fields, from
                    // KJSKZZSZYFP_XSE through KCH_YNSE.
                    model.KJSKZZSZYFP_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                    model.KJSKZZSZYFP_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                    model.KJQTFP_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                    model.KJQTFP_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text);
                    model.WKJFP_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text);
                    model.WKJFP_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text);
                    model.NSJCTZ_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text);
                    model.NSJCTZ_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text);
                    model.HJ_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text);
                    model.HJ_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 13].Text);
                    model.JSHJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text);
                    model.YSFWKCXMBJSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text);
                    model.KCH_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 16].Text);
                    model.KCH_YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 17].Text);

                    fpSpread1.StopCellEditing();
                    odZZ_FLZL1Lst.Add(model);
                }
                // Stores all 23 lines under this sheet's header BXH.
                BLLInstance.CreateOD_ZZ_FLZL1().DeleteAddTran(model_OD_BB_BSY_Select.BXH, odZZ_FLZL1Lst);
                #endregion

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表1-保存数据");
            }
        }

        /// <summary>
        /// 3.附表2
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_3FLZL2(FarPoint.Win.Spread.SheetView sv)
        {
            #region 保存基本信息
            // Uses the same header steps as Save_SB_1ZB for this form number.
            int iBDH = (int)sv.Tag;
            string SSSQ = this.GetSq();
            OD_BB_BSY model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            if (model_OD_BB_BSY_Select == null)
            {
                model_OD_BB_BSY_Select = new OD_BB_BSY();
                model_OD_BB_BSY_Select.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model_OD_BB_BSY_Select.BDH = iBDH;
                model_OD_BB_BSY_Select.SSSQ = SSSQ;

                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.JZSJ = string.Empty;
                model_OD_BB_BSY_Select.QSSJ = string.Empty;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Add(model_OD_BB_BSY_Select);
                model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            }
            if (model_OD_BB_BSY_Select != null)
            {
                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Update(model_OD_BB_BSY_Select);
            #endregion

                #region 保存明细信息
                List<OD_ZZ_FLZL2> odZZ_FLZL2Lst = new List<OD_ZZ_FLZL2>();
                // The 37 lines sit in four row blocks separated by two-row gaps, so each block has
                // its own offset. LC 1 to 13 come from rows 6 to 18, and FS is read as an integer
                // from column 5.
                for (int i = 1; i <= 13; i++)
                {
                    OD_ZZ_FLZL2 model = new OD_ZZ_FLZL2();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i;
                    model.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                    model.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text);
                    fpSpread1.StopCellEditing();
                    odZZ_FLZL2Lst.Add(model);
                }
                // LC 14 to 24 come from rows 21 to 31. Only SE is read here, and it comes from
                // column 5 rather than column 7. FS and JE are stored as zero.
                for (int i = 14; i <= 24; i++)
                {
                    OD_ZZ_FLZL2 model = new OD_ZZ_FLZL2();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i;
                    model.FS = 0;
                    model.JE = 0;
                    model.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    fpSpread1.StopCellEditing();
                    odZZ_FLZL2Lst.Add(model);
                }
                // LC 25 to 35 come from rows 34 to 44, with the same three columns as the first
                // block.
                for (int i = 25; i <= 35; i++)
                {
                    OD_ZZ_FLZL2 model = new OD_ZZ_FLZL2();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i;
                    model.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 9, 5].Text);
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 6].Text);
                    model.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 7].Text);
                    fpSpread1.StopCellEditing();
                    odZZ_FLZL2Lst.Add(model);
                }
                // LC 36 and 37 come from rows 47 and 48.
                for (int i = 36; i <= 37; i++)
                {
                    OD_ZZ_FLZL2 model = new OD_ZZ_FLZL2();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i;
                    model.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 11, 5].Text);
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 6].Text);
                    model.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 7].Text);
                    fpSpread1.StopCellEditing();
                    odZZ_FLZL2Lst.Add(model);
                }
                // Stores all 37 lines under this sheet's header BXH.
                BLLInstance.CreateOD_ZZ_FLZL2().DeleteAddTran(model_OD_BB_BSY_Select.BXH, odZZ_FLZL2Lst);
                #endregion

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表2-保存数据");
            }

        }

        /// <summary>
        /// 4.附表3
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_4FLZL3(FarPoint.Win.Spread.SheetView sv)
        {
            #region 保存基本信息
            // Uses the same header steps as Save_SB_1ZB for this form number.
            int iBDH = (int)sv.Tag;
            string SSSQ = this.GetSq();
            OD_BB_BSY model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            if (model_OD_BB_BSY_Select == null)
            {
                model_OD_BB_BSY_Select = new OD_BB_BSY();
                model_OD_BB_BSY_Select.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model_OD_BB_BSY_Select.BDH = iBDH;
                model_OD_BB_BSY_Select.SSSQ = SSSQ;

                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.JZSJ = string.Empty;
                model_OD_BB_BSY_Select.QSSJ = string.Empty;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Add(model_OD_BB_BSY_Select);
                model_OD_BB_BSY_Select = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, SSSQ);
            }
            if (model_OD_BB_BSY_Select != null)
            {
                model_OD_BB_BSY_Select.LRSJ = DateTime.Now;
                model_OD_BB_BSY_Select.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Update(model_OD_BB_BSY_Select);
            #endregion

                #region 保存明细信息
                List<OD_ZZ_FLZL3> odZZ_FLZL3Lst = new List<OD_ZZ_FLZL3>();
                // The loop counts from 0, so line number LC is i + 1. LC 1 to 8 come from rows 7
                // to 14, and columns 2 to 7 supply the six amounts.
                for (int i = 0; i <= 7; i++)
                {
                    OD_ZZ_FLZL3 model = new OD_ZZ_FLZL3();
                    model.BXH = model_OD_BB_BSY_Select.BXH;
                    model.LC = i + 1;
                    model.MSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                    model.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                    model.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    model.BQYKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    model.BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text);
                    model.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text);
                    fpSpread1.StopCellEditing();
                    odZZ_FLZL3Lst.Add(model);
                }

                // Stores all eight lines under this sheet's header BXH.
                BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(model_OD_BB_BSY_Select.BXH, odZZ_FLZL3Lst);
                #endregion

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表3-保存数据");
            }
        }
    }
}
