/*
 * Handles the form's show, save, save-all and refill toolbar actions for a multi-sheet declaration
 * spreadsheet, with each sheet identified by the integer in its Tag. On show it calls
 * LoadOD_XMLFileInfo and then builds the sheets from pubXMLFileLst. It then runs the active-sheet
 * handler and, only for sheet 510, locks cell blocks according to the company's QYDM,
 * QYSDSYJ_A_YJFS and SD_SFFZJG settings. Save runs two validations on the active sheet, dispatches
 * by Tag to one per-sheet save method, then clears that sheet's editing flag and logs. Refill
 * clears the active sheet's editable cells, with hand-coded layouts for sheets 510 and 516.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表-所得税月报A
    /// </summary>
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 加载附送表
        /// </summary>
        private void frmOD_SD_A_YJYQ_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set before the handler is called directly with null sender and args, so
            // the handler sees it already set when it runs for the sheet active at show time.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            MessageEx.ShowInfoMsg("请确认填报数据为本年累计金额");
            #region 企业年度工薪发放方式切换
            // Convert.ToInt32 turns a null Tag into 0 and throws on non-numeric text, so the
            // locking below applies only when the active sheet's Tag is exactly 510.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 510)
            {
                // Each LockBlock call passes the sheet plus four numbers unchanged. A QYDM other
                // than 23 or 22, or a mode outside 1–3, adds no lock in this chain.
                if (PublicInfo.Sys_Comp.QYDM == 23) // 行政机关事业单位
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1) // 选择分支机构及核算员工部分
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 24, 31, 3, 4);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2) // 选择分支机构不包含核算员工，核算机构包含核算员工
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 22, 3, 4);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3) // 财政部门具体核定的方式
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
                    }
                }
                else if (PublicInfo.Sys_Comp.QYDM == 22) // 全额财政拨款事业单位
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3) // 财政部、门具体核定的方式
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
                    }
                }

                // These two checks are independent of the QYDM chain above, so their locks are
                // added on top of any applied there. Values 1 and 2 exclude each other.
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 37, 38, 3, 4);
                }

                if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 33, 3, 4);
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 36, 36, 3, 4);
                }

            }
            #endregion
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any in-progress cell edit so that validation and saving read the typed value
            // rather than the previous one.
            fpSpread1.StopCellEditing();
            // If either check fails, the method returns before any save, success message, flag
            // change or log entry.
            if (!Check_Data(fpSpread1.ActiveSheet))
            {
                return;
            }
            if (!Check_DataBiaojian(fpSpread1.ActiveSheet))
            {
                return;
            }
            // Each comparison converts the Tag again. The tags are distinct, so at most one save
            // method runs. A tag not listed here saves nothing, but the code still reaches the
            // success message and flag reset.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 510)
            {
                SaveSheet1(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 512)
            {
                SaveSheet2(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 511)
            {
                SaveSheet3(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 513)
            {
                SaveSheet4(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 5101)
            {
                SaveFB1(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 5102)
            {
                SaveFB2(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 5103)
            {
                SaveFB3(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 515)
            {
                SaveDYNSBAB(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 516)
            {
                SaveOD_SD_YJA_ZB_YJNSSBB(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 517)
            {
                SaveOD_SD_YJA_MSJJSDJMYHMXB(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 519)
            {
                SaveOD_SD_YJA_JMSDSYHMXB(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 518)
            {
                SaveOD_SD_YJA_GDZCJSZJYHMXB(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 520)
            {
                SaveOD_SD_YJA_FZJG_HZNSFZJGFPB(fpSpread1.ActiveSheet);
            }
            MessageEx.ShowOkMsg("保存成功！");
            //设置保存标志
            FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), false);
            
            //写日志
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-所得税月报A-保存数据");
        }

        /// <summary>
        /// 保存全部
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Ends cell editing first so the pending value is part of what Save_SB_All handles.
            Save_SB_All();
        }

        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // A false result from FxIfCanEditMsg(2) ends the method before the confirmation prompt
            // is shown.
            if (!OD_SB_Declare.FxIfCanEditMsg(2)) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                #region 加强版财务报表
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 510)
                {
                    // Clears columns 3–4 of rows i+5, which is rows 6–38, skipping rows 16 and 28
                    // (i = 11 and 23). A row is skipped when its column-1 cell spans more than 2
                    // columns, and any cell whose text contains "--" is kept. Example: i = 1
                    // clears row 6, columns 3 and 4.
                    for (int i = 1; i <= 33; i++)
                    {
                        if (i != 11 && i != 23)
                        {
                            for (int j = 3; j <= 4; j++)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i + 5, 1].ColumnSpan <= 2)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[i + 5, j].Text.Contains("--"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 5, j].Text = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                    // Row 39 column 3 is reset to "是" rather than emptied.
                    fpSpread1.ActiveSheet.Cells[39, 3].Text = "是";
                    // After clearing, the formulas are set up again and the change handler is run
                    // with null arguments so values depending on the cleared cells are
                    // recalculated.
                    LoadSQSJ();//设置条件公式
                    fpSpread1_Change(null, null);
                }
                else if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 516)
                {
                    // Clears column 6 of rows i+6, which is rows 7–21, skipping row 16 (i = 10).
                    // Row 16 is given a fixed value below.
                    for (int i = 1; i <= 15; i++)
                    {
                        if (i != 10)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i + 6, 6].ColumnSpan <= 2)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[i + 6, 6].Text.Contains("--"))
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 6, 6].Text = string.Empty;
                                }
                            }
                        }
                    }
                    // This loop uses an offset of 7, so i = 16–21 maps to rows 23–28 and row 22 is
                    // left untouched.
                    for (int i = 16; i <= 21; i++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i + 7, 6].ColumnSpan <= 2)
                        {
                            if (!fpSpread1.ActiveSheet.Cells[i + 7, 6].Text.Contains("--"))
                            {
                                fpSpread1.ActiveSheet.Cells[i + 7, 6].Text = string.Empty;
                            }
                        }
                    }
                    // These four cells are emptied without the span or "--" checks used in the
                    // loops.
                    fpSpread1.ActiveSheet.Cells[24, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[25, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[26, 5].Text = string.Empty;

                    // Row 16 column 6 is restored to 0.25 and locked. Row 17 is locked after the
                    // first loop has already cleared it (i = 11).
                    fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                    fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;

                    fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                    LoadSQSJ();//设置条件公式
                    fpSpread1_Change(null, null);
                }
                else
                {
                    // Every other sheet tag falls back to the generic ClearData on the whole
                    // active sheet.
                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                }
                #endregion

            }
        }

    }

}
