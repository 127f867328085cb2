/*
 * Toolbar and grid event handlers for a consumption-tax declaration form whose FarPoint workbook
 * holds several report sheets, each identified by the integer in its Tag. Most handlers read the
 * active sheet's Tag and branch to sheet-specific row insertion, row deletion, clearing or formula
 * setup. The handlers share the pubXMLFileLst report list, which records per-sheet edit and
 * formula state. They also share the bIsClickSheet flag: a tab click or the export loop sets it,
 * and the sheet-change handler clears it after doing one reload. Wherever a declaration period is
 * needed, the month string is used, unless the 减免备案标志 config value equals "30", in which case the
 * season string is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using System.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        #region  IntEven 事件


        /// <summary>
        /// Declaration entry point. It refuses to run while any sheet has unsaved edits. For sheet
        /// 256 it checks the stored detail rows for the period. It then runs the declaration
        /// dialog, surfaces its outcome in the bottom panel, and locks the declared sheets.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //申报
            //检查数据
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // Every sheet's Tag must hold a boxed int; unboxing null or another type throws
                // here and in every other Tag test in this file.
                if ((int)this.fpSpread1.Sheets[i].Tag == 256)
                {
                    #region 减免明细表

                     string month = OD_SB_Date.MonthString; ;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.减免备案标志) == "30")
                    {
                        month = OD_SB_Date.SeasonString;
                    }
                   
                    // Fetches the saved report header for this taxpayer, table 256 and the period;
                    // when nothing has been saved (null) the detail check is skipped and
                    // declaration proceeds.
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 256, month);

                    if (model != null)
                    {
                        // Detail rows are selected by the header's BXH through a filter string.
                        List<OD_XF_Com_Jmmxb> jmmxb = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + model.BXH);
                        for (int j = 0; j < jmmxb.Count; j++)
                        {
                            // Only an exactly empty name blocks the declaration; a null name is
                            // not equal to "" and passes.
                            if (jmmxb[j].JmxmMC == "")
                            {
                                MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                return;
                            }

                        }
                         
                    }

                    #endregion

                }
            }


            // The dialog is configured with this tax form's code and category and runs modally;
            // its report and result lists are read only after it closes.
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.xfslb = "BDA0610744";
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税酒及酒精;
            frm.ShowDialog();
            // Keeps reports that are marked required (IsMust) but not yet saved.
            List<OD_SB_SBReport> lstReprot = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();//必报表
            if (lstReprot.Count > 0)
            {
                this.dgvBXX.DataSource = lstReprot;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            // When both lists are non-empty, the results tab ends up selected because it is chosen
            // last.
            if (frm.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            // Opens the lower panel and checks its toggle so that tsbTBSM stays in step with the
            // panel.
            if (lstReprot.Count > 0 || frm.LstResult.Count > 0)
            {
                this.scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }


            // The period is recomputed and passed, with the tax category's hash code as text, to
            // DeclareLocked, so that sheets already declared for that period become read-only.
            string month1 = OD_SB_Date.MonthString; ;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.减免备案标志) == "30")
            {
                month1 = OD_SB_Date.SeasonString;
            }
            //申报成功后报表变为不可修改
            FpSOperater.DeclareLocked(this.fpSpread1, EnumOD_SB_SZLB.消费税.GetHashCode().ToString(), month1);
        }
         
        /// <summary>
        /// Opens the declaration-result window modally.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Adds a row to the active sheet in a sheet-specific way. Sheets 254 and 255 append a
        /// numbered row. Sheet 252 opens a row-add dialog owned by this form. Sheet 257 adds a row
        /// and recalculates the cumulative values. Sheet 2501 inserts a row above its bottom row.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // sv11 is read before the null check, but it is only used after the check has returned
            // for a missing sheet.
            FarPoint.Win.Spread.SheetView sv11 = this.fpSpread1.ActiveSheet;
            
            if(this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 254)
            {
                this.AddLine5();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 255)
            {
                this.AddLine6();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 252)
            {
                 frmOD_RowsAddXfs frmaddrows = new frmOD_RowsAddXfs();
                frmaddrows.Owner = this;
                frmaddrows.ShowDialog();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 257)
            {
                this.tsbAddLine_OD_XF_Com_Fjsfb();
                Cumulative_OD_XF_Com_Fjsfb();
            }
            if ((int)sv11.Tag == 2501)
            {
                this.tsbAddLine_OD_XF_Com_dqdqzxsbb_JJJJ();
            }
            // Rebuilds the total formulas for sheets 251 and 252 so that a new row is included in
            // the sums; for other tags the call changes nothing.
            this.fpSpread1_EditModeOn(null, null);

           
        }
        
        /// <summary>
        /// Deletes the active row only when it lies inside the sheet's editable band, so that
        /// header rows, total rows and the last detail row survive.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 252)
            {
                //消费税及附加税费计算表
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // Let P be GetPuTaoJiuIndex(). Sheet 252 has two detail bands: rows 13..P-3 and
                // rows P..RowCount-2. Rows in the first band are removable only while P >= 17. For
                // example, with P=17 rows 13–14 qualify, while P=16 leaves its single row 13. Rows
                // in the second band are removable unless P equals RowCount-2. For example, with
                // RowCount=20 and P=18 only row 18 remains, so nothing is deleted.
                if (this.GetPuTaoJiuIndex() >= 17 && sv.ActiveCell.Row.Index > 12 && sv.ActiveCell.Row.Index < this.GetPuTaoJiuIndex() - 2)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else if (this.GetPuTaoJiuIndex() != sv.RowCount - 2 && sv.ActiveCell.Row.Index >= this.GetPuTaoJiuIndex() && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 254)
            {
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // Sheet 254 removes the active row only while more than six rows exist, then
                // renumbers column 0 from row 5 as 1, 2, … (row 7 becomes "3").
                if (sv.RowCount > 6)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                for (int i = 5; i <= sv.RowCount - 1; i++)
                {
                    sv.Cells[i, 0].Text = (i - 4).ToString();
                }
                this.fpSpread1.StopCellEditing();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 255)
            {
                //高灰稀土
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // Sheet 255 follows the same rule with a five-row minimum and numbering that
                // starts at row 4.
                if (sv.RowCount > 5)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                for (int i = 4; i <= sv.RowCount - 1; i++)
                {
                    sv.Cells[i, 0].Text = (i - 3).ToString();
                }
                this.fpSpread1.StopCellEditing();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 257)
            {
                //附加支付税费表
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // Sheet 257 allows deletion only of rows 10 < row < RowCount-6, and only while
                // more than 17 rows exist; any other position shows the warning instead.
                if (sv.RowCount > 17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                
                this.fpSpread1.StopCellEditing();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 2501)
            {
                //定期定额纳税情况
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                int LastRowId = this.fpSpread1.ActiveSheet.RowCount;
                // Sheet 2501 allows rows 4 through RowCount-2 while more than six rows exist.
                // After a removal it re-adds the row formulas, reapplies the formula mode and
                // fires the change routine with (4, 3) so that totals are refreshed.
                if (sv.RowCount > 6 && this.fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= LastRowId - 2)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    this.AddLineFormula();
                    FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                
                this.fpSpread1.StopCellEditing();
            }
            this.fpSpread1.StopCellEditing();
        }
        

        #endregion

        #region 工具栏相关：“重填”（清空活动Sheet数据）、“选择报表”（调用选择消费税申报表）
        
        /// <summary>
        /// 清空活动Sheet数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            {
                // Clearing is gated by the tax-category edit check and a confirmation prompt. It
                // then empties the active sheet through FpSOperater.ClearData. Sheet 257 is also
                // restored to its defaults before the pre-filled data is reloaded.
                if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.消费税)) return;
                if (MessageEx.ShowAskMsg("确定要重填吗？") != System.Windows.Forms.DialogResult.OK) return;
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                if ((int)sv.Tag == 257)
                {
                    // Blanks rows 10–13, columns 2–22, but keeps any cell containing "--".
                    for (int i = 10; i <= 13; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!sv.Cells[i, j].Text.Contains(@"--"))
                            {
                                sv.Cells[i, j].Text = "";
                            }
                        }
                    }
                    // Refills column 11 of rows 10–12 with the name and the two rate values held
                    // in config.
                    string a1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.成品油消费税名称);
                    sv.Cells[10, 11].Text = a1;
                    string a2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.成油品消费税税率);
                    sv.Cells[11, 11].Text = a2;
                    string a3 = new OD_SB_Config().GetValue(EnumOD_SB_Config.成品油定额税率);
                    sv.Cells[12, 11].Text = a3;
                    // NSRLB 1 writes 否; NSRLB 2 or 3 writes 是; any other value leaves the cell
                    // empty after the clear.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                }
                this.LoadSQSJ();
            }
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Lets the user change the set of loaded report sheets; on OK the chosen list replaces
            // pubXMLFileLst and the workbook is rebuilt.
            List<OD_XMLFileInfoEx> LstXMLInfo = new List<OD_XMLFileInfoEx> { };
            string month = OD_SB_Date.MonthString; ;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.减免备案标志) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }

            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(month);
            // The current list is kept aside, and the field is reset to an empty list before
            // LoadOD_XMLFileInfo runs. The dialog then receives the field's list. On cancel the
            // kept list is put back, so a cancelled selection changes nothing.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.消费税;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> LstXMLInfoSel = frm.pubXMLFileInfoLst;
                for (int i = 0; i < LstXMLInfoSel.Count; i++)
                {
                    if (!LstXMLInfoSel[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == LstXMLInfoSel[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            LstXMLInfo.Add(LstXMLInfoSel[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = LstXMLInfoSel;
                // The workbook is rebuilt from the selected list; the final false argument is
                // passed as given.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }

        }

        #endregion
 
        #region  Event 事件

        /// <summary>
        /// 切换工作簿（鉴于是tabcontrol中的sheet 切换事件）
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs only after a tab click or the export loop has set bIsClickSheet, so sheet
            // changes made in code do not trigger a reload. The flag is cleared further down, so
            // each click causes exactly one reload.
            if (this.fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;

            // Extract is hidden on sheets 251–255; add and delete rows are offered only on 252,
            // 254 and 255.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 251 || (int)this.fpSpread1.ActiveSheet.Tag == 252
                 || (int)this.fpSpread1.ActiveSheet.Tag == 253 || (int)this.fpSpread1.ActiveSheet.Tag == 254
                || (int)this.fpSpread1.ActiveSheet.Tag == 255)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }


            if ((int)this.fpSpread1.ActiveSheet.Tag == 252 || (int)this.fpSpread1.ActiveSheet.Tag == 254
                || (int)this.fpSpread1.ActiveSheet.Tag == 255)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // Sheet 257 also gets tsbFormula checked. Whatever the branch sets, the button is made
            // invisible on the next line for every sheet.
            if ((int)sv.Tag == 257)
            {
                this.tsbFormula.Visible = false;
                this.tsbFormula.Checked = true;
            }            
            else
            {
                this.tsbFormula.Visible = true;
            }
            this.tsbFormula.Visible = false;
            this.bIsClickSheet = false;
            int index = this.fpSpread1.ActiveSheetIndex;
            object oo = this.fpSpread1.Tag;
            // The order matters: the sheet is reloaded first, then its stored data and its notes
            // text are loaded, and only then is the lock for the current period applied.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);
            //申报成功后报表变为不可修改
            string month = OD_SB_Date.MonthString; ;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.减免备案标志) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(this.fpSpread1, EnumOD_SB_SZLB.消费税.GetHashCode().ToString(), month);

            // A single shared date cell type, whose default time is taken at the moment the sheet
            // is entered, replaces the type of every date cell on the sheet.
            DateTimeCellType dateType = new DateTimeCellType();
            dateType.TimeDefault = DateTime.Now;
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        this.fpSpread1.ActiveSheet.Cells[i, j].CellType = dateType;
                    }
                }
            }
        }
        /// <summary>
        /// 添加一行撞色酒
        /// </summary>
        private void AddLine5()
        {
            // Acts on the first sheet tagged 254 rather than the active sheet. A row is inserted
            // before the last row, and the last row (with formatting) is copied into it. The old
            // last row's content thus moves up, and the bottom row becomes the new blank one. For
            // example, going from 7 to 8 rows, row 6 gets "2" and the blank row 7 gets "3".
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 254)
                {                   

                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 5).ToString();
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
                     
                    for (int j =1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    return;

                }
            }
        }
        /// <summary>
        /// 添加一行高灰稀土
        /// </summary>
        private void AddLine6()
        {
            // Same as AddLine5 for sheet 255, with numbering offset by 3; with 8 rows after the
            // insert, row 7 gets "4".
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 255)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                   sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 4).ToString();
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 5).ToString();
                    
                    for (int j =1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    return;

                }
            }
        }
        /// <summary>
        /// 增加一行-先进先出公示表
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_JJJJ()
        {
            // Inserts at RowCount-2 and copies the row below into the inserted one. The lower copy
            // is then blanked, except for its last column, leaving a fresh row directly above the
            // bottom row.
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2501)
            {

                sv.AddRows(sv.RowCount-2, 1);
                sv.CopyRange(sv.RowCount-2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);


                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }
        /// <summary>
        /// Returns one past the index of the row whose column 0 holds the 葡萄酒 customs-payment
        /// label. It uses the last sheet tagged 252 and returns 1 when no such label is found. For
        /// example, a label at row 16 gives 17, which callers treat as the first row of the second
        /// detail band.
        /// </summary>
        private int GetPuTaoJiuIndex()
        {
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 252)
                {
                    sv = this.fpSpread1.Sheets[i];
                }
            }
            int pjindex = 0;
            string pjnum = string.Empty;
            for (int p = 0; p < sv.Rows.Count; p++)
            {
                if (sv.Cells[p, 0].Text == "葡萄酒（海关进口消费税专用缴款书）")
                {
                    pjindex = p;
                    break;
                }
            }
            pjindex = pjindex + 1;
            return pjindex;
        }
        /// <summary>
        /// On sheet 252, inserts a row at P-3, the end of the first band. Because P is re-read
        /// after the insert, it has already shifted by one. The row pushed down is therefore copied
        /// into the new slot, and the pushed-down copy is blanked from column 1, so the blank row
        /// lands just above the band's total row at P-2.
        /// </summary>
        public void AddLinePiJiu()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 252)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(this.GetPuTaoJiuIndex() - 3, 1);
                    sv.CopyRange(this.GetPuTaoJiuIndex() - 3, 1, this.GetPuTaoJiuIndex() - 4, 1, 1, sv.ColumnCount, false);
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[this.GetPuTaoJiuIndex() - 3, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a row before the second-to-last row of sheet 252 and then blanks the lower copy,
        /// so the second band gains an empty row directly above the final total row.
        /// </summary>
        public void AddLinePuTaoJiu()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 252)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.Rows.Count - 2, 1);
                    sv.CopyRange(sv.Rows.Count - 2, 1, sv.Rows.Count - 3, 1, 1, sv.ColumnCount, false);
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.Rows.Count - 2, j].Text = "";
                    }
                }
            }
        }
        public void DeleteLinePiJiu()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 252)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    // Let P be GetPuTaoJiuIndex(). The first band shrinks only while P >= 17. For
                    // example, with P=17 row 14 is removed and one row stays.
                    if (this.GetPuTaoJiuIndex() - 13 > 3)
                    {
                        sv.RemoveRows(this.GetPuTaoJiuIndex() - 3, 1);
                    }
                }
            }
        }
        public void DeleteLinePuTaoJiu()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 252)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.Sheets[i];
                    // Let P be GetPuTaoJiuIndex(). The second band shrinks only while RowCount-P >
                    // 2. For example, RowCount=20 and P=17 removes row 18, while P=18 leaves it.
                    if (sv.RowCount - this.GetPuTaoJiuIndex() > 2)
                    {
                        sv.RemoveRows(sv.RowCount - 2, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 工具栏：打印功能
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// 回车键转为Tab键
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke so that the cursor moves to the next cell instead
            // of staying put.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 点击Sheet标签
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Sets the flag that allows the next sheet-change event to reload the sheet.
            this.bIsClickSheet = true;
        }

        #endregion

        /// <summary>
        /// 空行（真正清空赋值后的数据）
        /// </summary>
        private void ClearData()
        {
            // Empties only the cells whose Tag text is "1" on the active sheet; cells without a
            // Tag are kept.
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one step down-right and back again, ending on the cell it
            // started on.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #region IOD_SB_DeclareState 成员

        public bool IsEditing()
        {
            // Lets the host ask whether any loaded sheet has unsaved edits, using the same test
            // the declare button applies.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion
 
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet as edited in pubXMLFileLst; the declare button and IsEditing
            // read this mark.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                if ((int)sv.Tag == 251)
                {
                    
                    // On sheet 251, row 13 columns 4–6 receive ROUND(E9*250,2), ROUND(F9*220,2)
                    // and ROUND(G9*240,2) whichever way the empty-or-zero test falls.
                    if (sv.Cells[9, 4].Text == string.Empty || sv.Cells[9, 4].Text == "0.00M")
                        sv.Cells[13, 4].Formula = "ROUND(E9*250,2)";
                    else
                        sv.Cells[13, 4].Formula = "ROUND(E9*250,2)";

                    if (sv.Cells[9, 5].Text == string.Empty || sv.Cells[9, 5].Text == "0.00M")
                        sv.Cells[13, 5].Formula = "ROUND(F9*220,2)";
                    else
                        sv.Cells[13, 5].Formula = "ROUND(F9*220,2)";

                    if (sv.Cells[9, 6].Text == string.Empty || sv.Cells[9, 6].Text == "0.00M")
                        sv.Cells[13, 6].Formula = "ROUND(G9*240,2)";
                    else
                        sv.Cells[13, 6].Formula = "ROUND(G9*240,2)";
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 252)
                {

                    // Let P be GetPuTaoJiuIndex(). The first band's total sits at row P-2, column
                    // 3. When P <= 16 the band has one row and the formula is just D14; otherwise
                    // it is SUM(D14:D{P-2}). For example, P=18 gives SUM(D14:D16).
                    int pu = this.GetPuTaoJiuIndex() - 1;
                    if (pu <= 15)
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            if (j == 3)
                                this.fpSpread1.ActiveSheet.Cells[pu - 1, j].Formula = "D14";

                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            if (j == 3)
                                this.fpSpread1.ActiveSheet.Cells[pu - 1, j].Formula = "SUM(D14:D" + (pu - 1).ToString() + ")";

                        }
                    }
                    // The last row holds the second band's total. When RowCount-P+1 <= 3 it
                    // references only D{RowCount-1}; otherwise it is SUM(D{P}:D{RowCount-1}). For
                    // example, RowCount=20 and P=17 give SUM(D17:D19).
                    int pu2 = this.fpSpread1.ActiveSheet.RowCount - this.GetPuTaoJiuIndex() + 1;
                    if (pu2 <= 3)
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            if (j == 3)
                                this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "D" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString();
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            if (j == 3)
                                this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "SUM(D" + this.GetPuTaoJiuIndex().ToString() + ":D" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not shown, because this method is also called directly
                // after a row has been added.
                Log.Error("fpSpread1_EditModeOn", ex);
            }

        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before export, each sheet is activated once, through the same path a tab click
            // takes, so that every sheet is reloaded and locked. The workbook is then written to
            // Excel under the form title.
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." }; ;
            try
            {
                frm.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress advances in equal steps per sheet; with 4 sheets it shows 0, 25, 50
                    // and 75.
                    frm.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    // This assumes that pubXMLFileLst is ordered like the sheets, so that entry i
                    // names sheet i.
                    frm.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex1)
                    {
                        // A failure on one sheet is logged and the loop moves on to the next
                        // sheet. A failure outside this inner block aborts the export and shows an
                        // error.
                        Log.Error(ex1);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Flips the notes toggle and keeps the lower panel's visibility in step with it.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;

        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // Flips formula-entry mode and then marks the sheet as edited so that the change is
            // saved with it.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            
            //公式录入模式下需要重设合计行
            this.fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the formula-mode flag for the active sheet and reapplies formulas; red text
            // marks the mode as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            //校验号码
            if ((int)this.fpSpread1.ActiveSheet.Tag == 252)
            {
                // On sheet 252, column 1 of either detail band must be empty or exactly eight
                // digits. Otherwise a message is shown, editing is restarted, and leaving the cell
                // is cancelled.
                if (((e.Row >= 13 && e.Row <= this.GetPuTaoJiuIndex() - 3) ||
                    (e.Row >= this.GetPuTaoJiuIndex() && e.Row < this.fpSpread1.ActiveSheet.RowCount - 1)) &&
                    e.Column == 1)
                {
                    string xh = this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text;
                    int length = xh.Length;
                    if ((length == 8 && IsOnlyNum(xh)) || string.IsNullOrEmpty(xh))
                        return;
                    else
                    {
                        MessageEx.ShowInfoMsg("号码不是8位数字，请重新录入。");
                        this.fpSpread1.StartCellEditing(null, false);
                        e.Cancel = true;
                    }
                }
            }
        }

        #region 校验
        /// <summary>
        /// 判断号码列是否均为空或8位数字
        /// </summary>
        private bool IsJJZYDJSE(FarPoint.Win.Spread.SheetView sv)
        {
            // Counts the column-1 entries in both detail bands of sheet 252 that are empty or
            // eight digits. The first band (rows 13..P-3) has P-15 rows and the second (rows
            // P..RowCount-2) has RowCount-P-1 rows, so a count equal to RowCount-16 means every
            // entry is valid. For example, RowCount=20 and P=17 give 2+2=4.
            int count = 0;
            for (int i = 13; i < this.GetPuTaoJiuIndex() - 2; i++)
            {
                string xh = sv.Cells[i, 1].Text;
                int length = xh.Length;
                if ((length == 8 && IsOnlyNum(xh)) || string.IsNullOrEmpty(xh))
                {
                    count++;
                }
            }
            for (int j = this.GetPuTaoJiuIndex(); j < sv.RowCount - 1; j++)
            {
                string xh = sv.Cells[j, 1].Text;
                int length = xh.Length;
                if ((length == 8 && IsOnlyNum(xh)) || string.IsNullOrEmpty(xh))
                {
                    count++;
                }
            }
            if (count == sv.RowCount - 16)
                return true;
            else
                return false;

        }
        /// <summary>
        /// 判断是否为纯数字而不是字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsOnlyNum(string str)
        {
            // Counts the characters whose Asc code falls in 48–57, the digits 0–9, and returns
            // true only if every character counts; an empty string therefore returns true.
            int len = str.Length;
            int digitCount = 0;
            for (int i = 0; i < len; i++)
            {
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                {
                    digitCount++;
                }
            }
            if (digitCount == len)
                return true;
            else
                return false;
        }
        #endregion
    }
}
