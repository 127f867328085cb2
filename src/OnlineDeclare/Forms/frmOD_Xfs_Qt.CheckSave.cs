/*
 * Validates and saves the sheets of an other-goods consumption tax declaration that is held in a
 * FarPoint spreadsheet. Each sheet's integer Tag selects which checks Check_Data runs and which
 * save method stores it. GetCodeList and SFCF together find repeated relief codes. Save_SB_All
 * steps through every sheet, runs Check_Data on the loaded ones and stops at the first failure.
 * Only when all of them pass does it call the matching save method for each sheet. SaveSheet1 and
 * SaveSheet2 each find or create the header record for the period, update it, and then pass the
 * full list of detail rows to the data layer under that header's BXH.
 */
#region
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
#endregion
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	/// <summary>
	/// 报 表: 消费税-其他
	/// </summary>
    public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
    {
        #region 数据处理

        /// <summary>
        /// 检验数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ends any edit still in progress so that the cell Text read below holds what the user
            // just typed.
            fpSpread1.StopCellEditing();

            // 基本表
            if (((int)sv.Tag) == 280)
            {
                //非空校验
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, 1))
                {
                    // Each block below returns on its first failure, so the user sees only one
                    // warning per call, and Save_SB_All then makes this sheet the active one.
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据，不能保存！");
                    return false;
                }
            }

            if (((int)sv.Tag) == 281)
            {
                //非空校验
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }

            if (((int)sv.Tag) == 282)
            {
                //非空校验
                if (!FpSOperater.IsCellEmpty(sv, 6, 0, sv.RowCount - 7))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }

            if (((int)sv.Tag) == 283)
            {
                //非空校验
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 5))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }

            if (((int)sv.Tag) == 284)
            {
                //非空校验
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
                // Sheet 284 checks three columns of the same block in order: 0, then 1, then 3.
                // Only the first empty column is reported.
                if (!FpSOperater.IsCellEmpty(sv, 5, 1, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n凭证类别没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 5, 3, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n开票日期没有填写数据，不能保存！");
                    return false;
                }
            }



            // 7. 减免税明细表
            if (((int)sv.Tag) == 285)
            {
                // The loop runs from row 7 up to RowCount-2, so the last row is never checked for
                // a missing relief item name.
                for (int i = 7; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }
                // With fromColumn 2 and toColumn 3, only column 2 is collected, for rows 7 through
                // RowCount-1.
                List<string> list = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                bool blRes = SFCF(list);

                //表体校验
                if (blRes)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }
            }
            // The checks for sheet 286 run only while the tsbFormula button is checked. When it is
            // not checked, sheet 286 passes without any checks.
            if (tsbFormula.Checked == true)
            {
                //非空校验
                if (((int)sv.Tag) == 286)
                {
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        // The row numbers in these messages are one-based, so the zero-based row
                        // index 3 is shown to the user as row 4.
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");

                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                        return false;

                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }

                    // The bounds are inclusive: with RowCount 20 the loop checks rows 10 through
                    // 13.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        // A positive relief amount in column 18 requires a relief property code in
                        // column 15. Empty or zero relief amounts skip this check.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00m)
                        {
                            if ((sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }

                        }
                        // Paid tax (column 21) and relief (column 18) are each compared with tax
                        // due in column 14, and only when they are filled. Equal amounts pass.
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            // Convert.ToDecimal throws on text it cannot parse. The exception
                            // leaves Check_Data; inside Save_SB_All it reaches the outer catch,
                            // which shows the general save error.
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                    // The small-scale-taxpayer choice sits in column 9 of row RowCount-6. It is
                    // accepted only if its Value is non-null and parses as an int of zero or more.
                    // For example, a value of -1 or text that does not parse both show the same
                    // prompt.
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    try
                    {
                        if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString())<0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
            }

            // Sheets with any other Tag, including 2801, reach this line without any checks.
            return true;
        }


        /// <summary>
        /// Collects the first ten characters of every cell in rows fromRow to toRow-1 and columns
        /// fromColumn to toColumn-1. Cells that are empty or hold "--" are skipped.
        /// </summary>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> list = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {

                        // Only the first ten characters are kept as the code, so two cells that
                        // differ only after their tenth character count as the same item.
                        string JMSX = sheet.Cells[i, j].Text.Substring(0,10);
                        list.Add(JMSX);
                    }
                }
            }
            if (list != null)
                return list;
            else
                return null;
        }

        /// <summary>
        /// 返回true 表示有重复项  false 表示没有重复项
        /// </summary>
        /// <returns></returns>
        private bool SFCF(List<string> jmCodeList)
        {
            // iCount starts as the list's length. Every equal pair found lowers it by one, and the
            // shrinking value also shortens both loops.
            int iCount = jmCodeList.Count;//记录jmCodeList未修改前元素个数
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                //表体校验
                for (int i = 0; i < iCount; i++)
                {
                    for (int j = i + 1; j < iCount; j++)
                    {
                        // Example: for ["A","B","A"], the pair at indices 0 and 2 lowers iCount to
                        // 2. Because 2 is less than 3, the method returns true.
                        if (jmCodeList[i] == jmCodeList[j])
                        {
                            iCount = iCount - 1;
                        }
                    }
                }
                // Any decrement at all marks a duplicate, so the exact final count does not
                // matter.
                if (iCount < jmCodeList.Count)
                {
                    //存在重复失败
                    return true;
                }
            }
            // An empty list returns false, which means no duplicates.
            return false;
        }

        #endregion
        #region 数据保存
        /// <summary>
        /// 全部保存
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress fProgress = new frmProgress();
            try
            {
                fProgress = new frmProgress();
                fProgress.ProValue = 0;
                fProgress.Text = "正在保存报表...";
                // First pass: each sheet is made active in turn, and the tab-click and
                // active-sheet-changed handlers are called with null arguments. Errors there are
                // only logged, so one failing sheet does not stop the others.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress value uses integer division. With 3 sheets it shows 0, 33 and
                    // 66.
                    fProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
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
                fProgress.Close();


                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Sheets whose entry in pubXMLFileLst has IsLoadData false are not validated.
                    if (pubXMLFileLst.FirstOrDefault(a => a.Sheet == fpSpread1.Sheets[i]).IsLoadData == false)
                        continue;

                    // The first sheet that fails validation becomes the active sheet and the
                    // method returns. Nothing has been saved yet, and the operation log at the end
                    // is not written.
                    if (Check_Data(fpSpread1.Sheets[i]) == false)
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }


                fProgress = new frmProgress();
                fProgress.ProValue = 0;
                fProgress.Text = "正在保存报表...";
                fProgress.Show();

                // Second pass: every sheet is saved, whatever its IsLoadData value. The save
                // method is chosen by Tag, and a Tag with no match saves nothing.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    //SaveSheet
                    if (((int)fpSpread1.Sheets[i].Tag) == 280)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 281)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 282)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 283)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 284)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }

                    if (((int)fpSpread1.Sheets[i].Tag) == 285)
                    {
                        Save_XF_Jmmxb(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 286)
                    {
                        SaveOD_XF_Com_Fjsfb_QT(fpSpread1.Sheets[i]);
                    }
                    if (((int)fpSpread1.Sheets[i].Tag) == 2801)
                    {
                        SaveOD_XF_Com_dqdqzxsbb_QT(fpSpread1.Sheets[i]);
                    }

                    // The editing flag in pubXMLFileLst is cleared for every sheet in this loop,
                    // including sheets whose Tag matched no save method.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, ((int)fpSpread1.Sheets[i].Tag), false);
                }
                fProgress.Close();
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception during either pass closes the progress form, is logged and shows a
                // single error message. Sheets saved before the failure stay saved.
                fProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // The operation log entry is written after both success and failure. It is skipped
            // only when validation returns early.
            Pelbevio.eTax.Common.Public.PublicInfo p = new Pelbevio.eTax.Common.Public.PublicInfo();
            p.AddOprLog("消费税-其他-全部保存数据");
        }


        /// <summary>
        /// 其他消费税纳税申报表
        /// 保存Sheet
        /// </summary>
        /// <param name="sheet">表格</param>
        private void SaveSheet1(SheetView sheet)
        {
            // BDH is used only for the formula flag. The header lookup and insert below use the
            // literal 280.
            int BDH = (int)sheet.Tag;

            //当月更新报表数据
            string sSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config s = new OD_SB_Config();
            // The period is the month string, or the season string when the configured taxpayer
            // type is "30".
            if (s.GetValue(EnumOD_SB_Config.纳税人类型) == "30")
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            // Finds the header record for this taxpayer, table and period. If none exists, one is
            // added and then read back so that its BXH is available.
            OD_BB_BSY ods1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sSSSQ);
            if (ods1 == null)
            {
                OD_BB_BSY od = new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 280, SSSQ = sSSSQ, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH) };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(od);
                ods1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sSSSQ);
            }
            if (ods1 != null)
            {
                // Each save refreshes the header's entry time and formula flag, even when it
                // already existed.
                ods1.LRSJ = DateTime.Now;//表更新日期改变
                ods1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(ods1);

                List<OD_XF_QT_NSSB> list = new List<OD_XF_QT_NSSB>();
                // NSSBLCLen is the number of product rows, and seven more trailing items follow
                // them. For example, with 20 rows NSSBLCLen is 7 and items 1 to 14 are built.
                // Product items read sheet rows 5 to 11, and trailing items read sheet rows 12 to
                // 18.
                int NSSBLCLen = sheet.Rows.Count - 13;
                for (int i = 1; i <= NSSBLCLen + 7; i++)
                {
                    OD_XF_QT_NSSB ods = new OD_XF_QT_NSSB();
                    if (i >= 1 && i <= NSSBLCLen)
                    {
                        ods.BXH = ods1.BXH;//表序号
                        ods.LC = i;
                        ods.XFPMC = sheet.Cells[i + 4, 0].Text.ToString();
                        // The product code comes from the code table, matched by the trimmed name.
                        // If there is no match, it falls back to the text-to-code conversion of
                        // the raw name.
                        OD_BB_DM_Zspm m = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByMC(sheet.Cells[i + 4, 0].Text.Trim());
                        if (m != null)
                        {
                            ods.XFPDM = m.ZSPMDM;
                        }
                        else
                        {
                            ods.XFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM3(sheet.Cells[i + 4, 0].Text.ToString());
                        }
                        ods.SYSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text);
                        ods.XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text);
                        ods.XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text);
                        ods.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text);
                        ods.PMDM = OD_BB_TextToCode.OD_XF_QT_XFPDM3(sheet.Cells[i + 4, 0].Text.ToString());

                        // SL is taken from column 1's Value, while SYSL just above is taken from
                        // the same column's Text.
                        ods.SL = OD_DataConvert.GetDecimalFromCellText(Convert.ToString(sheet.Cells[i + 4, 1].Value));
                    }
                    if (i >= NSSBLCLen + 1 && i <= NSSBLCLen + 7)
                    {
                        // Trailing items take only YNSE from the sheet, from column 1. Every other
                        // amount is the result of converting null text.
                        ods = new OD_XF_QT_NSSB() { BXH = ods1.BXH, LC = i, XFPMC = OD_DataConvert.GetDecimalFromCellText(null).ToString(), XFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(""), SYSL = OD_DataConvert.GetDecimalFromCellText(null), XSSL = OD_DataConvert.GetDecimalFromCellText(null), XSE = OD_DataConvert.GetDecimalFromCellText(null), YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text) };
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(ods);
                }
                // The whole list is passed together with the header's BXH to the data layer's
                // DeleteAddTran.
                BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().DeleteAddTran(ods1.BXH, list);
            }

            // The log entry is written even if the header could not be found or created.
            Pelbevio.eTax.Common.Public.PublicInfo p = new Pelbevio.eTax.Common.Public.PublicInfo();
            p.AddOprLog("消费税-其他-其他纳税申报表-保存数据");
        }

        /// <summary>
        /// 本期代收代缴税额计算表
        /// 保存Sheet
        /// </summary>
        /// <param name="sheet">表格</param>
        private void SaveSheet2(SheetView sheet)
        {
            // BDH is used only for the formula flag. The header lookup and insert below use the
            // literal 281.
            int BDH = (int)sheet.Tag;


            //当月更新报表数据
            string sSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config s = new OD_SB_Config();
            if (s.GetValue(EnumOD_SB_Config.纳税人类型) == "30")
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            // This is the same find-or-create and update of the header as in SaveSheet1, here for
            // table 281.
            OD_BB_BSY ods1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 281, sSSSQ);
            if (ods1 == null)
            {
                OD_BB_BSY od = new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 281, SSSQ = sSSSQ, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH) };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(od);
                ods1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 281, sSSSQ);
            }
            if (ods1 != null)
            {
                ods1.LRSJ = DateTime.Now;//表更新日期改变
                ods1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(ods1);

                List<OD_XF_QT_BQDSDJSEJSB> list = new List<OD_XF_QT_BQDSDJSEJSB>();
                // One item is built for each sheet row from 5 up to the last row. For example, 12
                // rows give 7 items, read from rows 5 to 11.
                int NSSBLCLen = sheet.Rows.Count - 5;
                for (int i = 1; i <= NSSBLCLen; i++)
                {
                    OD_XF_QT_BQDSDJSEJSB ods = new OD_XF_QT_BQDSDJSEJSB()
                    {
                        BXH = ods1.BXH,//表序号
                        LC = i,
                        YSXFPMC = sheet.Cells[i + 4, 0].Text.ToString(),
                        YSXFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(sheet.Cells[i + 4, 0].Text.ToString()),//代码
                        SYSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text),
                        STJGSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text),
                        TLCPXSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text),
                        CLCB = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text),
                        JGF = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text),
                        ZCJSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text),
                        BQDSDJSK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 7].Text)

                    };
                    fpSpread1.StopCellEditing();
                    list.Add(ods);
                }
                // As in SaveSheet1, the full list is passed together with the header's BXH to
                // DeleteAddTran.
                BLLFactory.BLLInstance.CreateOD_XF_QT_BQDSDJSEJSB().DeleteAddTran(ods1.BXH, list);
            }

            Pelbevio.eTax.Common.Public.PublicInfo p = new Pelbevio.eTax.Common.Public.PublicInfo();
            p.AddOprLog("消费税-其他-本期代收代缴税额计算表-保存数据");
        }

        #endregion
    }
}
