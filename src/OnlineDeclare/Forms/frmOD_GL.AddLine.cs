/*
 * Adds and removes rows in the declaration spreadsheet fpSpread1, working on whichever sheet is
 * active and choosing the table by comparing the sheet's Tag, converted to an int, with SBTableID
 * values. Several sheets hold more than one section, so helpers such as GetG110000rowStartLJ find
 * where a section starts by scanning column 0 for its header text, or column 1 for a
 * ButtonCellType cell, and fall back to fixed row indices when nothing matches. Most insert
 * routines insert a row, copy an existing row's layout into it, blank some cells and then call a
 * SetHc method to rewrite serial numbers and labels. Inserts and removals shift rows, so section
 * boundaries are looked up again after each change instead of being stored. Cell clicks open modal
 * picker dialogs for certain positions, and button cells add or remove rows or open a detail
 * dialog.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : System.Windows.Forms.Form, IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
        /// <summary>
        /// Passes the whole spreadsheet, the frmOD_GL table id as a decimal string and
        /// OD_SB_Date.YearString to FpSOperater.DeclareLocked.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)SBTableID.frmOD_GL).ToString(), OD_SB_Date.YearString);
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress first, so typed text is committed to its current cell
            // before inserted rows shift it.
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
                return;

            // The sheet Tag holds an SBTableID value. Each check below compares it with one table
            // and calls that table's insert routine, and a sheet whose tag matches none of them
            // gets no new row.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)//关联关系-基础信息与组织机构
            {
                AddLineG000000();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag)==(int)SBTableID.frmOD_GL_GLGXBCBFTYH)   //关联关系-成本分摊统一明细表及附表
            {
                AddLineG100000();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGXBGYGZLW)  //关联关系-共有固定资产涉及业务情况表
            {
                AddLineG101000();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)  //关联股东常驻代表机构信息表或常设机构信息表
            {
                AddLineG110000();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLZCWLBBG)  //跨境关联劳务交易报告表
            {
                AddLineG112000QD();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDB)  //集团内跨国转让定价交易申报表
            {
                AddLineG114010();
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDBB)  //关联成本费用分配表
            {
                AddLineG114020();
            }
            this.fpSpread1_EditModeOn(null, null);
        }
        //新增关联关系报表中的一行
        public void GL_GlgxbAddRow()
        {
            // Unlike the toolbar handlers, this scans every sheet rather than the active one and
            // adds a row to each sheet tagged GLGXBB.
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == (int)SBTableID.frmOD_GL_GLGXBB)
                {
                    SheetView sheetView = this.fpSpread1.Sheets[i];
                    // Trace with RowCount 8: a row is inserted at index 6 and RowCount becomes 9.
                    // Row 7, the former row 6, is copied onto the new row 6, and then row 7 is
                    // emptied, so the blank row sits directly above the last row, index 8.
                    sheetView.AddRows(sheetView.RowCount - 2, 1);
                    sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// 关联股东常驻代表机构信息表（111表）
        /// </summary>
        private void AddLineG110000()
        {
            // Table 111 has two growable sections, chosen by the active row. Rows after index 4
            // and before the 200 header belong to the basic section, and rows from header+4 to
            // RowCount-3 belong to the participant section. An active row on a header or in the
            // bottom rows adds nothing.
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                int count = sheetView.RowCount;
                int StartLJRow = GetG110000rowStartLJ();
                //判断是基本信息表或者参与方信息表添加
                if (sheetView.ActiveRowIndex > 4 && sheetView.ActiveRowIndex < StartLJRow)
                {
                    //基本信息表
                    AddLineG110000Jbxx();
                }
                // StartLJRow was read before any insert, but a row that passed the first test lies
                // below StartLJRow and cannot also pass this one, so at most one section grows per
                // click.
                if (sheetView.ActiveRowIndex > StartLJRow + 3 && sheetView.ActiveRowIndex < sheetView.RowCount - 2)
                {
                    //参与方信息表
                    AddLineG110000Cyfxx();
                }
                SetHcG110000();
            }
        }
        private void AddLineG110000Jbxx()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow = GetG110000rowStartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                // Inserting at StartLJRow-1 pushes the header down to StartLJRow+1. The row pushed
                // down to StartLJRow is copied into the new row and then emptied, so with
                // StartLJRow 6 the blank row ends up at index 6, right above the header at 7.
                sheetView.AddRows(StartLJRow - 1, 1);
                sheetView.CopyRange(StartLJRow, 0, StartLJRow - 1, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount; j++)
                {
                    sheetView.Cells[StartLJRow, j].Text = "";
                }
                //定义上面的合计行开始行
                SetHcG110000();
            }
        }
        private void AddLineG110000Cyfxx()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow = GetG110000rowStartLJ();
            int StartLJRow300 = GetG110000_300rowStartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                // Trace with RowCount 15: the new row is index 11 and RowCount becomes 16. Row 12
                // is copied onto it and then emptied, which leaves three rows below the blank one.
                sheetView.AddRows(sheetView.RowCount - 4, 1);
                sheetView.CopyRange(sheetView.RowCount - 4, 0, sheetView.RowCount - 5, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 4, j].Text = "";
                }
                SetHcG110000();
            }
        }

        //自然人关系表（107表）
        private void AddLineG107000RR()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow = GetG107000StartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                // Grows the upper section of table 107 just above the ButtonCellType row. The
                // pushed-down row is copied into the new one, and then columns 2 to ColumnCount-2
                // of the pushed-down row are emptied. Column 0, column 1 and the last column keep
                // their contents, and SetHcG107000 rewrites columns 0 and 1 afterwards.
                sheetView.AddRows(StartLJRow - 1, 1);
                sheetView.CopyRange(StartLJRow, 0, StartLJRow - 1, 0, 1, sheetView.ColumnCount, false);
                for (int j = 2; j < sheetView.ColumnCount - 1; j++)
                {
                    sheetView.Cells[StartLJRow, j].Text = "";
                }
                SetHcG107000();
            }
        }
        private void AddLineG107000RC()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow = GetG107000StartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                // Trace with RowCount 10: the new row is index 8 and RowCount becomes 11. Row 9 is
                // copied onto it, and then columns 2 up to ColumnCount-3 of row RowCount-3, which
                // is the new row 8, are emptied.
                sheetView.AddRows(sheetView.RowCount - 2, 1);
                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                for (int j = 2; j < sheetView.ColumnCount - 2; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 3, j].Text = "";
                }
                SetHcG107000();
            }
        }
        /// <summary>
        /// 成本分摊统一明细表(130表）
        /// </summary>
        private void AddLineG000000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow200 = GetG000000_200rowStartLJ();
            int StartLJRow300 = GetG000000_300rowStartLJ();
            int StartLJRow400 = GetG000000_400rowStartLJ();
            
            // tsbAddLine_Click calls this after checking the GLGXBGSXX tag. An active row from
            // header200+2 up to the row before the 300 header grows the 200 section. The boundary
            // helpers return 0 for any other tag.
            if (sheetView.ActiveRowIndex > StartLJRow200 + 1 && sheetView.ActiveRowIndex < StartLJRow300)
            {
                //200表添加
                AddLineG000000_200();
            }
            // This test uses the 300 boundary read before any insert. An active row that passed
            // the first test lies above that boundary, so only one section grows per click.
            if (sheetView.ActiveRowIndex > StartLJRow300 + 1 && sheetView.ActiveRowIndex < StartLJRow400)
            {
                 //300表添加
                AddLineG000000_300();
            }
        }
        private void AddLineG000000_200()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            //基础数据关联方表 200行开头
            int StartLJRow200 = GetG000000_200rowStartLJ();
            //企业内部权益性投资表 300行开头
            int StartLJRow300 = GetG000000_300rowStartLJ();
            //企业股东信息表 400行开头
            int StartLJRow400 = GetG000000_400rowStartLJ();

            // With the 200 and 300 headers at 22 and 27, the new row is index 26 and the 300
            // header moves down to 28.
            sheetView.AddRows(StartLJRow300 - 1, 1);
            // Copies the layout from the row pushed down by the insert, then clears that row, so
            // the blank row is the last one before the 300 header.
            sheetView.CopyRange(StartLJRow300, 0, StartLJRow300 - 1, 0, 1, sheetView.ColumnCount, false);
            for (int j = 0; j < sheetView.ColumnCount; j++)
            {
                sheetView.Cells[StartLJRow300, j].Text = "";
            }
            SetHcG000000();
        }
        private void AddLineG000000_300()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            //基础数据关联方表 200行开头
            int StartLJRow200 = GetG000000_200rowStartLJ();
            //企业内部权益性投资表 300行开头
            int StartLJRow300 = GetG000000_300rowStartLJ();
            //企业股东信息表 400行开头
            int StartLJRow400 = GetG000000_400rowStartLJ();

            // Follows the same pattern as the 200 section, but the row goes in just above the 400
            // header.
            sheetView.AddRows(StartLJRow400 - 1, 1);
            sheetView.CopyRange(StartLJRow400, 0, StartLJRow400 - 1, 0, 1, sheetView.ColumnCount, false);
            for (int j = 0; j < sheetView.ColumnCount; j++)
            {
                // Column 3 of the emptied row keeps its text, so it holds the same column 3 value
                // as the copy directly above it.
                if (j != 3)
                    sheetView.Cells[StartLJRow400, j].Text = "";
            }
            SetHcG000000();
        }
        /// <summary>
        /// 成本分摊统一明细表(135表)
        /// </summary>
        private void AddLineG100000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartLJRow = GetG100000rowStartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBCBFTYH)
            {
                // Trace with RowCount 26: the new row is index 24, row 25 is copied onto it, and
                // columns 1 onward of row 25 are emptied. Column 0 keeps the copied value.
                sheetView.AddRows(sheetView.RowCount - 2, 1);
                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                for (int j = 1; j < sheetView.ColumnCount; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// 境外关联交易资料同期资料(140表)
        /// </summary>
        private void AddLineG101000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGYGZLW)
            {
                // Inserts before the last row and copies the pushed-down last row onto the new
                // one, so the blank row is always the final row. tsbDeleteLine_Click removes that
                // final row while more than 5 rows remain.
                sheetView.AddRows(sheetView.RowCount - 1, 1);

                sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                for (int j = 1; j < sheetView.ColumnCount; j++)
                {
                    // Column 0 of the final row gets RowCount-4. With RowCount 6 after the insert,
                    // the row at index 5 is numbered 2, so numbering starts at 1 on index 4.
                    sheetView.Cells[sheetView.RowCount - 1, 0].Text = (sheetView.RowCount - 4).ToString();
                    sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
                }
            }
            
        }
        /// <summary>
        /// 大额劳务交易表（112明细表）
        /// </summary>
        private void AddLineG112000QD()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZCWLBBG)
            {
                sheetView.AddRows(sheetView.RowCount - 1, 1);
                sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                // Only columns 1 and 2 of the new final row are emptied. The other cells keep the
                // copied contents, and SetHcG112000QD then rewrites column 0.
                for (int j = 1; j < 3; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
                }
                //设置合计行
                SetHcG112000QD();
            }
        }
        /// <summary>
        /// 成功费用分摊协议表（114明细表）
        /// </summary>
        private void AddLineG114010()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDB)
            {
                // Inserts before the last row, copies the old last row onto the new one, then
                // empties every column of the final row.
                sheetView.AddRows(sheetView.RowCount - 1, 1);
                sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
                }
            }
        }
        /// <summary>
        /// 关联成本费用分配表（114明细表）
        /// </summary>
        private void AddLineG114020()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDBB)
            {
                sheetView.AddRows(sheetView.RowCount - 1, 1);
                // The layout source is the fixed row 7, not a neighbour. The new row at RowCount-2
                // takes row 7's cells, and the two loops below then empty all of its columns.
                sheetView.CopyRange(7, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount,  false);
                for (int j = 0; j < 3; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                }
                for (int j = 3; j < sheetView.ColumnCount; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                }
            }
        }
        /// <summary>
        /// 添加行时增加公式
        /// </summary>
        private void AddLineFormula()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = 0;
            int StartLJRow = 0;

            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)//关联股东常驻代表机构向关联股东支付劳务情况
            {

                //基本信息表
                count = sheetView.RowCount;
                // StartLJRow is the row directly above the 200 header, where the basic section
                // ends.
                StartLJRow = GetG110000rowStartLJ() - 1;
                // A 13-row sheet gets fixed A1-style formulas, where row 8 is index 7 and row 13
                // is the last row, index 12. Column index 8 (I) becomes ROUND(K/G,2) and index 9
                // (J) becomes ROUND(L/H,2) on both rows.
                if (sheetView.RowCount == 13)
                {
                    for (int i = 0; i < sheetView.ColumnCount; i++)
                    {
                        if (i == 8)
                        {
                            sheetView.Cells[StartLJRow, i].Formula = "ROUND(K8/G8,2)";
                            sheetView.Cells[sheetView.RowCount - 1, i].Formula = "ROUND(K13/G13,2)";
                        }
                        else if (i == 9)
                        {
                            sheetView.Cells[StartLJRow, i].Formula = "ROUND(L8/H8,2)";
                            sheetView.Cells[sheetView.RowCount - 1, i].Formula = "ROUND(L13/H13,2)";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < sheetView.ColumnCount; i++)
                    {
                        if (i == 8)
                        {
                            // Here the row number in the formula is the zero-based StartLJRow
                            // value plus one.
                            sheetView.Cells[StartLJRow, i].Formula = "ROUND(K" + (StartLJRow + 1) + "/G" + (StartLJRow + 1) + ",2)";
                            // The last row uses RowCount as its 1-based number, so with RowCount
                            // 15 the row at index 14 gets ROUND(K15/G15,2).
                            sheetView.Cells[sheetView.RowCount - 1, i].Formula = "ROUND(K" + sheetView.RowCount + "/G" + sheetView.RowCount + ",2)";
                        }
                        else if (i == 9)
                        {
                            sheetView.Cells[StartLJRow, i].Formula = "ROUND(L" + (StartLJRow + 1) + "/H" + (StartLJRow + 1) + ",2)";
                            sheetView.Cells[sheetView.RowCount - 1, i].Formula = "ROUND(L" + sheetView.RowCount + "/H" + sheetView.RowCount + ",2)";
                        }
                    }
                }
            }

            //关联方劳务交易(148表明细表)
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDB)
            {
                count = sheetView.RowCount;
                int i = 7;
                // Starts at row index 7, where detail rows begin, and stops before the last row.
                // Column D becomes the sum of the B and C cells in the same row.
                for (; i < count - 1; i++)
                {
                    sheetView.Cells[i, 3].Formula = "B" + (i + 1) + " + C" + (i + 1);
                }
            }
            //自然人关系表（107表）
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                count = sheetView.RowCount;
                int StartLJRow107 = GetG107000StartLJ();
                // Upper totals are written on the button row in columns 6 and 7 (G and H), but
                // only when that row is past index 5. SUM(G5:G{S}) covers indices 4 to S-1, so
                // with S at 7 it sums indices 4 to 6.
                if (StartLJRow107 > 5)
                {
                    sheetView.Cells[StartLJRow107, 6].Formula = "SUM(G5:G" + StartLJRow107 + ")";
                    sheetView.Cells[StartLJRow107, 7].Formula = "SUM(H5:H" + StartLJRow107 + ")";
                }

                // Lower totals go into the last row when more than three rows follow the button
                // row, covering indices S+1 to count-2. With S at 7 and count 12, the formula is
                // SUM(G9:G11).
                if (count - StartLJRow107 > 3)
                {
                    sheetView.Cells[count - 1, 6].Formula = "SUM(G" + (StartLJRow107 + 2) + ":G" + (count - 1) + ")";
                    sheetView.Cells[count - 1, 7].Formula = "SUM(H" + (StartLJRow107 + 2) + ":H" + (count - 1) + ")";
                }
            }

        }

        //获取股东常驻代表机构向关联股东支付劳务情况 基本信息表开始行
        private int GetG110000rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                // Returns the first row whose trimmed column 0 text equals the 200 header text. If
                // no row matches it returns 6, and any other table gets 0.
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "200参与方信息")
                        return i;
                }
                return 6;
            }
            return 0;
        }
        //获取股东常驻代表机构向关联股东支付劳务情况 300本年度存在非协议参与方使用协议成果情况表开始行
        private int GetG110000_300rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "300本年度存在非协议参与方使用协议成果情况")
                        return i;
                }
                // The fallback is 13 when the 300 header text is absent.
                return 13;
            }
            return 0;
        }
        //获取自然人关系表 107表开始行
        private int GetG107000StartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    string m = sheetView.Cells[i, 1].CellType.GetType().Name;
                    // The section break is the first row whose column 1 cell type class is named
                    // ButtonCellType, with 5 as the fallback and 0 for other tables.
                    if (sheetView.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                    {
                        return i;
                    }
                }
                return 5;
            }
            return 0;
        }
        //获取自然人关系表的回访行数2
        private int GetG107000HbCount2()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int Hbkshang2 = 0;
            int wylj = 0;
            int rcount2 = 0;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                // The loop has no break, so Hbkshang2 ends at the last ButtonCellType row, and the
                // result is the count of rows after it. With RowCount 12 and the last button at 7,
                // the result is 11-7 = 4. With no button row, the result is RowCount-1.
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    string m = sheetView.Cells[i, 1].CellType.GetType().Name;
                    if (sheetView.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                    {
                        Hbkshang2 = i;
                    }
                }
                wylj = sheetView.RowCount - 1;
                rcount2 = wylj - Hbkshang2;
                return rcount2;
            }
            return 0;
        }

        //获取自然人关系表的融出资金开始行
        private int GetG107000RCZJIndex()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                // Scanning starts at index 6 and compares column 1 text with the label that
                // SetHcG107000 writes into the lower section, with 6 also as the fallback.
                for (int i = 6; i < sheetView.RowCount; i++)
                {
                    string m = sheetView.Cells[i, 1].CellType.GetType().Name;
                    if (sheetView.Cells[i, 1].Text.Trim() == "关联融出资金（全部）")
                    {
                        return i;
                    }
                }
                return 6;
            }
            return 0;
        }
        //获取成本分摊统一明细表 基础关联方表开始表
        private int GetG000000_200rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                // These three header scans use fixed fallbacks of 22, 27 and 32 for the 200, 300
                // and 400 headers. All three return 0 unless the active sheet is GLGXBGSXX.
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "200企业内部部门信息")
                        return i;
                }
                return 22;
            }
            return 0;
        }
        //获取成本分摊统一明细表 基础关联方表开始表
        private int GetG000000_300rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "300企业高级管理人员信息")
                        return i;
                }
                return 27;
            }
            return 0;
        }
        //获取成本分摊统一明细表 基础关联方表开始表
        private int GetG000000_400rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "400企业股东信息（前五位）")
                        return i;
                }
                return 32;
            }
            return 0;
        }


        //获取成本分摊统一明细表 基础关联方表开始表
        private int GetG100000rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Uses the same header scan for table GLGXBCBFTYH, with 23 as the fallback.
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBCBFTYH)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "300成本分摊协议信息")
                        return i;
                }
                return 23;
            }
            return 0;
        }

        //获取权益性投资股息、红利分配情况表（109明细表） 200权益性投资股息、红利分配情况开始行
        private int GetG109000_200rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // These two scans serve table GL_95, with fallbacks 18 and 23.
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GL_95)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "200权益性投资股息、红利分配情况")
                        return i;
                }
                return 18;
            }
            return 0;
        }
        //获取权益性投资股息、红利分配情况表（109明细表） 300权益性投资股息、红利分配给前5位股东情况开始行
        private int GetG109000_300rowStartLJ()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GL_95)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "300权益性投资股息、红利分配给前5位股东情况")
                        return i;
                }
                return 23;
            }
            return 0;
        }


        //设置成本分摊统一明细表 200参与方信息 的合计行
        private void SetHcG000000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            //基础数据关联方表 200行开头
            int StartLJRow200 = GetG000000_200rowStartLJ();
            //企业内部权益性投资表 300行开头
            int StartLJRow300 = GetG000000_300rowStartLJ();
            //企业股东信息表 400行开头
            int StartLJRow400 = GetG000000_400rowStartLJ();

            int StartLJRow107 = GetG107000StartLJ();

            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                // Data rows start two rows below each header. With headers at 22 and 27 the loop
                // runs three times and numbers rows 24, 25 and 26 as 1, 2 and 3, and the 300
                // section restarts at 1 in the same way.
                for (int i = 0; i < StartLJRow300 - StartLJRow200 - 2; i++)
                {
                    sheetView.Cells[StartLJRow200 + 2 + i, 0].Text = (i + 1).ToString();
                }
                for (int i = 0; i < (StartLJRow400 - StartLJRow300 - 2); i++)
                {
                    sheetView.Cells[StartLJRow300 + 2 + i, 0].Text = (i + 1).ToString();
                }
            }
        }

        private void SetHcG107000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            int StartRow = GetG107000StartLJ();
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                // Column 0 gets one unbroken sequence from row 4 to the last row, passing through
                // the button row. With RowCount 12, rows 4 to 11 are numbered 1 to 8.
                for (int i = 0; i < count - 4; i++)
                {
                    sheetView.Cells[i + 4, 0].Text = (i + 1).ToString();
                }
                // Column 1 gets the first label on rows 4 to S-1, above the button row, and the
                // second label on rows S+1 to count-2. The button row and the last row are not
                // touched.
                for (int i = 0; i < StartRow - 4; i++)
                {
                    sheetView.Cells[i + 4, 1].Text = "关联融入资金（全部）";
                }
                for (int i = StartRow + 1; i < count - 1; i++)
                {                    
                    sheetView.Cells[i, 1].Text = "关联融出资金（全部）";
                }
            }
        }

        //设置股东常驻代表机构向关联股东支付劳务情况 200参与方信息 的合计行
        private void SetHcG110000()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int StartLJRow = GetG110000rowStartLJ();
            int StartLJRow300 = GetG110000_300rowStartLJ();
            int count = sheetView.RowCount;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                //参与行序行是从0开始
                //基本信息表序行
                if (StartLJRow < 15)
                {
                    // Below 15 the numbers are zero-padded by hand, so with StartLJRow 8, rows 5,
                    // 6 and 7 become 01, 02 and 03.
                    for (int i = 5; i < StartLJRow ; i++)
                    {
                        sheetView.Cells[i, 0].Text = string.Format("0{0}", i - 4);
                    }
                }
                else
                {
                    // From 15 up, only rows 14 onward are rewritten, as plain numbers starting at
                    // 10, and rows 5 to 13 keep the text they already hold.
                    for (int i = 14; i < StartLJRow; i++)
                    {
                        sheetView.Cells[i, 0].Text = (i - 4).ToString();
                    }
                }
                //参与行序行
                for (int i = 1; i < StartLJRow300 - StartLJRow - 3; i++)
                {
                    // Participant numbering starts at 1 on row StartLJRow+4. With StartLJRow 8 and
                    // the 300 header at 15, rows 12, 13 and 14 become 1, 2 and 3.
                    sheetView.Cells[StartLJRow + 3 + i, 0].Text = (i ).ToString();
                }
            }
        }
        //设置 大额劳务交易表 明细表的序号行
        private void SetHcG112000QD()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = sheetView.RowCount;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZCWLBBG)
            {
                // Numbers rows 4 through count-1 as 1 to count-4, so with RowCount 7, rows 4, 5
                // and 6 get 1, 2 and 3. fpSpread1_ButtonClicked passes e.Row-3 as the serial,
                // which matches these numbers.
                for (int i = 1; i <= count - 4; i++)
                {
                    sheetView.Cells[i + 3, 0].Text = (i).ToString();
                }
            }
        }
       

        //获取出口国别索引
        private int GetCKFGLIndex()
        {
            // Uses the last sheet tagged frmOD_FW_CKFGL, or a new empty SheetView when none
            // exists. It returns the first row whose column 0 text equals the heading exactly, or
            // 0 when no row does.
            SheetView sheetView = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == (int)SBTableID.frmOD_FW_CKFGL)
                {
                    sheetView = this.fpSpread1.Sheets[i];
                }
            }  
            int selectRowIndex = 0;
            string selectText = string.Empty;
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Text == "四、占进口采购总额10%以上的境外采购对象及其交易")
                {
                    selectRowIndex = i;
                    break;
                }
            }
            return selectRowIndex;
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
                return;
            // Each table below has its own minimum size. At that minimum, a click either does
            // nothing or shows a message.
            SheetView sheetView = this.fpSpread1.ActiveSheet;

            //企业内部交易情况表
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBB)
            {
                this.fpSpread1.StopCellEditing();
                // Removes the active row itself, only when the sheet has more than 6 rows and the
                // active row is between index 4 and RowCount-2.
                if (sheetView.RowCount > 6 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 1 && sheetView.ActiveCell.Row.Index > 3)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
            }
            //成本分摊统一明细表 200企业内部部门信息
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                int StartLJRow200 = GetG000000_200rowStartLJ();
                int StartLJRow300 = GetG000000_300rowStartLJ();
                int StartLJRow400 = GetG000000_400rowStartLJ();
                // Requires more than three data rows in the 200 section, since it holds 300-200-2
                // data rows, and an active row inside it. The last row of the section is removed,
                // not the active one. With headers at 22 and 28, row 27 goes, while with headers
                // at 22 and 27 nothing is removed.
                if (StartLJRow300 - StartLJRow200 > 5)
                {
                    if (sheetView.ActiveRowIndex > StartLJRow200 + 1 && sheetView.ActiveRowIndex < StartLJRow300)
                    {
                        sheetView.RemoveRows(StartLJRow300 - 1, 1);
                    }
                }
                this.fpSpread1.StopCellEditing();
            }
            //境外关联交易资料同期资料
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBGYGZLW)
            {
                // Keeps at least 5 rows and removes the final row, which is where AddLineG101000
                // puts new rows.
                if (sheetView.RowCount > 5)
                    sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                this.fpSpread1.StopCellEditing();
            }
            //成本分摊统一明细表
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGXBCBFTYH)
            {
                // Above 27 rows, the row before the last is removed, which matches where
                // AddLineG100000 inserts.
                if (sheetView.RowCount > 27)
                    sheetView.RemoveRows(sheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                this.fpSpread1.StopCellEditing();
            }
            //关联股东常驻代表机构...111 
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                int StartLJRow = GetG110000rowStartLJ();
                int StartLJRow300 = GetG110000_300rowStartLJ();
                //基本信息表
                if (sheetView.RowCount > 14 && StartLJRow > 6 && sheetView.ActiveRowIndex >= 5 && sheetView.ActiveRowIndex < StartLJRow)
                {
                    // Reached only when RowCount exceeds 14, the 200 header is past index 6 and
                    // the active row is a basic row. The row just above the header is removed, not
                    // the active one, and the section is then renumbered.
                    if (StartLJRow - 5 > 1)
                    {
                        sheetView.RemoveRows(StartLJRow - 1, 1);
                    }
                    SetHcG110000();
                }
                //参与方信息表
                if (StartLJRow300 > 12 && (StartLJRow300 - StartLJRow) > 6 && sheetView.ActiveRowIndex >= GetG110000rowStartLJ() + 3 && sheetView.ActiveRowIndex < GetG110000_300rowStartLJ())
                {
                    // Removes the row two above the 300 header, only when the two headers are more
                    // than 6 rows apart and the active row lies from StartLJRow+3 up to the 300
                    // header.
                    if (StartLJRow300 - StartLJRow - 3 > 2)
                    {
                        sheetView.RemoveRows(StartLJRow300 - 2, 1);
                    }
                }
                this.fpSpread1.StopCellEditing();
            }
             //124 大额劳务交易单
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZCWLBBG)
            {
                if (sheetView.RowCount > 5)
                    sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                this.fpSpread1.StopCellEditing();
            }
            //123 跨国转让定价交易申报表（主表）
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDB)
            {
                // Keeps at least 8 rows and removes the final row.
                if (sheetView.RowCount > 8)
                    sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                this.fpSpread1.StopCellEditing();
            }
            //124 关联成本费用分配表（明细表）
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDBB)
            {
                // Keeps at least 9 rows and removes the row before the last, where AddLineG114020
                // inserts.
                if (sheetView.RowCount > 9)
                    sheetView.RemoveRows(sheetView.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                this.fpSpread1.StopCellEditing();
            }
        }
       
       

        /// <summary>
        /// 修改单元格提示
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
 

        }
        /// <summary>
        /// 点击单元格
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // No picker opens unless OD_SB_Declare.FxIfCanEditMsg allows editing of the frmOD_GL
            // declaration. Each block below opens a modal dialog bound to the spreadsheet and the
            // clicked cell, with this form as owner.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)SBTableID.frmOD_GL)) return;
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            int count = 0;
            int StartLJRow = 0;
            int StartLJRow300 = 0;
            frmOD_BB_DM_Country frm;
            frmOD_BB_DM_HBDM frmHB;
            //成本分摊统一明细表
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGXBGSXX)
            {
                //行数
                count = sheetView.RowCount;
                //基础数据关联方表 200行开头
                int StartLJRow200 = GetG000000_200rowStartLJ();
                //企业内部权益性投资表 300行开头
                StartLJRow300 = GetG000000_300rowStartLJ();
                //企业股东信息表400行开头
                int StartLJRow400 = GetG000000_400rowStartLJ();

                // For table GLGXBGSXX, fixed positions choose the dialog. The country picker opens
                // for cell (20,2) and for column 4 rows 4–5. frmOD_BB_DM_HBDM opens for column 4
                // rows 7–8 and for cell (18,8), and frmOD_BB_DM_HYDM opens for cell (8,8).
                if ((e.Column == 2) && (e.Row == 20))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if ((e.Column == 4) && (e.Row >= 4 && e.Row <= 5))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                // Column 3 also opens the country picker on rows 300+2 through StartLJRow400, and
                // on rows 400+2 through the last row.
                if ((e.Column == 3) && ((e.Row >= StartLJRow300 + 2 && e.Row <= StartLJRow400) || (e.Row >= StartLJRow400 + 2 && e.Row <= sheetView.RowCount - 1)))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if ((e.Column == 4) && (e.Row >= 7 && e.Row <= 8))
                {
                    frmHB = new frmOD_BB_DM_HBDM(this.fpSpread1, e.Row, e.Column);
                    frmHB.Owner = this;
                    frmHB.ShowDialog();
                }
                if ((e.Column == 8) && (e.Row == 18))
                {
                    frmHB = new frmOD_BB_DM_HBDM(this.fpSpread1, e.Row, e.Column);
                    frmHB.Owner = this;
                    frmHB.ShowDialog();
                }
                if ((e.Column == 8) && (e.Row == 8))
                {
                    frmOD_BB_DM_HYDM hymc = new frmOD_BB_DM_HYDM(this.fpSpread1, e.Row, e.Column);
                    hymc.hydmCD = "4";
                    hymc.Owner = this;
                    hymc.ShowDialog();
                }
            }
            //境外关联交易资料同期资料
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGXBGYGZLW)
            {
                // Column 3 from row 4 down opens the country picker, and column 6 from row 4 down
                // opens frmOD_BB_ComXLXX with a caption.
                if (e.Column == 3 && (e.Row > 3))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 6 && e.Row >= 4)
                {
                    frmOD_BB_ComXLXX frmXL = new frmOD_BB_ComXLXX(this.fpSpread1, e.Row, e.Column);
                    frmXL.Text = "关联关系类型";
                    frmXL.Owner = this;
                    frmXL.ShowDialog();
                }
            }
            //权益性投资股息、红利分配情况表
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GL_95)
            {
                if (e.Column == 3 && (e.Row >= 25 && e.Row <= 29))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            //关联股东常驻代表机构信息表
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLGDCQTZSRHQK)
            {
                StartLJRow = GetG110000rowStartLJ();
                StartLJRow300 = GetG110000_300rowStartLJ();
                count = fpSpread1.ActiveSheet.RowCount;

                if (e.Column == 3 && e.Row > StartLJRow + 3 && e.Row < StartLJRow300 - 1)
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                // Columns 7, 10 and 13 open frmOD_BB_DM_HBDM on basic rows 5 to StartLJRow-1 and
                // on participant rows StartLJRow+4 to count-4.
                if (e.Column == 7 || e.Column == 10 || e.Column==13 )
                {
                    if ((e.Row > 4 && e.Row < StartLJRow) || (e.Row > StartLJRow + 3 && e.Row < count - 3))
                    {
                        frmHB = new frmOD_BB_DM_HBDM(this.fpSpread1, e.Row, e.Column);
                        frmHB.Owner = this;
                        frmHB.ShowDialog();
                    }
                }
            }
            //跨境关联劳务交易报告明细单
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLLWJYBG)
            {
                if (e.Row == 9 && e.Column == 12)
                {
                    frmHB = new frmOD_BB_DM_HBDM(this.fpSpread1, e.Row, e.Column);
                    frmHB.Owner = this;
                    frmHB.ShowDialog();
                }
                if (e.Column == 7 && (e.Row == 2 || e.Row == 3))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Row == 5 && (e.Column == 6 || e.Column == 11))
                {
                    frmHB = new frmOD_BB_DM_HBDM(this.fpSpread1, e.Row, e.Column);
                    frmHB.Owner = this;
                    frmHB.ShowDialog();
                }
                if (e.Column == 1 && e.Row ==7 && e!=null)
                {
                    frmOD_BB_DM_HYDM fm2 = new frmOD_BB_DM_HYDM(this.fpSpread1, e.Row, e.Column);
                    fm2.hydmCD = "4";
                    fm2.Owner = this;
                    fm2.ShowDialog();
                }
            }
            //集团内跨国转让定价交易申报表1
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDB)
            {
                // Column 0 opens the country picker on any row from index 7 down.
                if (e.Column == 0 && e.Row > 6)
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            //关联成本费用分配表
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLCZJYSDBB)
            {
                // Same as above, except that the last row is excluded.
                if (e.Column == 0 && (e.Row > 6 && e.Row < sheetView.RowCount - 1))
                {
                    frm = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
        }


        /// <summary>
        /// 按钮单元格
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == (int)SBTableID.frmOD_GL_GLZJRT)
            {
                //自然人的增加与减少
                int StartLJRow107 = GetG107000StartLJ();
                if (e != null)
                {
                    // The clicked button cell's Tag names the action. AddRR and DelRR change the
                    // upper section, AddRC and DelRC change the lower one, and any other tag
                    // changes no rows.
                    string tag = this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString();
                    switch (tag)
                    {
                        case "AddRR":
                            AddLineG107000RR();
                            break;
                        case "DelRR":
                            // Removes the row just above the button row, only while the button row
                            // is past index 5. Since upper rows start at index 4, at least one
                            // upper row remains.
                            if (GetG107000StartLJ() > 5)
                            {
                                sheetView.RemoveRows(GetG107000StartLJ() - 1, 1);
                            }
                            break;
                        case "AddRC":
                            AddLineG107000RC();
                            break;
                        case "DelRC":
                            // Needs at least three rows after the button row. The row removed is
                            // the one before the last, so one lower row stays besides the last
                            // row.
                            if ((sheetView.RowCount - GetG107000StartLJ()) > 3)
                            {
                                sheetView.RemoveRows(sheetView.RowCount - 2, 1);
                            }
                            break;
                    }
                    // Renumbering runs after every button click, so deletions also get fresh
                    // serials and labels.
                    SetHcG107000();
                }
                this.fpSpread1.StopCellEditing();
            }

            //大额劳务交易表 关联交易填报
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == (int)SBTableID.frmOD_GL_GLZCWLBBG)
            {
                frmOD_GL_G112000 frm = new frmOD_GL_G112000();
                // The serial is e.Row-3, which matches the number SetHcG112000QD wrote in column
                // 0, so a click on row 5 sends 2. The trimmed text of columns 1 and 2 from the
                // same row is passed as well.
                frm.G112000BJXH = (e.Row - 3).ToString();
                frm.G112000NSRSBH = sheetView.Cells[e.Row, 1].Text.Trim();
                frm.G112000NSRMC = sheetView.Cells[e.Row, 2].Text.Trim();
                frm.ShowDialog();
            }
          
        }
    }
}
