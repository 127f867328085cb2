/*
 * Runs the toolbar commands of the declaration form: add a line, delete a line, print, refill, and
 * choose which sheets to show. Add, delete, refill and sheet selection first pass an
 * edit-permission check unless Gz is "1". Each of them then branches on the active sheet's Tag, an
 * int code for the table, so each table gets its own row limits and clearing ranges. After the
 * table-specific work, adding a line reruns shared row-number and formula setup. Refilling reruns
 * the leave-cell and change handlers so derived values follow the emptied inputs. Selecting sheets
 * replaces pubXMLFileLst and rebuilds the spread from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.Forms;
using NPOI.HSSF.Util;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 报表申报主界面窗体基类
    /// </summary>
    /// 
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 工具栏

        /// <summary>
        /// "增行",增加一行表页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // When Gz is "1", FxIfCanEditMsg is skipped and editing goes ahead; otherwise a false
            // result ends the command before any row is touched.
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;

            }
            // Ends any open cell edit so the typed value is committed before rows are inserted and
            // totals formulas are rebuilt.
            fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            // The Tag is read with an int cast, so every sheet reaching the checks below must
            // carry a boxed int; the ifs are independent, and since a sheet has one Tag at most
            // one add-line routine runs.
            if (fpSpread1.ActiveSheet == null) return;
            //增值税五张申报表单独增行

            if ((int)sheetView.Tag == 108)
            {
                tsbAddLine_8();//附件增行
            }
            if ((int)sheetView.Tag == 109)
            {
                tsbAddLine_9();//附件增行
            }
            if ((int)sheetView.Tag == 110)
            {
                tsbAddLine_5();//附件增行
            }
            if ((int)sheetView.Tag == 124)  //一般纳税人点击增加行时，加载：《附列资料（二之抵扣应收账款）》！
            {
                tsbAddLine_6();//附件增行
            }
            if ((int)sheetView.Tag == 117)//一般纳税人附件增行
            {
                tsbAddLine_Ygzsffx();//附件增行
            }
            if ((int)sheetView.Tag == 118)//一般纳税人附件增行
            {
                tsbAddLine_Hznsqyfpb();//附件增行
            }
            if ((int)sheetView.Tag == 7004) //关税增行
            {
                tableDX2();
            }
            if ((int)sheetView.Tag == 7005)//进口海关代征增值税增行
            {
                tableHK();
            }
            if ((int)sheetView.Tag == 7007)
            {
                tableTL();
            }
            if ((int)sheetView.Tag == 7008)
            {
                tableYZ();
            }
            if ((int)sheetView.Tag == 126)
            {
                tsbAddLine_Hdkcsbbfj2();
            }
            if ((int)sheetView.Tag == 127)
            {
                tsbAddLine_Hdkcsbbfj3();
            }
            if ((int)sheetView.Tag == 128)
            {
                tsbAddLine_Hdkcsbbfj4();
            }
            if ((int)sheetView.Tag == 129)
            {
                tsbAddLine_Hdkcsbbfj5();
            }
            if ((int)sheetView.Tag == 119)
            {
                // Table 119 also needs its running totals recomputed once the new row exists, so
                // the cumulative pass follows the insert.
                tsbAddLine_OD_ZZ_Com_Fjsfb();
                Cumulative_OD_ZZ_Com_Fjsfb();//累计方法调用

            }
            //表页共有方法
            SetHc();
            // After the table-specific insert, SetHc and AddLineFormula run for every sheet,
            // including tags with no insert routine above.
            AddLineFormula();
            // Calls the edit-mode handler directly, with null arguments, so whatever it sets up
            // for editing also applies to the changed layout.
            fpSpread1_EditModeOn(null, null);
        }
        /// <summary>
        /// "删行",删除一行表页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            var xe = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString;
            
            // Uses the same permission gate as adding a line.
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;

            }
            SheetView SheetView = fpSpread1.ActiveSheet;
            // Open edits are committed before removal so that no pending value is written into a
            // row that has moved.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;

            // Table 7004 keeps at least 19 rows and always removes the third row from the bottom,
            // leaving the last two rows in place; for example, with 20 rows it removes index 17,
            // and the next click shows the message.
            if ((int)SheetView.Tag == 7004) //关税代征对话
            {
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 19)
                    SheetView.RemoveRows(SheetView.RowCount - 3, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // Tables 7005 and 7007 keep at least 12 rows and remove the second row from the
            // bottom, so only the last row stays fixed.
            if ((int)SheetView.Tag == 7005)//进口海关代征对话框
            {
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 12)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)SheetView.Tag == 7007)
            {
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 12)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // Table 7008 keeps at least 21 rows and, like 7004, removes the third row from the
            // bottom.
            if ((int)SheetView.Tag == 7008)
            {
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 21)
                    SheetView.RemoveRows(SheetView.RowCount - 3, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)SheetView.Tag == 108)
            {
                fpSpread1.StopCellEditing();
                // Table 108 removes the third row from the bottom, not the selected row, and only
                // when the selection is above the last two rows; if either check fails nothing
                // happens and no message is shown.
                if (SheetView.RowCount > 11 && SheetView.ActiveCell.Row.Index < SheetView.RowCount - 2)
                {
                    SheetView.RemoveRows(SheetView.RowCount - 3, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)SheetView.Tag == 109) //增值税销售额明细表，删除业务
            {
                fpSpread1.StopCellEditing();
                // Tables 109, 110 and 124 remove the selected row itself, as long as it is not the
                // last row, while keeping at least 7, 6 and 6 rows respectively.
                if (SheetView.RowCount > 7 && SheetView.ActiveCell.Row.Index < SheetView.RowCount - 1)
                {
                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                }
                //重置行序号
                for (int i = 5; i <= SheetView.RowCount - 2; i++)
                {
                    // Numbering restarts at row 5 with 1 and runs up to the second-to-last row;
                    // for example, with 9 rows, rows 5, 6 and 7 get 1, 2 and 3, and the last row
                    // is left unnumbered.
                    SheetView.Cells[i, 0].Text = (i - 4).ToString();
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)SheetView.Tag == 110) //增值税扣除项目明细表，删除业务
            {
                fpSpread1.StopCellEditing();
                if (SheetView.RowCount > 6 && SheetView.ActiveCell.Row.Index < SheetView.RowCount - 1)
                {
                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "124") //附列资料（二之抵扣应收账款）
            {
                fpSpread1.StopCellEditing();
                if (SheetView.RowCount > 6 && SheetView.ActiveCell.Row.Index < SheetView.RowCount - 1)
                {
                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)SheetView.Tag == 117) //一般纳税人附件，删除业务
            {
                // Table 117 keeps at least 9 rows and removes the very last row whatever is
                // selected; the index check holds for any selected cell inside the sheet.
                if (SheetView.RowCount > 9 && SheetView.ActiveCell.Row.Index < SheetView.RowCount)
                {
                    SheetView.RemoveRows(SheetView.RowCount - 1, 1);
                }
                if (PublicInfo.RunAsMode == 1)    //需要重新计算合计的，重新记录公式用于合计校验
                {
                    for (int i = 0; i < SheetView.ColumnCount; i++)
                    {
                        // In RunAsMode 1, each formula of row 7 is copied into that cell's Note,
                        // so the totals row formulas are kept on record for the total check after
                        // the row count changes.
                        SheetView.Cells[7, i].Note = SheetView.Cells[7, i].Formula;
                    }
                }
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "118")
            {
                fpSpread1.StopCellEditing();
                SheetView = fpSpread1.ActiveSheet;
                // Table 118 keeps at least 10 rows and removes the third row from the bottom.
                if (SheetView.RowCount > 10)
                    SheetView.RemoveRows(SheetView.RowCount - 3, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "126")
            {
                fpSpread1.StopCellEditing();
                SheetView = fpSpread1.ActiveSheet;
                // Tables 126, 128 and 129 keep at least 7 rows and table 127 at least 6; each
                // removes the second row from the bottom.
                if (SheetView.RowCount > 7)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "127")
            {
                fpSpread1.StopCellEditing();
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 6)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "128")
            {
                fpSpread1.StopCellEditing();
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 7)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if (fpSpread1.ActiveSheet.Tag.ToString() == "129")
            {
                fpSpread1.StopCellEditing();
                SheetView = fpSpread1.ActiveSheet;
                if (SheetView.RowCount > 7)
                    SheetView.RemoveRows(SheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            
            //附列资料（各项扣除情况明细表）
            if (fpSpread1.ActiveSheet.Tag.ToString() == "119")
            {
                // Table 119 removes the selected row only if the sheet has more than 17 rows and
                // the row lies between index 10 and the seventh row from the bottom; for example,
                // with 18 rows, only rows 10 and 11 qualify, and anything else shows the warning.
                if (SheetView.RowCount > 17 && SheetView.ActiveCell.Row.Index < SheetView.RowCount - 6 && SheetView.ActiveCell.Row.Index > 9)
                {
                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// "打印"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing covers only the active sheet and needs no edit permission.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        
        #region 重填
        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            var xe = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString;
            // Refilling uses the same permission gate before asking for confirmation.
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;

            }
            SheetView SheetView = fpSpread1.ActiveSheet;
            // Only an OK answer clears anything, but the change handler at the end runs on either
            // answer.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                if ((int)SheetView.Tag == 100)//表头信息
                {
                    // Sheet 100 is cleared in a fixed block of rows 9 to 46 and columns 3 to 6;
                    // cells showing "--" are left as they are in every branch below.
                    for (int i = 0; i < 38; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (SheetView.Cells[i + 9, j + 3].Text != "--")
                            {
                                SheetView.Cells[i + 9, j + 3].Text = string.Empty;
                            }
                        }
                    }

                }
                else if ((int)SheetView.Tag == 117)//附件1.1表
                {
                    // Sheet 117 is cleared from row 8 down, across every column.
                    for (int i = 8; i < SheetView.RowCount; i++)
                    {
                        for (int j = 0; j < SheetView.ColumnCount; j++)
                        {
                            if (SheetView.Cells[i, j].Text != "--")
                            {
                                SheetView.Cells[i, j].Text = string.Empty;
                            }
                        }
                    }

                }
                else if ((int)SheetView.Tag == 7004)//关税代征
                {
                    // Sheet 7004 is cleared from row 16 to the second-to-last row, skipping column
                    // 0 and the last row.
                    for (int i = 16; i < SheetView.RowCount - 1; i++)
                    {
                        for (int j = 1; j < SheetView.ColumnCount; j++)
                        {
                            if (SheetView.Cells[i, j].Text != "--")
                            {
                                SheetView.Cells[i, j].Text = string.Empty;
                            }
                        }
                    }

                }
                else if ((int)SheetView.Tag == 101)//附表一
                {
                    // The locked 合计 and 扣除后 columns are worked out per changed line, so every
                    // line open to typing is raised again on its emptied amounts; the general clear
                    // below then empties the unlocked cells that this wrote.
                    FpSOperater.ClearData(SheetView);
                    for (int i = 7; i < SheetView.RowCount; i++)
                    {
                        if (!SheetView.Cells[i, 4].Locked)
                            changeEventTrigger(i, 4);
                    }
                }
                // The general clear runs for every sheet after any table-specific pass.
                FpSOperater.ClearData(SheetView);
                // Fires the leave-cell handler with the active cell as both the old and the new
                // position, so its follow-up logic runs on the now empty values.
                fpSpread1_LeaveCell(null, new LeaveCellEventArgs(null, SheetView.ActiveRowIndex, SheetView.ActiveColumnIndex, SheetView.ActiveRowIndex, SheetView.ActiveColumnIndex));
                if ((int)fpSpread1.ActiveSheet.Tag == 100)
                {
                    // The five temp fields are reset only for sheet 100, so values kept from
                    // before the clear do not carry into later calculations on that sheet.
                    temp1 = 0;
                    temp2 = 0;
                    temp3 = 0;
                    temp4 = 0;
                    temp5 = 0;

                }
                // LoadSQSJ runs after the clear, so whatever it loads is written onto the emptied
                // sheet.
                LoadSQSJ();

                // The surcharge rates are written back into column 11, rows 10 to 12, and line 15's
                // choice to "否" as on opening, because clearing removed them.
                if ((int)SheetView.Tag == 119)//一般纳税人附件三表头赋值
                {
                    string SJDM, qylx, djzclx;
                    SJDM = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                    qylx = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                    djzclx = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                    SheetView.Cells[10, 11].Text = SJDM;
                    SheetView.Cells[11, 11].Text = qylx;
                    SheetView.Cells[12, 11].Text = djzclx;
                    SheetView.Cells[14, 9].Text = "否";
                }
            }
            // Fires the change handler with null arguments whether or not the sheet was cleared.
            fpSpread1_Change(null, null);
        }
        #endregion

        /// <summary>
        /// 选择表页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            // GetSq() is called here and again when the dialog is built.
            var xe = GetSq();
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;

            }
            List<OD_XMLFileInfoEx> pub = new List<OD_XMLFileInfoEx>();
            // The dialog receives the value from GetSq() at construction and the current template
            // list through pubXMLFileInfoLst before it is shown.
            frmOD_BB_SelExyq myForm = new frmOD_BB_SelExyq(GetSq());
            

            // LoadOD_XMLFileInfo runs before pubXMLFileLst is handed to the dialog.
            LoadOD_XMLFileInfo();
            myForm.pubXMLFileInfoLst = pubXMLFileLst;//已完成加载的模板

            myForm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.DeclarePageSelectSheetUI;
            // Nothing changes unless the dialog returns OK; on cancel the current sheets stay.
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> xmlFileInfoLst = myForm.pubXMLFileInfoLst;//界面上勾选的模板情况
                for (int i = 0; i < xmlFileInfoLst.Count; i++)
                {
                    if (!xmlFileInfoLst[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == xmlFileInfoLst[i].OD_BB_BXX.BJC
                            && !pubXMLFileLst[i].IsVisible)
                        {
                            pub.Add(xmlFileInfoLst[i]);
                            break;
                        }
                    }
                }
                // The dialog's list, with its visibility choices, becomes the form's template list
                // and is the list the spread is rebuilt from.
                pubXMLFileLst = xmlFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                // bIsClickSheet is set before the sheet-changed handler is called directly, so
                // that handler runs with the flag set after the rebuild.
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
        }
        #endregion

    }
}
