/*
 * Handles mouse clicks on the declaration spreadsheet and does the row-level lookups behind them.
 * The click handler branches on the active sheet's integer Tag, and each branch has its own first
 * data row. A click either opens a code-list dialog and stores the chosen name in a cell's Value
 * and its code in the cell's Tag, or it calls a recalculation helper for the row. The Get_zhi
 * family first reads a category's entries and then its DLZ value from the XML code list under the
 * startup folder, and writes or returns them. Those writes go to fixed columns; Get_zhi and
 * Get_Dqs choose their columns from ls_pdkdl_Tmp. The Add_line and Delete_line methods insert or
 * remove rows on the active sheet.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Runs every step inside one try with an empty catch, so any exception ends the click
        /// without a message. Examples are a null cell Value or Tag, or a code string too short for
        /// Substring. Sheets tagged 10121001 and 10121002 use rows after index 6 as data rows.
        /// Sheets tagged 10121003, 10121004 and 10121005 use rows after index 5.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            string type = "";
            string Row = "";
            List<string> stringList = new List<string>();
            try
            {
                // The checks in this block are not exclusive. Each one tests its own column and
                // condition, so one click can reach more than one of them.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002)
                {
                    // When cell (0,0) has a red fore color, clicks on this sheet do nothing. The
                    // same check guards the 10121005 block and the 10121003/10121004 blocks.
                    if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                        return;
                    if (e.Column == 1 && e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        this.fpSpread1.StopCellEditing();
                        // Column 0 holds the row number. A single digit is left-padded, so "7"
                        // becomes "07", before it is passed to Get_syxx with "A" for sheet
                        // 10121001 or "W" for sheet 10121002.
                        Row = this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                        if (Row.Length == 1)
                            Row = "0" + Row;
                        if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001)
                        {
                            this.Get_syxx(Row, "A", e.Row);
                        }
                        else if ((int)this.fpSpread1.ActiveSheet.Tag == 10121002)
                        {
                            this.Get_syxx(Row, "W", e.Row);
                        }
                    }
                    // Column 4 needs a column 3 choice first. An empty column 3 shows a warning
                    // and stops the whole handler.
                    if (e.Column == 4 && e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        // Only the column 3 code "101212301" opens the "hbs_zszm" list filtered by
                        // that code. Any other column 3 code makes the click clear column 4
                        // instead.
                        if (this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString() == "101212301")
                        {
                            type = this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString();
                            frmTS_BB_ComLst_Only tsBbComLstOnly1 = new frmTS_BB_ComLst_Only("hbs_zszm", type);
                            if (tsBbComLstOnly1.ShowDialog() == DialogResult.OK)
                            {
                                this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = tsBbComLstOnly1.CodeName.Name.ToString().Trim();
                                this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = tsBbComLstOnly1.CodeName.Code.ToString().Trim();
                                // Fills column 15 from the chosen code by exact match against the
                                // six listed codes. A code that matches none of them leaves column
                                // 15 as it was. A cancelled dialog changes neither column 4 nor
                                // column 15.
                                if (this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString() == "101212301")
                                {
                                    if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000001")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "0.06";
                                    else if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000002")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "0.125";
                                    else if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000003")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "0.25";
                                    else if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000004")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "0.5";
                                    else if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000005")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "1";
                                    else if (tsBbComLstOnly1.CodeName.Code.ToString().Trim() == "HB01230100000006")
                                        this.fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "5";
                                }
                            }
                        }
                        else
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                    // Applies only when column 5 holds "4". Get_Cw gets the column 3 Tag, the row
                    // and the clicked column.
                    if ((e.Column == 10 || e.Column == 11) && e.Row > 6 && (e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1 && this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "4"))
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        type = this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString();
                        this.Get_Cw(type, e.Row, e.Column);
                        // Columns 10 and 11 must not both be positive after Get_Cw. For example, 2
                        // in column 10 and 3 in column 11 shows the message, clears both cells and
                        // returns before Hz_10121001 runs. Zero or empty in either cell lets the
                        // row total go ahead.
                        if (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text) > new Decimal(0) && TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Text) > new Decimal(0))
                        {
                            MessageEx.ShowOkMsg("系统提示", "排污系数计算是9、10列只能填写其一，核实！");
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = "";
                            return;
                        }
                        this.Hz_10121001(e.Row);
                    }
                    // Applies when column 5 holds "1". Clicking column 6 or 7 only recomputes the
                    // row through Hz_10121001; no dialog opens.
                    if ((e.Column == 6 || e.Column == 7) && e.Row > 6 && (e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1 && this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "1"))
                        this.Hz_10121001(e.Row);
                    if (e.Column == 13 || e.Column == 14)
                    {
                        // Any column 5 value other than "1" or "3" sends clicks on column 13 or 14
                        // to Hz_10121001_dqs.
                        if (e.Row > 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1 && (!(this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "1") && !(this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "3")))
                            this.Hz_10121001_dqs(e.Row);
                    }
                }
                // This branch uses rows after index 5. Column 1 clicks go to Get_syxx_jm without
                // padding the row number.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121005)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                        return;
                    if (e.Column == 1 && e.Row > 5 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                        this.Get_syxx_jm(e.Row);
                    if (e.Column == 4 && e.Row > 5 && (e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1 && this.fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.ToString() == ""))
                    {
                        MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                        return;
                    }
                    // Column 12 opens the "hbs_jmxzdm" list unless column 5's Tag is "1" or "2".
                    // Cancelling clears both Value and Tag, so the cell never keeps an old code
                    // under an empty name.
                    if (e.Column == 12 && e.Row > 5 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1 && (!(this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString() == "1") && !(this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString() == "2")))
                    {
                        frmTS_BB_ComLst frmTsBbComLst = new frmTS_BB_ComLst("hbs_jmxzdm");
                        if (frmTsBbComLst.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmTsBbComLst.CodeName.Name.ToString().Trim();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmTsBbComLst.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = "";
                        }
                    }
                }
                // Every sheet Tag except 10121003 and 10121004 stops here. That includes 10121001,
                // 10121002 and 10121005 after their blocks above.
                if ((int)this.fpSpread1.ActiveSheet.Tag != 10121004)
                {
                    if ((int)this.fpSpread1.ActiveSheet.Tag != 10121003)
                        return;
                }
                if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                    return;
                if ((int)this.fpSpread1.ActiveSheet.Tag == 10121004)
                {
                    if (e.Column == 1 && e.Row > 5 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        this.fpSpread1.StopCellEditing();
                        Row = this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                        // Clears columns 4, 5 and 7, and the Tag of column 7, before the lookup. A
                        // row whose column 1 changed then keeps no values from the previous
                        // choice.
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                        if (Row.Length == 1)
                            Row = "0" + Row;
                        // The zero-padded row number and the sheet row index go to Get_syxx_zs.
                        // The return after it skips the 10121003 logic.
                        this.Get_syxx_zs(Row, e.Row);
                        return;
                    }
                    else
                        return;
                }
                else
                {
                    if ((int)this.fpSpread1.ActiveSheet.Tag != 10121003)
                        return;
                    if (e.Column == 1 && e.Row > 5 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
                    {
                        // Get_fb3 runs before the dialog, which is built from codelst_zspm.
                        this.Get_fb3();
                        frmTS_BB_ComLst_Only tsBbComLstOnly2 = new frmTS_BB_ComLst_Only(this.codelst_zspm);
                        tsBbComLstOnly2.Owner = this;
                        if (tsBbComLstOnly2.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = tsBbComLstOnly2.CodeName.Name.ToString().Trim();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = tsBbComLstOnly2.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = "";
                        }
                        // Column 2 is cleared whether the dialog was accepted or cancelled. It
                        // therefore never keeps a sub-item chosen under a previous column 1 value.
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";
                    }
                    // Past this line only clicks on column 2 in a data row remain; all others
                    // return.
                    if (e.Column != 2 || e.Row <= 5 || e.Row > this.fpSpread1.ActiveSheet.RowCount - 1)
                        return;
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text.ToString() == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                        return;
                    }
                    // The column 1 Tag is the key used to filter codelst_zszm.
                    type = this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag.ToString();
                    this.codelst_zszm_tmp = new List<string>();
                    // codelst_zszm_tmp is rebuilt on each click. An entry is kept when its first
                    // nine characters equal the key, and its 16 characters from index 10 become a
                    // list item; the character at index 9 is skipped. An entry shorter than 26
                    // characters makes Substring throw, and the click ends in the catch.
                    for (int index = 0; index < this.codelst_zszm.Count; ++index)
                    {
                        if (type == this.codelst_zszm[index].ToString().Substring(0, 9))
                            this.codelst_zszm_tmp.Add(this.codelst_zszm[index].ToString().Substring(10, 16));
                    }
                    // A key with no matching entries still opens the dialog, with an empty list.
                    frmTS_BB_ComLst_Only tsBbComLstOnly3 = new frmTS_BB_ComLst_Only(this.codelst_zszm_tmp);
                    if (tsBbComLstOnly3.ShowDialog() == DialogResult.OK)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = tsBbComLstOnly3.CodeName.Name.ToString().Trim();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = tsBbComLstOnly3.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plain get/set wrapper over the monthStringLast field, with no checks.
        /// </summary>
        public string MonthStringLast
        {
            get
            {
                return this.monthStringLast;
            }
            set
            {
                this.monthStringLast = value;
            }
        }

        /// <summary>
        /// Inserts a row above the last four rows, copies a neighbouring row's formatting and cell
        /// types into it, and clears one row's text.
        /// </summary>
        private void Add_line_10121000()
        {
            this.fpSpread1.StopCellEditing();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // With 20 rows this inserts at index 16 and the count becomes 21. Every RowCount-based
            // index below is read after that change.
            activeSheet.AddRows(activeSheet.RowCount - 4, 1);
            // CopyRange takes the source row before the target row. With 21 rows, row 17 is copied
            // onto row 16 along with its formatting, because dataOnly is false. The loop then
            // clears the text of every cell in row 17.
            activeSheet.CopyRange(activeSheet.RowCount - 4, 0, activeSheet.RowCount - 5, 0, 1, activeSheet.ColumnCount, false);
            this.fpSpread1.StopCellEditing();
            for (int index = 0; index < activeSheet.ColumnCount; ++index)
                activeSheet.Cells[activeSheet.RowCount - 4, index].Text = "";
        }

        /// <summary>
        /// Inserts a row just above the last row and copies the last row's layout into it.
        /// </summary>
        private void Add_line_10121001()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // With 10 rows this inserts at index 9 and the count becomes 11. CopyRange then copies
            // row 10 onto row 9.
            activeSheet.AddRows(activeSheet.RowCount - 1, 1);
            activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
            // Clears the last row. Column 5 has its Text and Value cleared; every other column has
            // its Text and Tag cleared.
            for (int index = 0; index < activeSheet.ColumnCount; ++index)
            {
                if (index == 5)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, index].Text = "";
                    activeSheet.Cells[activeSheet.RowCount - 1, index].Value = "";
                }
                else
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, index].Text = "";
                    activeSheet.Cells[activeSheet.RowCount - 1, index].Tag = "";
                }
            }
        }

        /// <summary>
        /// Inserts at fixed index 7, whatever the sheet size, then copies row 7 onto row 8 with
        /// formatting.
        /// </summary>
        private void Add_line_10121004()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // The clearing loop works on the sheet's last row, not on the inserted row 7.
            activeSheet.AddRows(7, 1);
            activeSheet.CopyRange(7, 0, 8, 0, 1, activeSheet.ColumnCount, false);
            for (int index = 0; index < activeSheet.ColumnCount; ++index)
            {
                activeSheet.Cells[activeSheet.RowCount - 1, index].Text = "";
                activeSheet.Cells[activeSheet.RowCount - 1, index].Tag = "";
            }
        }

        /// <summary>
        /// Removes the active row only when its index is above 7, so rows 0 to 7 are protected. Any
        /// other active row shows a message and nothing is removed.
        /// </summary>
        private void Delete_line_10121001()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (activeSheet.ActiveCell.Row.Index > 7 && activeSheet.ActiveCell.Row.Index <= this.fpSpread1.ActiveSheet.RowCount - 1)
            {
                if (activeSheet.RowCount <= 7)
                    return;
                activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
            }
            else
                MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
        }

        /// <summary>
        /// Same rule as Delete_line_10121001, but rows 0 to 6 are protected, so index 7 is the
        /// first row that can be removed.
        /// </summary>
        private void Delete_line_10121003()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (activeSheet.ActiveCell.Row.Index > 6 && activeSheet.ActiveCell.Row.Index <= this.fpSpread1.ActiveSheet.RowCount - 1)
            {
                if (activeSheet.RowCount <= 6)
                    return;
                activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
            }
            else
                MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
        }

        /// <summary>
        /// The active row must be between index 5 and RowCount-5, which keeps the first five rows
        /// and the last four. With 12 rows, rows 5 to 7 can be removed. At 10 rows or fewer nothing
        /// is removed and no message is shown.
        /// </summary>
        private void Delete_line_30088021()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (activeSheet.ActiveCell.Row.Index >= 5 && activeSheet.ActiveCell.Row.Index <= this.fpSpread1.ActiveSheet.RowCount - 5)
            {
                if (activeSheet.RowCount <= 10)
                    return;
                activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
            }
            else
                MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }

        /// <summary>
        /// Fills a row from a category code. The code must have at least six characters: a shorter
        /// one throws at the first Substring, before the try, so the caller gets the exception.
        /// </summary>
        private void Get_zhi(string Zspm, int Row)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            // Codes starting with "101211" or "101212" look up their six-character group by
            // default. Any other code looks up its own Type.
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            // The listed codes look up their own Type instead of the group. Codes 101212401 to
            // 101212409 also write a fixed column 5 value. That write happens before the try, so
            // it stays even if the lookup below fails.
            if (Zspm == "101212301" || Zspm == "101212302" || (Zspm == "101212303" || Zspm == "101212304") || (Zspm == "101212307" || Zspm == "101212308") || Zspm == "101212309")
                lookupOwnCode = "1";
            else if (Zspm == "101212401")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.1";
                lookupOwnCode = "1";
            }
            else if (Zspm == "101212402")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1";
            }
            else if (Zspm == "101212403")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "30";
            }
            else if (Zspm == "101212404")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.8";
            }
            else if (Zspm == "101212405")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.5";
            }
            else if (Zspm == "101212406")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.14";
            }
            else if (Zspm == "101212407")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "2.8";
            }
            else if (Zspm == "101212408")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.07";
            }
            else if (Zspm == "101212409")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.4";
            }
            try
            {
                // Get_xmlcode returns "'Code','Code1':" entries joined together. Only the first
                // comma and colon are found, so only the first entry is parsed.
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                // For "'KG','1.5':", commaIndex is 4 and colonIndex is 10. unitCode becomes "KG" (from index 1,
                // length 2) and code1Value becomes "1.5" (from index 6, length 3). An empty lookup gives
                // commaIndex = -1, Substring throws, and the catch leaves the row unchanged.
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                code1Value = codeEntries.Substring(commaIndex + 1, colonIndex - 1 - (commaIndex + 1));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                // With ls_pdkdl_Tmp "A" only column 14 gets the DLZ value. Any value other than
                // "A" or "W" writes nothing.
                if (this.ls_pdkdl_Tmp == "A")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 14].Text = dlzValue;
                }
                else
                {
                    if (!(this.ls_pdkdl_Tmp == "W"))
                        return;
                    this.fpSpread1.ActiveSheet.Cells[Row, 15].Text = dlzValue;
                    // With "W", column 15 gets DLZ. Column 13 shows the unit text from TS_DM_JLDW,
                    // and its Tag keeps the raw unit code.
                    this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = TS_BB_CodeToText.TS_DM_JLDW(unitCode).ToString();
                    this.fpSpread1.ActiveSheet.Cells[Row, 13].Tag = unitCode;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Variant of Get_zhi with a shorter list of codes that use their own code. It writes only
        /// the parsed Code1 value (code1Value) into column 6.
        /// </summary>
        private void Get_zhi_0(string Zspm, int Row)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            // Has a shorter list than Get_zhi: 101212302, 101212303 and 101212304 use the group
            // lookup here.
            if (Zspm == "101212301" || Zspm == "101212307" || (Zspm == "101212308" || Zspm == "101212309"))
                lookupOwnCode = "1";
            else if (Zspm == "101212401")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.1";
                lookupOwnCode = "1";
            }
            else if (Zspm == "101212402")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1";
            }
            else if (Zspm == "101212403")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "30";
            }
            else if (Zspm == "101212404")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.8";
            }
            else if (Zspm == "101212405")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.5";
            }
            else if (Zspm == "101212406")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.14";
            }
            else if (Zspm == "101212407")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "2.8";
            }
            else if (Zspm == "101212408")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.07";
            }
            else if (Zspm == "101212409")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.4";
            }
            try
            {
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                // The start is commaIndex + 2, past the comma and the opening quote. For
                // "'KG','1.5':" (comma at 4, colon at 10) this is Substring(6, 3), which gives
                // "1.5".
                code1Value = codeEntries.Substring(commaIndex + 2, colonIndex - 1 - (commaIndex + 2));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = code1Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same code selection and parsing as Get_zhi_0. The Code1 value of the first entry goes to
        /// column 14.
        /// </summary>
        private void Get_zhi_jm(string Zspm, int Row)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            if (Zspm == "101212301" || Zspm == "101212307" || (Zspm == "101212308" || Zspm == "101212309"))
                lookupOwnCode = "1";
            else if (Zspm == "101212401")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.1";
                lookupOwnCode = "1";
            }
            else if (Zspm == "101212402")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1";
            }
            else if (Zspm == "101212403")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "30";
            }
            else if (Zspm == "101212404")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.8";
            }
            else if (Zspm == "101212405")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.5";
            }
            else if (Zspm == "101212406")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.14";
            }
            else if (Zspm == "101212407")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "2.8";
            }
            else if (Zspm == "101212408")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.07";
            }
            else if (Zspm == "101212409")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.4";
            }
            try
            {
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                code1Value = codeEntries.Substring(commaIndex + 2, colonIndex - 1 - (commaIndex + 2));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                // Both branches write the same cell, so the prefix test does not change the
                // result.
                if (Zspm.Substring(0, 6) == "101211" || Zspm.Substring(0, 6) == "101212")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 14].Text = code1Value;
                }
                else
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 14].Text = code1Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the DLZ attribute of the node whose Code is Zspm, or "" when any step fails. It
        /// has no own-code list, so the group lookup always runs.
        /// </summary>
        private string Get_zhi_dr(string Zspm)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string result = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            try
            {
                // The DLZ read comes after the group parse. If the group has no entries, Substring
                // throws first and the method returns "" even when a DLZ exists for Zspm.
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                code1Value = codeEntries.Substring(commaIndex + 1, colonIndex - 1 - (commaIndex + 1));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                result = dlzValue;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Same as Get_zhi_dr, but returns the unit code parsed from the first group entry, or ""
        /// on failure.
        /// </summary>
        private string Get_zhi_dr_dw(string Zspm)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string result = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            try
            {
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                code1Value = codeEntries.Substring(commaIndex + 1, colonIndex - 1 - (commaIndex + 1));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                result = unitCode;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Same code selection as Get_zhi_0, but writes its results one column to the left of
        /// Get_zhi.
        /// </summary>
        private void Get_Dqs(string Zspm, int Row)
        {
            int commaIndex = 0;
            int colonIndex = 0;
            string codeEntries = "";
            string groupCode = "";
            string dlzValue = "";
            string unitCode = "";
            string code1Value = "";
            string lookupOwnCode = "";
            string categoryCode = Zspm;
            string fullCode = categoryCode;
            if (categoryCode.Substring(0, 6) == "101211")
            {
                groupCode = "101211";
                lookupOwnCode = "0";
            }
            else if (categoryCode.Substring(0, 6) == "101212")
            {
                groupCode = "101212";
                lookupOwnCode = "0";
            }
            else
            {
                groupCode = categoryCode;
                lookupOwnCode = "0";
            }
            if (Zspm == "101212301" || Zspm == "101212307" || (Zspm == "101212308" || Zspm == "101212309"))
                lookupOwnCode = "1";
            else if (Zspm == "101212401")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.1";
                lookupOwnCode = "1";
            }
            else if (Zspm == "101212402")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1";
            }
            else if (Zspm == "101212403")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "30";
            }
            else if (Zspm == "101212404")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.8";
            }
            else if (Zspm == "101212405")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.5";
            }
            else if (Zspm == "101212406")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.14";
            }
            else if (Zspm == "101212407")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "2.8";
            }
            else if (Zspm == "101212408")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.07";
            }
            else if (Zspm == "101212409")
            {
                lookupOwnCode = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1.4";
            }
            try
            {
                codeEntries = !(lookupOwnCode == "0") ? this.Get_xmlcode(Zspm) : this.Get_xmlcode(groupCode);
                commaIndex = codeEntries.IndexOf(",");
                colonIndex = codeEntries.IndexOf(":");
                unitCode = codeEntries.Substring(1, commaIndex - 2);
                code1Value = codeEntries.Substring(commaIndex + 1, colonIndex - 1 - (commaIndex + 1));
                dlzValue = this.Get_xmlcode_dlz(fullCode);
                // "A" writes DLZ to column 13. "W" writes DLZ to column 14 and the unconverted
                // unit code to column 12. Any other flag writes nothing.
                if (this.ls_pdkdl_Tmp == "A")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = dlzValue;
                }
                else if (this.ls_pdkdl_Tmp == "W")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 14].Text = dlzValue;
                    this.fpSpread1.ActiveSheet.Cells[Row, 12].Text = unitCode;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only for category "101212301". It reads ls_tdzbz as a number and writes a
        /// coefficient to column 5 from the band it falls in.
        /// </summary>
        private void Get_ph_zhi(string Zspm, int Row, string ls_tdzbz)
        {
            string categoryCode = Zspm;
            if (!(categoryCode == "101212301"))
                return;
            Decimal phValue = TS_DataConvert.GetDecimalFromCellText(ls_tdzbz);
            // The bands are tested in order and touching ends go to the earlier band. For example,
            // 1 gives "0.06" and 2 gives "0.125". 9.5 gives "1", but exactly 9 matches nothing.
            // Values from 6 up to 9 leave column 5 unchanged.
            if ((phValue >= new Decimal(0) && phValue <= new Decimal(1) || phValue >= new Decimal(13) && phValue <= new Decimal(14)) == true)
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.06";
            else if ((phValue >= new Decimal(1) && phValue <= new Decimal(2) || phValue >= new Decimal(12) && phValue <= new Decimal(13)) == true)
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.125";
            else if ((phValue >= new Decimal(2) && phValue <= new Decimal(3) || phValue >= new Decimal(11) && phValue <= new Decimal(12)) == true)
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.25";
            else if ((phValue >= new Decimal(3) && phValue <= new Decimal(4) || phValue >= new Decimal(10) && phValue <= new Decimal(11)) == true)
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "0.5";
            else if ((phValue >= new Decimal(4) && phValue <= new Decimal(5) || phValue > new Decimal(9) && phValue <= new Decimal(10)) == true)
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "1";
            else if (phValue >= new Decimal(5) && phValue < new Decimal(6))
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = "5";
        }

        /// <summary>
        /// Reloads the XML file on every call. It joins "'Code','Code1':" for every node whose Type
        /// matches inType, in document order, and returns "" when none match.
        /// </summary>
        private string Get_xmlcode(string inType)
        {
            string entries = "";
            string code = "";
            string code1 = "";
            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDocument = new XmlDocument();
            // A null XmlResolver makes Load skip fetching any external DTD or entity.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlPath);
            // ChildNodes[1] is taken as the root element, which is the second child when the file
            // starts with an XML declaration. A node without a Type, Code or Code1 attribute
            // throws, and the exception goes to the caller.
            foreach (XmlNode childNode in xmlDocument.ChildNodes[1].ChildNodes)
            {
                if (childNode.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    code = childNode.Attributes["Code"].Value.Trim();
                    code1 = childNode.Attributes["Code1"].Value.Trim();
                    entries = entries + "'" + code + "','" + code1 + "':";
                }
            }
            return entries;
        }

        /// <summary>
        /// Matches on the Code attribute rather than Type. It returns the DLZ of the first match,
        /// or "" if none matches.
        /// </summary>
        private string Get_xmlcode_dlz(string inType)
        {
            string dlz = "";
            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlPath);
            foreach (XmlNode childNode in xmlDocument.ChildNodes[1].ChildNodes)
            {
                if (childNode.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    dlz = childNode.Attributes["DLZ"].Value.Trim();
                    break;
                }
            }
            return dlz;
        }

        /// <summary>
        /// Same lookup as Get_xmlcode_dlz: first node whose Code matches, returning its DLZ or "".
        /// </summary>
        private string Get_xmlcode_dlz_ph(string inType)
        {
            string dlz = "";
            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlPath);
            foreach (XmlNode childNode in xmlDocument.ChildNodes[1].ChildNodes)
            {
                if (childNode.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    dlz = childNode.Attributes["DLZ"].Value.Trim();
                    break;
                }
            }
            return dlz;
        }

        /// <summary>
        /// Needs both Type and Code to match. It returns the Name of the first such node, or "" if
        /// none.
        /// </summary>
        private string Get_xmlcode_Gt(string inType, string inType1)
        {
            string name = "";
            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlPath);
            foreach (XmlNode childNode in xmlDocument.ChildNodes[1].ChildNodes)
            {
                if (childNode.Attributes["Type"].Value.Trim() == inType.Trim() && childNode.Attributes["Code"].Value.Trim() == inType1.Trim())
                {
                    name = childNode.Attributes["Name"].Value.Trim();
                    break;
                }
            }
            return name;
        }
    }
}
