/*
 * Handles sheet switching, row insertion, upkeep of total formulas, tax-rate filling, printing,
 * sheet selection and export for a multi-sheet FarPoint spread whose sheet Tags are cast to Int32
 * (280 to 286 appear here) to tell sheets apart. A sheet-tab click sets bIsClickSheet, and
 * fpSpread1_ActiveSheetChanged does its reload work only while that flag is set, then clears it.
 * tsbExport_Click replays that same pair of calls for each sheet in turn. The AddRowsNN methods
 * insert a row near the bottom of one tagged sheet and rewrite its totals, while
 * fpSpread1_EditModeOn and tsbFormula_CheckedChanged rewrite those totals according to
 * tsbFormula.Checked. pubXMLFileLst is the shared per-sheet list that loading, edit-state and
 * formula-state calls all read and write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.DBUtility;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 描 述：在线申报窗体类-消费税עӢֽױ
    /// </summary>
    public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
    {        
        #region 事件响应
        /// <summary>
        /// Runs on every active-sheet change but returns early unless a tab click, or
        /// tsbExport_Click's replay of one, has set bIsClickSheet, so switches made without that
        /// flag reload nothing. For a clicked sheet it sets toolbar visibility by Tag, reloads the
        /// sheet, its declaration data and its notes text, locks cells for the period, and rebinds
        /// the date cells.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // A null ActiveSheet would make every Tag cast below throw.
            if (fpSpread1.ActiveSheet == null)
                return;
            if (!bIsClickSheet)
                return;
            FarPoint.Win.Spread.SheetView _sheetview_now = fpSpread1.ActiveSheet;
            //------------屏蔽栏次11和栏次13的数据提取功能------------------------
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281 || (Int32)fpSpread1.ActiveSheet.Tag == 282 ||(Int32)fpSpread1.ActiveSheet.Tag == 283 || (Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                // Tags 281 to 284 hide the extract button and, in the next block, show the
                // add-line and delete-line buttons; every other Tag does the reverse.
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281 || (Int32)fpSpread1.ActiveSheet.Tag == 282 || (Int32)fpSpread1.ActiveSheet.Tag == 283 || (Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // Tag 286 forces tsbFormula into the checked state; if it was unchecked, this raises
            // tsbFormula_CheckedChanged, which records and applies the formula setting for that
            // sheet.
            if ((Int32)_sheetview_now.Tag == 286)
            {
                this.tsbFormula.Visible = false;
                this.tsbFormula.Checked = true;
            }
            else
            {
                this.tsbFormula.Visible = true;
            }
            // Whichever branch ran above, the formula button ends up hidden here; only the Checked
            // value set in the 286 case carries over.
            this.tsbFormula.Visible = false;
            // The flag is cleared before the loads below, so any sheet change they cause hits the
            // early return instead of re-entering this work.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //得到活动表单，加载其相对应的申报表信息
            Load_SB_Data((Int32)fpSpread1.ActiveSheet.Tag);

            OD_BB_TBSM.LoadTBSM(txtTBSM, (Int32)fpSpread1.ActiveSheet.Tag);

            String datetemp = OD_SB_Date.MonthString;
            // A _GLYF value of "30" switches the period string from month to season;
            // tsbSelect_Click makes the same choice.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config._GLYF) == "30")
            {
                datetemp = OD_SB_Date.SeasonString;
            }

            FpSOperater.DeclareLocked(fpSpread1,
                      40.ToString(),
                      datetemp);
            #region 设置日期单元格日期可选范围
            //以便可以手输日期,否则不允许用户输入.
            DateTimeCellType dateType = new DateTimeCellType();
            // A single DateTimeCellType with these year bounds replaces the cell type of each date
            // cell on the active sheet, which limits the dates those cells accept when typed.
            dateType.TimeDefault = System.DateTime.Now;
            dateType.MaximumDate = new DateTime(2100, 1, 1);
            dateType.MinimumDate = new DateTime(2000, 1, 1);
            // Scans every cell, so the cost grows with rows times columns; cells whose type is not
            // DateTimeCellType are left alone.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].CellType = dateType;
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// Changes only the first sheet tagged 280, inserting one row ten rows above the bottom;
        /// nothing happens if no sheet has that Tag. AddRows raises RowCount before the next lines
        /// read it, so RowCount-10 then names the row just below the inserted one. With 16 rows,
        /// the new row goes in at index 6 and RowCount becomes 17. Row 7 is then copied with its
        /// formatting into row 6, and row 7's text is blanked, leaving a formatted empty row.
        /// </summary>
        private void AddRows01()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == 280)
                {
                    FarPoint.Win.Spread.SheetView _sheetView = fpSpread1.Sheets[i];
                    _sheetView.AddRows(_sheetView.RowCount -10, 1);
                    _sheetView.CopyRange(_sheetView.RowCount -10, 0, (_sheetView.RowCount -10) - 1, 0, 1, _sheetView.ColumnCount, false);
                    for (int j = 0; j < _sheetView.ColumnCount; j++)
                    {
                        _sheetView.Cells[_sheetView.RowCount - 10, j].Text = "";
                    }

                    // Above 15 rows, column E of row RowCount-9 gets a sum from E6 down to the A1
                    // row just above it. With 17 rows, the formula lands in 0-based row 8 (A1 row
                    // 9) as SUM(E6:E8). At 15 rows or fewer, the last row's column E gets the
                    // single reference E6 instead.
                    if (_sheetView.RowCount > 15)
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 4)
                                _sheetView.Cells[_sheetView.RowCount - 9, j].Formula = "SUM(E6:E" + (_sheetView.RowCount - 9) + ")"; 
                        }
                    }
                    else
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 4)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "E6"; 
                        }
                    }
                  
                    break;
                }
            }
        }
        /// <summary>
        /// Repeats the insert, copy and blank steps on the first sheet tagged 281, two rows from
        /// the bottom, so the blank row lands just above the last row. With 8 rows, the insert goes
        /// at index 6, RowCount becomes 9, row 7 is copied into row 6 and row 7 is blanked.
        /// </summary>
        private void AddRows02()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == 281)
                {
                    FarPoint.Win.Spread.SheetView _sheetView = fpSpread1.Sheets[i];
                    _sheetView.AddRows(_sheetView.RowCount - 2, 1);
                    _sheetView.CopyRange(_sheetView.RowCount - 2, 0, (_sheetView.RowCount - 2) - 1, 0, 1, _sheetView.ColumnCount, false);
                    for (int j = 0; j < _sheetView.ColumnCount; j++)
                    {
                        _sheetView.Cells[_sheetView.RowCount - 2, j].Text = "";
                    }

                    // Above 7 rows, the last row's column H gets a SUM from H6 through the row
                    // above it, with the end row number taken from the active sheet's row count.
                    // At 7 rows or fewer, it gets just H6.
                    if (_sheetView.RowCount > 7)
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 7)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount - 1) + ")"; 
                        }
                    }
                    else
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 7)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "H6"; 
                        }
                    }
                 
                    break;
                }
            }
        }
        /// <summary>
        /// Works like AddRows02 on the first sheet tagged 282, then rewrites the totals in columns
        /// E, J and K of the last row; on this sheet data starts at A1 row 7.
        /// </summary>
        private void AddRows03()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == 282)
                {
                    FarPoint.Win.Spread.SheetView _sheetView = fpSpread1.Sheets[i];
                    _sheetView.AddRows(_sheetView.RowCount - 2, 1);
                    _sheetView.CopyRange(_sheetView.RowCount - 2, 0, (_sheetView.RowCount - 2) - 1, 0, 1, _sheetView.ColumnCount, false);
                    for (int j = 0; j < _sheetView.ColumnCount; j++)
                    {
                        _sheetView.Cells[_sheetView.RowCount - 2, j].Text = "";
                    }
                    // With 10 rows, the last row is A1 row 10 and gets SUM(E7:E9), SUM(J7:J9) and
                    // SUM(K7:K9). At 8 rows or fewer, each total is a direct reference to row 7.
                    if (_sheetView.RowCount > 8)
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 4)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "SUM(E7:E" + (_sheetView.RowCount - 1) + ")";
                            else if (j == 9)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "SUM(J7:J" + (_sheetView.RowCount - 1) + ")";
                            else if (j == 10)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "SUM(K7:K" + (_sheetView.RowCount - 1) + ")";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 4)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "E7";
                            else if (j == 9)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "J7";
                            else if (j == 10)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "K7";
                        }
                    }
                   
                    break;
                }
            }
        }

        /// <summary>
        /// Inserts one row just above the last row of the first sheet tagged 283, copies the
        /// shifted last row into it with formatting and blanks the last row's text. This sheet gets
        /// no total formula.
        /// </summary>
        private void AddRows04()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == 283)
                {
                    FarPoint.Win.Spread.SheetView _sheetView = fpSpread1.Sheets[i];
                    _sheetView.AddRows(_sheetView.RowCount - 1, 1);
                    _sheetView.CopyRange(_sheetView.RowCount - 1, 0, (_sheetView.RowCount - 1) - 1, 0, 1, _sheetView.ColumnCount, false);
                    for (int j = 0; j < _sheetView.ColumnCount; j++)
                    {
                        _sheetView.Cells[_sheetView.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddRows02 for Tag 284, but the H total reads this sheet's own row count.
        /// With 9 rows, the last row gets SUM(H6:H8).
        /// </summary>
        private void AddRows05()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == 284)
                {
                    FarPoint.Win.Spread.SheetView _sheetView = fpSpread1.Sheets[i];
                    _sheetView.AddRows(_sheetView.RowCount - 2, 1);
                    _sheetView.CopyRange(_sheetView.RowCount - 2, 0, (_sheetView.RowCount - 2) - 1, 0, 1, _sheetView.ColumnCount, false);
                    for (int j = 0; j < _sheetView.ColumnCount; j++)
                    {
                        _sheetView.Cells[_sheetView.RowCount - 2, j].Text = "";
                    }
                    if (_sheetView.RowCount > 7)
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 7)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "SUM(H6:H" + (_sheetView.RowCount - 1) + ")";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < _sheetView.ColumnCount; j++)
                        {
                            if (j == 7)
                                _sheetView.Cells[_sheetView.RowCount - 1, j].Formula = "H6";
                        }
                    }
                    break;
                }
            }
        }

        #endregion

        #region 工具栏事件
        /// <summary>
        /// 打印操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only whichever sheet is active.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #region 选中表单事件响应
        /// <summary>
        /// 2011-7-4
        /// 修改回车进入单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke so the cursor moves to the next cell as Tab would.
            // SendWait blocks until the keystroke has been processed.
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the reload happens in fpSpread1_ActiveSheetChanged, which checks
            // and clears it. Clicking the tab that is already active leaves the flag set until the
            // next sheet change.
            bIsClickSheet = true;
        }
        #endregion

        #region 选择

        /// <summary>
        /// 选择操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //使用于：选择表单框，保存所有添加表单，以备一次性加载
            List<OD_XMLFileInfoEx> orgXMLLst = new List<OD_XMLFileInfoEx>();//老表单列表
            // The period string is chosen as in fpSpread1_ActiveSheetChanged and handed to the
            // selection dialog.
            String datetemp = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config._GLYF) == "30")
            {
                datetemp = OD_SB_Date.SeasonString;
            }
            var selSheetForm = new frmOD_BB_SelEx( datetemp );

            // The current list is kept aside while pubXMLFileLst is rebuilt by LoadOD_XMLFileInfo
            // and given to the dialog. The kept list is restored only if the dialog is not
            // confirmed with OK.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            selSheetForm.pubXMLFileInfoLst = pubXMLFileLst;
            selSheetForm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.Normal;
            if (selSheetForm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newXMLFileLst = selSheetForm.pubXMLFileInfoLst;

                #region 提取老表单、比较新表单列，看是否有新表单
                // Each visible entry returned by the dialog is matched by BJC against the rebuilt
                // list, and matches are gathered into orgXMLLst.
                for (int i = 0; i < newXMLFileLst.Count; i++)
                {
                    if (!newXMLFileLst[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {//保留老表单
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == newXMLFileLst[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                orgXMLLst.Add(newXMLFileLst[i]);
                                break;
                            }
                        }

                    }
                }
                #endregion

                //保存数据
                pubXMLFileLst = newXMLFileLst;

                //加载表单，包括新、老表单
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,false);

              
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        #region 清除
        /// <summary>
        /// Blanks the text of each cell on the active sheet whose Tag reads "1"; untagged cells and
        /// cells with any other Tag are untouched. It then moves the active cell one row and one
        /// column forward and back again, ending on the same cell.
        /// </summary>
        private void ClearData()
        {

            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if ((fpSpread1.ActiveSheet.Cells[i, j].Tag == null))
                    { }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1") { fpSpread1.ActiveSheet.Cells[i, j].Text = ""; }
                    }
                }
            }
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }


        #endregion
        /// <summary>
        /// 判断str是否只由数字和大写字母组成
        /// </summary>
        /// <param name="str">被处理的源字符串</param>
        /// <returns>只由数字或大写字母组成时返回true</returns>
        private bool IsAsc(string str)
        {
            // Counts characters whose code lies in 48–57 or 65–90, the ASCII digits and capital
            // letters, and returns true only when all characters were counted. For example, "A1b"
            // counts 2 of 3 and gives false. An empty string gives true because 0 equals 0, and a
            // null str throws at Length.
            int len = str.Length;
            int count = 0;
            for (int i = 0; i < len; i++)
            {
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    count = count + 1;
                }
            }
            if (count == len) return true;
            else return false;
        }
        #region 编辑操作
    

        #region 判断是否编辑状态
        /// <summary>
        /// 判断是否编辑状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Delegates the edited-state check to FpSOperater using pubXMLFileLst and the spread;
            // fpSpread1_EditChange and tsbFormula_Click set that state.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion

        #region 改变附表是否有编辑状态
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's entry in pubXMLFileLst as edited; this handler
            // only ever passes true.
            FpSOperater.Write_IsEditing(pubXMLFileLst,(Int32)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion
       
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // On entering edit mode, rewrites the total cells of the active sheet for Tags 280,
            // 281, 282 and 284 from the current row count, so the totals cover rows added since.
            // For 280, column E of row RowCount-9 is always set. For the others, the formula is
            // written only while tsbFormula is checked and is emptied otherwise.
            // tsbFormula_CheckedChanged also calls this to apply a toggle.
            int iRowCount;
            if ((Int32)fpSpread1.ActiveSheet.Tag == 280)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                // With 17 rows, the 280 total goes in A1 row 9 as SUM(E6:E8); at 15 rows or fewer,
                // that same row gets E6.
                if (iRowCount > 15)
                {

                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, j].Formula = "SUM(E6:E" + (fpSpread1.ActiveSheet.RowCount - 9) + ")"; 
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, j].Formula = "E6";
                    }
                }
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                // With 9 rows and tsbFormula checked, the last row's H cell becomes SUM(H6:H8);
                // unchecked, it is emptied.
                if (iRowCount > 7)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty; 
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "H6":String.Empty;
                    }
                }
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 282)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                 // Columns E, J and K of the last row sum from row 7 above 8 rows and refer to row
                 // 7 alone otherwise.
                 if (iRowCount > 8)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(E7:E" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty; 
                        else if (j == 9 )
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount -1, j].Formula = this.tsbFormula.Checked == true ? "SUM(J7:J" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty;
                        else if(j==10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(K7:K" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty;
                    }
                 }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "E7":String.Empty; 
                        else if (j == 9 )
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount -1, j].Formula = this.tsbFormula.Checked == true ? "J7":String.Empty;
                        else if(j==10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "K7":String.Empty;
                    }
                }

            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                // Same H rule as Tag 281, applied to the last row of the 284 sheet.
                if (iRowCount > 7)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount -1) + ")":String.Empty;
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "H6":String.Empty;
                    }
                }
            }

        }

        /// <summary>
        /// Variant of fpSpread1_EditModeOn in which the Tag 280 total is also gated by tsbFormula.
        /// At 15 rows or fewer, that total is written in the last row rather than row RowCount-9.
        /// </summary>
        private void fpSpread1_EditModeOn2(object sender, EventArgs e)
        {

            //在FPSpread的编辑模式开启的时候，对合计行的各个单元格进行一次自动计算
            int iRowCount;
            if ((Int32)fpSpread1.ActiveSheet.Tag == 280)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                if (iRowCount > 15)
                {

                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, j].Formula = this.tsbFormula.Checked == true ? "SUM(E6:E" + (fpSpread1.ActiveSheet.RowCount - 9) + ")":String.Empty; 
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "E6":String.Empty;
                    }
                }
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                // The tests are written as <= here, with the same outcomes as the > tests in
                // fpSpread1_EditModeOn.
                if (iRowCount <= 7)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "H6":String.Empty;
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty ;
                    }
                }
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 282)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                if (iRowCount <= 8)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "E7":String.Empty;
                        else if (j == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "J7":String.Empty;
                        else if (j == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "K7":String.Empty;
                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(E7:E" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty ;
                        else if (j == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(J7:J" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty ;
                        else if (j == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(K7:K" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty ;
                    }
                }

            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                iRowCount = fpSpread1.ActiveSheet.RowCount;
                if (iRowCount <= 7)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "H6":String.Empty;

                    }
                }
                else
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == true ? "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount - 1) + ")":String.Empty;
                    }
                }
            }
        }
        #endregion

        #region 导出操作
        /// <summary>
        /// 导出申报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            #region 出现进度条
            // Shows a progress form and activates each sheet in turn through the same tab-click
            // path a user would take, so each sheet is loaded. It then exports the spread through
            // FpSOperater.ExportToExcel under the form's title.
            frmProgress _frmPro = new frmProgress{ ProValue = 0, Text = @"正在保存报表..."};

            try
            {
                _frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is i*100/Count in integer steps: with 3 sheets it shows 0, 33 and
                    // 66 and closes without showing 100.
                    _frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;

                    // Needs pubXMLFileLst to hold an entry at each sheet index; a shorter list
                    // throws here, and the outer catch handles it.
                    _frmPro.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet before switching so fpSpread1_ActiveSheetChanged does
                        // its loading. The direct call afterwards repeats that work only if the
                        // flag is still set, as when the sheet was already active and no change
                        // event fired.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);
                        continue;
                    }

                }
                _frmPro.Close();
            }
            catch (Exception ex)
            {
                // Any other failure closes the progress form, reports an error and returns without
                // exporting.
                _frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg(@"保存过程中出现错误！");
                return;
            }
            #endregion
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the button and shows the notes panel only while the button is checked.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ending cell editing first commits any pending edit before the totals are rewritten.
            // Flipping Checked raises tsbFormula_CheckedChanged at once, so formulas are rewritten
            // before the sheet is marked edited; the lock state then follows the new Checked
            // value.
            fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, this.tsbFormula.Checked);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Records the new formula setting for the active sheet, then applies it: Tags 281, 282
            // and 284 get their totals rewritten by fpSpread1_EditModeOn, and any other sheet goes
            // through FpSOperater.EnableFormula. Red text marks the checked state.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281 || (Int32)fpSpread1.ActiveSheet.Tag == 282 || (Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                fpSpread1_EditModeOn(null, null);
            }
            else
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);
            }
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fills the rate column when an item is picked in column 0 of a data row, meaning rowStart
        /// &lt;= rowIndex &lt; RowCount-rowDown, so header rows and trailing total rows are
        /// skipped. The item text is matched exactly against the fixed lists, and the matching rate
        /// string is written into columnIndex. An empty item clears the rate, and unlisted text
        /// leaves the rate as it was.
        /// </summary>
        private void ShowTaxRate(int rowIndex, int colIndex, int rowStart, int rowDown, int columnIndex)
        {
            if (rowIndex >= rowStart && rowIndex < fpSpread1.ActiveSheet.RowCount - rowDown && colIndex == 0)
            {

                if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "鞭炮、焰火" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高档化妆品")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.15";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "其他金银首饰及珠宝玉石" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "子午线轮胎" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "250毫升以上摩托车" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "首饰和珠宝玉石"
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "汽车轮胎" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "摩托车" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高尔夫球及球具" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "游艇" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "超豪华中轻型商用客车" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "超豪华乘用车")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.10";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "化妆品")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.30";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "金银首饰（铂金首饰、钻石及钻石饰品）" ||
                         fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "木制一次性筷子" ||
                         fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "实木地板" )
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.05";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "内胎" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "其他汽车轮胎" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "250毫升（含）以下的摩托车" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "斜交胎" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "250毫升摩托车")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.03";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高档手表")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.20";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "";
                }
            }
        }

        /// <summary>
        /// Each sheet passes its first data row, the number of rows kept at the bottom and its rate
        /// column. For Tag 282 with 12 rows, picks in rows 6 to 10 write into column 8, and the
        /// last row is skipped. Tag 283 and any other sheet get no rate.
        /// </summary>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            if ((Int32)fpSpread1.ActiveSheet.Tag == 280)
            {
                ShowTaxRate(e.Row, e.Column, 5, 9, 1);
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 281)
            {
                ShowTaxRate(e.Row, e.Column, 5, 1, 1);
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 282)
            {
                ShowTaxRate(e.Row, e.Column, 6, 1, 8);
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 284)
            {
                ShowTaxRate(e.Row, e.Column, 5, 1, 6);
            }
        }
       
        #endregion


    }
}
