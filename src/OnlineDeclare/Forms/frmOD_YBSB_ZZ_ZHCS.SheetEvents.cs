/*
 * Handles cell edits, clicks, sheet switching, toolbar actions and row insertion for a FarPoint
 * Spread workbook in the value-added-tax combined-estimation form. On the sheet whose Tag equals
 * BBTag.ZZSZHCS, an edit passes through fpSpread1_Change into YBSB_FLZL1Formula, then a carry of
 * rows 53 and 67 into row 72, then SffxcsbFormula for the tax-burden analysis block. That sheet's
 * variable-length sections are found at run time by scanning column 0 for heading text, so the
 * add, remove and picker handlers stay aligned after rows are inserted or removed. A sheet switch
 * reloads layout, data and explanation text only after fpSpread1_SheetTabClick has set
 * bIsClickSheet, and fpSpread1_ActiveSheetChanged clears that flag again. Saving runs two checks,
 * persists the estimation sheet, clears its editing flag and raises avo with Kind "Save".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 窗体:增值税组合测算
    /// 作用: 增值税组合测算的录入
    /// </summary>
    public partial class frmOD_YBSB_ZZ_ZHCS : Form
    {
        #region 公开事件
        /// <summary>
        /// 增值税组合测算表的公式计算
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            #region 按sheet调整公式
            // Every handler here unboxes the sheet's Tag into an int report code and switches on
            // it, so each sheet's Tag must hold a boxed int.
            SheetView sheetView = fpSpread1.ActiveSheet;

            switch ((int)sheetView.Tag)
            {
                #region 增值税组合测算
                // YBSB_FLZL1Formula receives e as is, so it runs even when the handler is called
                // with a null e; the row-72 carry and SffxcsbFormula below need e and are skipped
                // in that case.
                case BBTag.ZZSZHCS:
                    //增值税测算
                    YBSB_FLZL1Formula(e);

                    if (e != null)
                    {
                        // Only an edit in column 2, 3 or 5 of row 53 or 67 starts the carry, but
                        // all three columns are then rechecked. Row 72 is only raised to the sum
                        // of rows 53 and 67, never lowered. For example, with 100 in row 53, 50 in
                        // row 67 and 120 in row 72 of the same column, row 72 becomes "150"; if
                        // row 72 already held 200 it would stay 200.
                        if ((e.Row == 53 || e.Row == 67) 
                            && (e.Column == 2 || e.Column == 3 || e.Column == 5))
                        {
                            //53行的免(抵)退税额
                            decimal Rg2Mtuisee1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[53, 2].Text);
                            decimal Rg2Mtuiseej1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[53, 3].Text);
                            decimal Rg2Mtuiseec1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[53, 5].Text);

                            //67行的免(抵)退税额
                            decimal Rg2Mtuisee2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[67, 2].Text);
                            decimal Rg2Mtuiseej2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[67, 3].Text);
                            decimal Rg2Mtuiseec2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[67, 5].Text);

                            //72行的优惠项目测算
                            decimal Rg2Yhyjjsee1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[72, 2].Text);
                            decimal Rg2Yhyjjsej1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[72, 3].Text);
                            decimal Rg2Yhyjjsec1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[72, 5].Text);

                            //53行数值加67行数值，判断72行数字有无改动
                            if (Rg2Yhyjjsee1 < Rg2Mtuisee1 + Rg2Mtuisee2)
                            {
                                // The sum is written with decimal.ToString, so it keeps the larger
                                // scale of its inputs: 100.00 plus 50.5 is written as "150.50".
                                sheetView.Cells[72, 2].Text = (Rg2Mtuisee1 + Rg2Mtuisee2).ToString();
                            }

                            if (Rg2Yhyjjsej1 < Rg2Mtuiseej1 + Rg2Mtuiseej2)
                            {
                                sheetView.Cells[72, 3].Text = (Rg2Mtuiseej1 + Rg2Mtuiseej2).ToString();
                            }

                            if (Rg2Yhyjjsec1 < Rg2Mtuiseec1 + Rg2Mtuiseec2)
                            {
                                sheetView.Cells[72, 5].Text = (Rg2Mtuiseec1 + Rg2Mtuiseec2).ToString();
                            }
                        }
                    }

                    //营改增税负分析测算
                    if (e != null)
                    {
                        // The edited row and column are passed on, and SffxcsbFormula does nothing
                        // unless the row lies in the analysis block under the table-10 heading.
                        SffxcsbFormula(e.Row, e.Column);
                    }
                    break;
                #endregion
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 切换sheet
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;

            // A sheet change made in code, without a tab click before it, leaves the buttons and
            // loaded data unchanged, because bIsClickSheet is set only by fpSpread1_SheetTabClick.
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false)
                return;

            #region 扩展Sheet
            // The extract button is shown only for the listed report tags and hidden on every
            // other sheet.
            switch ((int)sheetView.Tag)
            {
                case 100:
                case 103:
                case 112:
                case 117:
                case 118:
                    this.tsbExtract.Visible = true;
                    break;
                default:
                    this.tsbExtract.Visible = false;
                    break;
            }

            switch ((int)sheetView.Tag)
            {
                // The add-line and delete-line buttons are shown only on the estimation sheet, the
                // only tag that tsbAddLine_Click and tsbDeleteLine_Click act on.
                case BBTag.ZZSZHCS:
                    this.tsbAddLine.Visible = true;
                    this.tsbDeleteLine.Visible = true;
                    break;
                default:
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    break;
            }
            #endregion

            #region 调整公式按钮
            switch ((int)sheetView.Tag)
            {
                case 101:
                    this.tsbFormula.Visible = false;
                    break;
                default:
                    this.tsbFormula.Visible = true;
                    break;
            }

            // This if/else is the last assignment that can hide tsbFormula, so the button ends
            // visible only when the company's QYDM is 23 and the sheet tag is 100, and hidden in
            // every other case.
            if (PublicInfo.Sys_Comp.QYDM == 23 && (int)sheetView.Tag == 100)
            {
                this.tsbFormula.Visible = true;
            }
            else
            {
                this.tsbFormula.Visible = false;
            }

            if (PublicInfo.Sys_Comp.QYDM == 23 && (int)sheetView.Tag == 100)
            {
                this.tsbFormula.Visible = true;
            }
            #endregion

            // The flag is reset so the next activation needs another tab click. Then the sheet
            // layout is loaded from pubXMLFileLst, the stored data for this tag is loaded, and the
            // tag's explanation text is put into txtTBSM.
            this.bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)sheetView.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)sheetView.Tag);
        }

        /// <summary>
        /// 清除报表数据重新计算（增值税主表及其附表）
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is exactly "1" are blanked; cells with a null Tag or any
            // other Tag keep their text.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                for (int j = 0; j < sheetView.ColumnCount; j++)
                {
                    if (sheetView.Cells[i, j].Tag != null)
                    {
                        if (sheetView.Cells[i, j].Tag.ToString() == "1")
                        {
                            sheetView.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // The two SetActiveCell calls move the active cell one row and one column forward and
            // then back again, so it ends on the cell where it started.
            sheetView.SetActiveCell(sheetView.ActiveCell.Row.Index + 1, sheetView.ActiveCell.Column.Index + 1);
            sheetView.SetActiveCell(sheetView.ActiveCell.Row.Index - 1, sheetView.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 按回车键，光标往下移
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into a synthetic Tab keystroke with SendKeys.SendWait, so the cursor
            // moves the way Tab moves it in the spread.
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 增加/减少 增值税减免税减计税额明细表及其附表一行
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            FpSpread fp = fpSpread1;
            SheetView spreadView = fpSpread1.ActiveSheet;

            // The cell-button clicks come in pairs on the estimation sheet: column 0 adds a row
            // and column 1 removes one, in the reduction block (row 113) or below the exemption
            // heading.
            if ((int)spreadView.Tag == BBTag.ZZSZHCS)
            {
                fp.StopCellEditing();
                if ((int)spreadView.Tag != BBTag.ZZSZHCS)
                    return;

                // A row is added at the end of the reduction block, just above the "二、免税项目"
                // heading; see AddLineYBSB_Jm_Js for how the copy works.
                if (e.Row == 113 && e.Column == 0)
                {
                    AddLineYBSB_Jm_Js();
                }
                // The row just above the exemption heading is removed only while that heading is
                // below row 116. For example, with the heading at 118, row 117 is removed and the
                // heading moves to 117; after one more removal it sits at 116 and no more rows can
                // be removed.
                if (e.Row == 113 && e.Column == 1)
                {
                    //最少保留一行
                    if (GetYBSBJmmxbMsxmNo() > 116)
                    {
                        spreadView.RemoveRows(GetYBSBJmmxbMsxmNo() - 1, 1);
                    }
                }
                // The heading row is looked up again here, after any insertion made above, and
                // only rows below it qualify. A new row goes just above the table-10 heading.
                if (e.Row > GetYBSBJmmxbMsxmNo() && e.Column == 0)
                {
                    AddLineYBSB_Jm_Ms();
                }
                // Removal is allowed only while GetJmmxbRg2RowNo is positive, that is, while the
                // gap between the exemption heading and the table-10 heading is more than 6 rows.
                // The removed row is the one directly above the table-10 heading.
                if (e.Row > GetYBSBJmmxbMsxmNo() && e.Column == 1)
                {
                    if (GetJmmxbRg2RowNo() > 0)
                    {
                        spreadView.RemoveRows(GetYBSBYgzsffxcsmxbNo() - 1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 选择不同的sheet
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // This flag is what allows the ActiveSheetChanged that follows to reload the sheet.
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// 单元格单击
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            int inRowRg2YgzsffxcsmxbNo = GetYBSBYgzsffxcsmxbNo();
            int inRowJsxmNo = GetYBSBJmmxbJsxmNo();
            int inRowMsxmNo = GetYBSBJmmxbMsxmNo();
            // Columns 0–2 of each row starting four rows below the table-10 heading open the
            // tax-item picker. If cell [0,0] is drawn in red, the method returns at once, and the
            // exemption-list pickers further down are skipped as well.
            if ((int)sheetView.Tag == BBTag.ZZSZHCS && e.Column >= 0 && e.Column <= 2 && e.Row >= inRowRg2YgzsffxcsmxbNo + 4)
            {
                if (sheetView.Cells[0, 0].ForeColor == Color.Red)
                    return;
                frmOD_BB_DM_ZzSffxSl frmSqym = new frmOD_BB_DM_ZzSffxSl();
                frmSqym.TopMost = true;
                // Only an OK result writes to the row. Column 0 gets the code and name joined by a
                // space, column 1 the VAT rate and column 2 the business-tax rate.
                if (frmSqym.ShowDialog() == DialogResult.OK)
                {
                    //营改增项目名称
                    sheetView.Cells[e.Row, 0].Text = frmSqym.OD_BB_DM_ZzSffxSl_Rst.DM + " " + frmSqym.OD_BB_DM_ZzSffxSl_Rst.MC;

                    //应税项目征收率
                    sheetView.Cells[e.Row, 1].Text = frmSqym.OD_BB_DM_ZzSffxSl_Rst.ZZ_SL.ToString();

                    //营业税税率
                    sheetView.Cells[e.Row, 2].Text = frmSqym.OD_BB_DM_ZzSffxSl_Rst.YY_SL.ToString();

                    //根据征收方式对进项税额进行锁定
                    if (frmSqym.OD_BB_DM_ZzSffxSl_Rst.ZZ_Flag == 0)//不征收（锁进项）
                    {
                        sheetView.Cells[e.Row, 8].Locked = true;
                        sheetView.Cells[e.Row, 8].Text = "0";
                    }
                    else//征收（解锁进项）
                    {
                        sheetView.Cells[e.Row, 8].Locked = false;
                    }

                    // Two calls are made: column 1 recomputes output tax (column 6) and then
                    // columns 4 and 8, and column 2 recomputes columns 4 and 8 again. Inside the
                    // first call, column 6 is worked out from column 4 before column 4 is
                    // rewritten.
                    SffxcsbFormula(e.Row, 1);
                    SffxcsbFormula(e.Row, 2);
                }
            }

            if ((int)sheetView.Tag == BBTag.ZZSZHCS)
            {
                //二、免税项目区域
                if (e.Row >= inRowJsxmNo + 3 && e.Row < inRowMsxmNo && e.Column == 0)
                {
                    frmOD_BB_ComLst frmComLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    frmComLst.Type = "zz_jmmxb_js";
                    frmComLst.Owner = this;
                    frmComLst.ShowDialog();
                }
                //三、即征即退项目区域
                if (e.Row >= inRowMsxmNo + 5 && e.Row < inRowRg2YgzsffxcsmxbNo && e.Column == 0)
                {
                    frmOD_BB_ComLst frmComLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    frmComLst.Type = "zz_jmmxb_ms";
                    frmComLst.Owner = this;
                    frmComLst.ShowDialog();
                }
            }
        }
        #endregion

        #region 工具条/剪切板操作
        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            string SQ = GetSq();
            //如果报表锁定,提示用户
            if (!OD_SB_Declare.FxIfCanEditMsg((int)Enum_BB_Status.保存))
                return;

            // Stopping the editor first puts the text still being typed into its cell, so the
            // checks and the save read the current values.
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            // A failed Check_Data ends the handler with nothing saved and no event raised. If it
            // passes, Check_DataNoFormula must pass as well.
            if (!Check_Data(sheetView))
            {


            }
            else
            {
                //正常检查
                if (!Check_DataNoFormula(sheetView))
                {
                    return;
                }
                fpSpread1.StopCellEditing();

                #region 增值税组合测算主表
                switch ((int)sheetView.Tag)
                {
                    // Only the estimation sheet is written by Save_SB_ZZ_YBSB. For any other tag
                    // the handler still clears the editing flag and raises the Save event.
                    case BBTag.ZZSZHCS:
                        Save_SB_ZZ_YBSB(sheetView);
                        break;
                    default:
                        break;
                }
                #endregion

                //保存完写入编辑标志
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheetView.Tag, false);

                // Subscribers to avo receive this form as the sender and an EventArgsMethod whose
                // Kind is "Save".
                EventArgsMethod egs = new EventArgsMethod();
                egs.Kind = "Save";
                avo(this, egs);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // After the shared clear, the estimation sheet also gets columns 0–2 of every
                // analysis row blanked, from four below the table-10 heading to the last row.
                // These are the columns the picker in fpSpread1_CellClick fills. The Locked state
                // that the picker set on column 8 is not changed here.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == BBTag.ZZSZHCS)
                {
                    int inRowRg2YgzsffxcsmxbNo = GetYBSBYgzsffxcsmxbNo();
                    for (int i = inRowRg2YgzsffxcsmxbNo + 4; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 增值税组合测算添加一行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else
            {
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    //增值税减免税申报表明细表
                    case BBTag.ZZSZHCS:
                        // A row is added to the analysis block by inserting it in front of the
                        // sheet's last row; see AddLineYgzsffxmxb.
                        AddLineYgzsffxmxb();
                        break;
                }
            }
        }

        /// <summary>
        /// 增值税组合测算删减一行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else
            {
                FpSpread fp = fpSpread1;
                SheetView spreadView = fpSpread1.ActiveSheet;
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    //增值税减免税申报表明细表
                    case BBTag.ZZSZHCS:
                        int inRowRg2YgzsffxcsmxbNo = GetYBSBYgzsffxcsmxbNo();
                        // The rows from the table-10 heading to the end number RowCount minus the
                        // heading row. More than 5 means at least two analysis rows exist, so one
                        // is always kept. For example, with the heading at 124, a RowCount of 130
                        // lets row 129 be removed, while a RowCount of 129 shows the message.
                        if (spreadView.RowCount - inRowRg2YgzsffxcsmxbNo > 5)
                        {
                            spreadView.RemoveRows(spreadView.RowCount - 1, 1);
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("最后一行不能删除！");
                        }
                        fp.StopCellEditing();
                        break;
                }
            }
        }

        /// <summary>
        /// 扩展Sheet
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {

        }

        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取其他政策性免减税总额去减免性质代码17测算
        /// </summary>
        private void tsbJmXZDMXZ_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 启动公式
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 公式开启的监控
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region 事务逻辑

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row is read as OD_SB_SBReport. Column colOD_BB_BXXBSM shows "BJC(BSM)",
            // colIsMust shows "√" for required reports and blank otherwise, and colIsSaved shows
            // "√" for saved reports or "×" in red for unsaved ones.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport eachSBReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                //表名
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", eachSBReport.OD_BB_BXX.BJC, eachSBReport.OD_BB_BXX.BSM);
                //是否必填
                if (eachSBReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                //是否已填
                if (eachSBReport.IsSaved)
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
        #endregion

        #region 公用函数
        /// <summary>
        /// 增值税组合测算增减减免税额明细表减税项目添加一行
        /// </summary>
        private void AddLineYBSB_Jm_Js()
        {
            fpSpread1.StopCellEditing();
            SheetView spreadView = fpSpread1.ActiveSheet;
            if ((int)spreadView.Tag != BBTag.ZZSZHCS)
                return;
            // The new row goes in at m−1, where m is the exemption heading row. Each getter call
            // after that scans again and sees the heading at m+1. The old last row, now at m, is
            // copied with its formatting onto the new row at m−1, and then row m is blanked. For
            // example, with the heading at 118 and row 117 holding X: X ends at 117, row 118 is
            // blank but formatted, and the heading is at 119.
            spreadView.AddRows(GetYBSBJmmxbMsxmNo() - 1, 1);
            spreadView.CopyRange(GetYBSBJmmxbMsxmNo() - 1, 0, GetYBSBJmmxbMsxmNo() - 2, 0, 1, spreadView.ColumnCount, false);
            for (int i = 0; i < spreadView.ColumnCount; i++)
            {
                spreadView.Cells[GetYBSBJmmxbMsxmNo() - 1, i].Text = "";
            }
        }

        /// <summary>
        /// 增值税组合测算增减减免税额明细表免税项目添加一行
        /// </summary>
        private void AddLineYBSB_Jm_Ms()
        {
            fpSpread1.StopCellEditing();
            SheetView spreadView = fpSpread1.ActiveSheet;
            if ((int)spreadView.Tag != BBTag.ZZSZHCS)
                return;
            // This works the same way as AddLineYBSB_Jm_Js, anchored on the table-10 heading. The
            // last exemption row is duplicated with its formatting, and the row directly above the
            // heading is left blank.
            spreadView.AddRows(GetYBSBYgzsffxcsmxbNo() - 1, 1);
            spreadView.CopyRange(GetYBSBYgzsffxcsmxbNo() - 1, 0, GetYBSBYgzsffxcsmxbNo() - 2, 0, 1, spreadView.ColumnCount, false);
            for (int i = 0; i < spreadView.ColumnCount; i++)
            {
                spreadView.Cells[GetYBSBYgzsffxcsmxbNo() - 1, i].Text = "";
            }
        }

        /// <summary>
        /// 增值税组合测算营改增税负分析测算明细表添加一行
        /// </summary>
        private void AddLineYgzsffxmxb()
        {
            fpSpread1.StopCellEditing();
            SheetView spreadView = fpSpread1.ActiveSheet;
            if ((int)spreadView.Tag != BBTag.ZZSZHCS)
                return;
            // The new row goes in before the last row. The old last row, now at the end, is copied
            // onto the new row, and then the end row's text is cleared in every column except 10.
            // For example, with RowCount 130, the row goes in at 129, the old last row moves to
            // 130 and is copied back to 129, and row 130 keeps only its column-10 text.
            spreadView.AddRows(spreadView.RowCount - 1, 1);
            spreadView.CopyRange(spreadView.RowCount - 1, 0, spreadView.RowCount - 2, 0, 1, spreadView.ColumnCount, false);
            for (int i = 0; i < spreadView.ColumnCount; i++)
            {
                if (i != 10)
                {
                    spreadView.Cells[spreadView.RowCount - 1, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增值税附表二取一张表号
        /// </summary>
        int GetJmmxbRg2RowNo()
        {
            SheetView fpsv = fpSpread1.ActiveSheet;
            if ((int)fpsv.Tag != BBTag.ZZSZHCS)
                return 0;
            for (int i = 0; i < fpsv.RowCount; i++)
            {
                if (fpsv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return GetYBSBYgzsffxcsmxbNo() - GetYBSBJmmxbMsxmNo() - 6;
            }
            return 0;
        }

        /// <summary>
        /// 增值税组合测算取一减税项目行号
        /// </summary>
        int GetYBSBJmmxbJsxmNo()
        {
            SheetView fpsv = fpSpread1.ActiveSheet;
            if ((int)fpsv.Tag != BBTag.ZZSZHCS)
                return 0;
            for (int i = 0; i < fpsv.RowCount; i++)
            {
                if (fpsv.Cells[i, 0].Text.Trim() == "一、减税项目")
                {
                    return i;
                }
            }
            return 112;
        }

        /// <summary>
        /// 增值税组合测算取一免税项目行号
        /// </summary>
        int GetYBSBJmmxbMsxmNo()
        {
            SheetView fpsv = fpSpread1.ActiveSheet;
            if ((int)fpsv.Tag != BBTag.ZZSZHCS)
                return 0;
            for (int i = 0; i < fpsv.RowCount; i++)
            {
                if (fpsv.Cells[i, 0].Text.Trim() == "二、免税项目")
                {
                    return i;
                }
            }
            return 118;
        }

        /// <summary>
        /// 增值税组合测算取一营改增税负分析测算明细表行号
        /// </summary>
        int GetYBSBYgzsffxcsmxbNo()
        {
            SheetView fpsv = fpSpread1.ActiveSheet;
            if ((int)fpsv.Tag != BBTag.ZZSZHCS)
                return 0;
            for (int i = 0; i < fpsv.RowCount; i++)
            {
                if (fpsv.Cells[i, 0].Text.Trim() == "表10：营改增税负分析测算明细表")
                {
                    return i;
                }
            }
            return 124;
        }

        /// <summary>
        /// 增值税组合测算营改增税负分析测算明细表公式计算
        /// </summary>
        /// <param name="inRow"></param>
        void SffxcsbFormula(int inRow, int inCol)
        {
            SheetView fpSheetView = fpSpread1.ActiveSheet;
            // Rows from three below the table-10 heading up to the last row are handled; any other
            // row, including rows above the heading, changes nothing.
            if (inRow >= GetYBSBYgzsffxcsmxbNo() + 3 && inRow < fpSheetView.Rows.Count)
            {
                //销项税额公式
                if (inCol == 1 || inCol == 3)
                {
                    decimal decZzsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 1].Text);
                    decimal decXszsdj = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 4].Text);
                    decimal decXxse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 6].Text);
                    decimal decXxseGs = Math.Round(decXszsdj * decZzsl, 2, MidpointRounding.AwayFromZero);

                    fpSheetView.Cells[(inRow), 6].Text = decXxseGs.ToString();
                }

                //出口免税
                if (inCol == 4)
                {
                    decimal decZzsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 1].Text);
                    decimal decXszsdj = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 4].Text);
                    decimal decXxse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 6].Text);
                    decimal decXxseGs = Math.Round(decXszsdj * decZzsl, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(decXxse - decXxseGs) >= 10000)
                    {
                        fpSheetView.Cells[(inRow), 6].Text = decXxseGs.ToString();
                    }
                }

                //免退税额公式
                switch (inCol)
                {
                    case 0:
                    case 1: //征收率发生变化的时候，免退税额进行计算
                    case 2:
                        {
                            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg oOD_SB_Confg = null;
                            if ((int)fpSheetView.Tag == BBTag.ZZSZHCS)
                            {
                                oOD_SB_Confg = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.增值税出口征退率.ToString());
                            }

                            string value = null;

                            if ((int)fpSheetView.Tag == BBTag.ZZSZHCS)
                            {
                                value = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.增值税出口征退率);
                            }
                        	
                            decimal decZzsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[(inRow), 1].Text);
                            decimal decZetsl = 0;
                            decimal decMetse = 0;
                            // The switch matches the decimal's text, and a decimal keeps its
                            // trailing zeros, so the 10% rate is listed in both its "0.1" and
                            // "0.10" forms. Only the exact forms listed here select a source row;
                            // any other rate leaves both results at zero.
                            switch (decZzsl.ToString())
                            {
                                // For each matched rate, column 4 receives the sum of columns 3,
                                // 5, 7 and 9 of the source row, and column 8 receives that row's
                                // column 11, each written with decimal.ToString.
                                case "0.16":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[28, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[28, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[28, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[28, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[28, 11].Text);
                                    break;
                                case "0.13":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[29, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[29, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[29, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[29, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[29, 11].Text);
                                    break;
                                case "0.1":
                                case "0.10":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[31, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[31, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[31, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[31, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[31, 11].Text);
                                    break;
                                case "0.06":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[32, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[32, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[32, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[32, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[32, 11].Text);
                                    break;
                                case "0.05":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[35, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[35, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[35, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[35, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[35, 11].Text);
                                    break;
                                case "0.04":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[36, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[36, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[36, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[36, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[36, 11].Text);
                                    break;
                                case "0.03":
                                    decZetsl = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[38, 3].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[38, 5].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[38, 7].Text) +
                                        OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[38, 9].Text);
                                    decMetse = OD_DataConvert.GetDecimalFromCellText(fpSheetView.Cells[38, 11].Text);
                                    break;
                                default:
                                    break;
                            }
                            // Both cells are written even when no rate matched, so a rate outside
                            // the list sets columns 4 and 8 to "0".
                            fpSheetView.Cells[(inRow), 4].Text = decZetsl.ToString();
                            fpSheetView.Cells[(inRow), 8].Text = decMetse.ToString();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
