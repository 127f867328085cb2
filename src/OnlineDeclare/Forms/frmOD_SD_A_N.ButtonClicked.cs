/*
 * Handles events of the fpSpread1 grid on a tax declaration form, mostly by branching on the
 * integer code held in the active sheet's Tag. Hovering the extract button sets a tooltip that
 * names the schedules whose rows feed the current sheet. On sheet 40000012, button cells in each
 * block's subtotal row do one of two things: add a detail row through an AddLineSDS2017A107020_
 * method, or remove the block's last detail row and re-sum the block into that row. Unless a
 * removal is refused, SetHcSDS2017 then runs. On sheet 40106000, a change reported with the jzjcsj
 * source rewrites column 12 of rows 7 to 16, and a helper tests strings for Chinese characters.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Forms;
using Ionic.Zip;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 根据不同的表张得到不同的表间提取的提示信息
        /// </summary>
        private void tsbExtract_MouseEnter(object sender, EventArgs e)
        {
            // The sheet Tag must hold a boxed int for this cast to succeed. Each schedule code
            // picks a tooltip listing the schedules whose rows are pulled into it; any other sheet
            // gets the generic label.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                // Each case value pairs with the schedule named first in its tooltip, such as
                // 40108000 with A108000, whose text says it takes matching rows from A108010,
                // A108020 and A108030. The text is reassigned on every mouse enter rather than
                // cached, so it follows whichever sheet is active when the pointer arrives.
                case 40108000:
                    this.tsbExtract.ToolTipText = "表A108000将从A108010、A108020、A108030表中提取对应行次数据";
                    break;
                case 40107040:
                    this.tsbExtract.ToolTipText = "表A107040将从A107041、A107042表中提取相应行次数据";
                    break;
                case 40107010:
                    this.tsbExtract.ToolTipText = "表A107010将从A107011、A107012、A107013、A107014表中提取相应行次数据";
                    break;
                case 40109000:
                    this.tsbExtract.ToolTipText = "表A109000将从A109010表中提取相应行次数据";
                    break;
                case 40105090:
                    this.tsbExtract.ToolTipText = "表A105090将从A105091表中提取相应行次数据";
                    break;
                case 40105080:
                    this.tsbExtract.ToolTipText = "表A105080将从A105081表中提取相应行次数据";
                    break;
                case 40105060:
                    // Unlike the cases above it, whose source schedules share the target's number
                    // prefix, A105060 draws from A104000.
                    this.tsbExtract.ToolTipText = "表A105060将从A104000表中提取相应行次数据";
                    break;
                case 40105000:
                    // This tooltip lists twelve sources, A105010 through A105120 in steps of ten,
                    // all feeding A105000.
                    this.tsbExtract.ToolTipText = "表A105000将从A105010、A105020、A105030、A105040、A105050、A105060、A105070、A105080、A105090、A105100、A105110、A105120表中提取相应的行次数据";
                    break;
                case 40100000:
                    this.tsbExtract.ToolTipText = "表A100000将从A101010/A102010/A103000、A101020/A102020/A103000、A1050000、A106000、A107010、A108000、A109000表中提取相应的行次数据";
                    break;
                // A null Tag or a non-int Tag fails at the cast in the switch before any case is
                // tried, so this branch only covers int codes that are not listed above.
                default:
                    this.tsbExtract.ToolTipText = "表间提取";
                    break;
            }
        }

        /// <summary>
        /// 按钮被点击时实现动作
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // This handler only acts on the sheet tagged 40000012. Every other sheet's button
            // clicks are ignored here.
            SheetView activeSheet = fpSpread1.ActiveSheet;
            // activeSheet is captured once and used for every read, removal and write below, so
            // all changes land on the sheet that was active when the click arrived.
            if ((int)activeSheet.Tag == 40000012)
            {
                // Editing is ended first so a value still being typed is committed to the cell
                // before the subtotals read it.
                fpSpread1.StopCellEditing();
                // Repeats the tag test on the same captured sheet after editing stops. If it
                // fails, the method returns before any boundary is read and before SetHcSDS2017 is
                // reached.
                if ((int)activeSheet.Tag != 40000012)
                {
                    return;
                }
                // Each index is the first row of one detail block. Block N runs from its own index
                // up to the row before the next index. The row just above the next index (index -
                // 1) holds the subtotal and its add and remove buttons. indexHj is the equivalent
                // boundary for the total row.
                int a107020Index = GetA107020Index1();
                // For example, if block one starts at row 10 and block two at row 14, rows 10 to
                // 12 are details and row 13 carries the subtotal and the two buttons, so
                // a107020Index2 - 1 = 13 is the button row tested below.
                int a107020Index2 = GetA107020Index2();
                int a107020Index3 = GetA107020Index3();
                int a107020Index4 = GetA107020Index4();
                int a107020Index5 = GetA107020Index5();
                int a107020Index6 = GetA107020Index6();
                int a107020Index7 = GetA107020Index7();
                int a107020Index8 = GetA107020Index8();
                int a107020Index9 = GetA107020Index9();
                // All ten boundaries are read once, before any row is added or removed, so they
                // describe the layout as it stood when the button was pressed.
                int indexHj = GetA107020IndexHJ();
                // These accumulators are shared by all the blocks below. Only the block whose
                // button row matches e.Row adds into them on a given click.
                decimal result = 0.00m;
                // result sums column 6, result2 column 7, and so on, up to result8 for column 13.
                decimal result2 = 0.00m;
                decimal result3 = 0.00m;
                decimal result4 = 0.00m;
                decimal result5 = 0.00m;
                decimal result6 = 0.00m;
                decimal result7 = 0.00m;
                decimal result8 = 0.00m;
                // A click in column 1 of a block's button row adds a detail row. A click in column
                // 2 removes one and recomputes that block's subtotal.
                if (e.Row == a107020Index2 - 1 && e.Column == 1)
                {
                    // This branch writes no subtotal itself. After the remaining checks the method
                    // still reaches SetHcSDS2017.
                    AddLineSDS2017A107020_1();
                }
                // Both branches test the same button row, so a click in any other column of that
                // row matches neither and only leads to the final SetHcSDS2017 call.
                if (e.Row == a107020Index2 - 1 && e.Column == 2)
                {
                    // The last detail row (the one just above the subtotal row) is removed only
                    // when the sheet has more than 24 rows and the block still has more than one
                    // detail row, so a block never loses its final detail row. Otherwise the user
                    // is told the last row cannot be deleted and nothing else is changed.
                    if (activeSheet.RowCount > 24 && a107020Index2 - a107020Index > 2)
                    {
                        // Row a107020Index2 - 2 is the last detail row. Once it is gone, the
                        // subtotal row shifts up from e.Row to e.Row - 1. With boundaries 10 and
                        // 14, row 12 is removed, the subtotal moves from 13 to 12, and the loop
                        // below sums rows 10 and 11 into row 12.
                        activeSheet.RemoveRows(a107020Index2 - 2, 1);
                    }
                    else
                    {
                        // Reached when the boundaries differ by 2 or less, for example 10 and 12
                        // (one detail row at 10, subtotal at 11), or when the sheet has 24 rows or
                        // fewer. The return also skips SetHcSDS2017.
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // Sums columns 6 to 13 over the block's detail rows and writes the totals into
                    // the subtotal row at e.Row - 1.
                    for (int i = a107020Index; i < e.Row - 1; i++)
                    {
                        // Each sum parses cell Text, not Value, so what counts is the displayed
                        // text as OD_DataConvert.GetDecimalFromCellText reads it.
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        // Column 5 chooses which relief column is live. For "免税" column 11 is
                        // checked and column 12 is zeroed. For "减半征收" column 12 is checked and
                        // column 11 is zeroed. Any other text leaves both columns unchanged.
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            // Reached only when column 5, after trimming, equals 免税 exactly.
                            // CheckA1070202 runs on column 11 before column 12 is overwritten with
                            // 0.00.
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            // In the mirror case, CheckA1070202 runs on column 12 first, and then
                            // column 11 is overwritten with 0.00.
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        // Columns 11 and 12 are read again only after the zeroing above, so the
                        // subtotal reflects the cleared cell.
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        // Column 13 is read after the possible reset, so a zeroed cell adds
                        // nothing to result8.
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    // Subtotals are written as the decimal's default string form, with no fixed
                    // two-place formatting.
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index3 - 1 && e.Column == 1)
                {
                    // The second block follows the same add, remove and subtotal steps as the
                    // first, bounded by indexes 2 and 3.
                    AddLineSDS2017A107020_2();
                }
                if (e.Row == a107020Index3 - 1 && e.Column == 2)
                {
                    if (activeSheet.RowCount > 24 && a107020Index3 - a107020Index2 > 2)
                    {
                        // Removes the last detail row of block two. The subtotal row then sits at
                        // e.Row - 1, which both the loop bound and the writes below rely on.
                        activeSheet.RemoveRows(a107020Index3 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // Rows from a107020Index2 up to, but not including, the shifted subtotal row
                    // e.Row - 1 are summed.
                    for (int i = a107020Index2; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index4 - 1 && e.Column == 1)
                {
                    // The third block is bounded by indexes 3 and 4.
                    AddLineSDS2017A107020_3();
                }
                if (e.Row == a107020Index4 - 1 && e.Column == 2)
                {
                    // Block three keeps its last detail row the same way: a107020Index4 -
                    // a107020Index3 must be 3 or more before a row is removed.
                    if (activeSheet.RowCount > 24 && a107020Index4 - a107020Index3 > 2)
                    {
                        activeSheet.RemoveRows(a107020Index4 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // The relief handling in this loop matches block one, column for column.
                    for (int i = a107020Index3; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index5 - 1 && e.Column == 1)
                {
                    // The fourth block is bounded by indexes 4 and 5.
                    AddLineSDS2017A107020_4();
                }
                if (e.Row == a107020Index5 - 1 && e.Column == 2)
                {
                    // As in the other blocks, a refusal shows the message and returns before
                    // SetHcSDS2017.
                    if (activeSheet.RowCount > 24 && a107020Index5 - a107020Index4 > 2)
                    {
                        activeSheet.RemoveRows(a107020Index5 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // In this block only columns 6 to 10 are summed here. The relief columns are
                    // handled for the subtotal row by CheckA1070201XJ, with no per-row 免税/减半征收
                    // handling.
                    for (int i = a107020Index4; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                    }
                    // For this block the method writes only columns 6 to 10 of the subtotal row.
                    // result6 to result8 stay at zero and are never written here.
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    // Called after columns 6 to 10 of the subtotal row have been written, so it
                    // sees the new totals.
                    CheckA1070201XJ(activeSheet, e.Row - 1);
                }
                if (e.Row == a107020Index6 - 1 && e.Column == 1)
                {
                    // The fifth block is bounded by indexes 5 and 6.
                    AddLineSDS2017A107020_5();
                }
                if (e.Row == a107020Index6 - 1 && e.Column == 2)
                {
                    if (activeSheet.RowCount > 24 && a107020Index6 - a107020Index5 > 2)
                    {
                        activeSheet.RemoveRows(a107020Index6 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // Block five goes back to the full per-row relief handling on columns 11 to
                    // 13, as blocks one to three do.
                    for (int i = a107020Index5; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index7 - 1 && e.Column == 1)
                {
                    // The sixth block is bounded by indexes 6 and 7.
                    AddLineSDS2017A107020_6();
                }
                if (e.Row == a107020Index7 - 1 && e.Column == 2)
                {
                    if (activeSheet.RowCount > 24 && a107020Index7 - a107020Index6 > 2)
                    {
                        // Block six removes row a107020Index7 - 2 under the same two conditions.
                        activeSheet.RemoveRows(a107020Index7 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // Here the subtotal lands in e.Row - 1, which is a107020Index7 - 2 after the
                    // removal.
                    for (int i = a107020Index6; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index8 - 1 && e.Column == 1)
                {
                    // The seventh block is bounded by indexes 7 and 8.
                    AddLineSDS2017A107020_7();
                }
                if (e.Row == a107020Index8 - 1 && e.Column == 2)
                {
                    if (activeSheet.RowCount > 24 && a107020Index8 - a107020Index7 > 2)
                    {
                        // Block seven's span is measured between a107020Index7 and a107020Index8.
                        activeSheet.RemoveRows(a107020Index8 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    for (int i = a107020Index7; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                if (e.Row == a107020Index9 - 1 && e.Column == 1)
                {
                    // The eighth block is bounded by indexes 8 and 9.
                    AddLineSDS2017A107020_8();
                }
                if (e.Row == a107020Index9 - 1 && e.Column == 2)
                {
                    if (activeSheet.RowCount > 24 && a107020Index9 - a107020Index8 > 2)
                    {
                        // Block eight's span is measured between a107020Index8 and a107020Index9.
                        activeSheet.RemoveRows(a107020Index9 - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    for (int i = a107020Index8; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                // The buttons on the row above the total row add rows through
                // AddLineSDS2017A107020_9. Removal and summing there use a107020Index9 as the
                // lower bound.
                if (e.Row == indexHj - 1 && e.Column == 1)
                {
                    AddLineSDS2017A107020_9();
                }
                if (e.Row == indexHj - 1 && e.Column == 2)
                {
                    // The last block is measured against indexHj, so the removed row is indexHj -
                    // 2. The subtotal, which starts at indexHj - 1, also ends up at indexHj - 2
                    // after the shift.
                    if (activeSheet.RowCount > 24 && indexHj - a107020Index9 > 2)
                    {
                        activeSheet.RemoveRows(indexHj - 2, 1);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                        return;
                    }
                    // Summing starts at a107020Index9 and stops before the shifted subtotal row,
                    // the same pattern as the earlier blocks.
                    for (int i = a107020Index9; i < e.Row - 1; i++)
                    {
                        result += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text);
                        result2 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                        result3 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                        result4 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                        result5 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 10].Text);
                        if (activeSheet.Cells[i, 5].Text.Trim() == "免税")
                        {
                            CheckA1070202(activeSheet, i, 11);
                            activeSheet.Cells[i, 12].Text = "0.00";
                        }
                        else if (activeSheet.Cells[i, 5].Text.Trim() == "减半征收")
                        {
                            CheckA1070202(activeSheet, i, 12);
                            activeSheet.Cells[i, 11].Text = "0.00";
                        }
                        result6 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                        result7 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        if (Convert.ToDouble(activeSheet.Cells[i, 11].Value) + Convert.ToDouble(activeSheet.Cells[i, 12].Value) * 0.5 < 0.0)
                        {
                            activeSheet.Cells[i, 13].Value = 0.0;
                        }
                        result8 += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 13].Text);
                    }
                    activeSheet.Cells[e.Row - 1, 6].Text = Convert.ToString(result);
                    activeSheet.Cells[e.Row - 1, 7].Text = Convert.ToString(result2);
                    activeSheet.Cells[e.Row - 1, 8].Text = Convert.ToString(result3);
                    activeSheet.Cells[e.Row - 1, 9].Text = Convert.ToString(result4);
                    activeSheet.Cells[e.Row - 1, 10].Text = Convert.ToString(result5);
                    activeSheet.Cells[e.Row - 1, 11].Text = Convert.ToString(result6);
                    activeSheet.Cells[e.Row - 1, 12].Text = Convert.ToString(result7);
                    activeSheet.Cells[e.Row - 1, 13].Text = Convert.ToString(result8);
                }
                // Recalculation runs after any click on this sheet, including clicks that matched
                // no block.
                SetHcSDS2017();
            }
        }

        /// <summary>
        /// 根据第9至11列的值计算第12列
        /// </summary>
        private void fpSpread1_ChangeByBiaoZi(object sender, ChangeEventArgs e, string inBiaozi)
        {
            // Only the column of the change is consulted, not its row. All ten target rows are
            // rebuilt on every qualifying change.
            SheetView activeSheet = fpSpread1.ActiveSheet;
            // This applies only to sheet 40106000, only when the change came from the "jzjcsj"
            // source, and never for edits to column 12 itself. That last condition keeps the
            // derived column from re-triggering its own calculation.
            if ((int)fpSpread1.ActiveSheet.Tag == 40106000)
            {
                // A null e skips the work rather than failing on e.Column. inBiaozi must equal the
                // literal exactly, including case.
                if (e != null && e.Column != 12 && inBiaozi == "jzjcsj")
                {
                    // i from 2 to 11 covers sheet rows 7 to 16 (i + 5).
                    for (int i = 2; i <= 11; i++)
                    {
                        // Column 9 is made absolute below, so a negative entry and a positive
                        // entry of the same size give the same column 12.
                        decimal decimalFromCellText = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i + 5, 9].Text);
                        decimal decimalFromCellText2 = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i + 5, 10].Text);
                        decimal decimalFromCellText3 = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i + 5, 11].Text);
                        // Column 12 is the absolute value of column 9 minus columns 10 and 11. For
                        // example, column 9 = -1000, column 10 = 200 and column 11 = 100 give 1000
                        // - 200 - 100 = 700. Empty or unparsable cells count as whatever
                        // GetDecimalFromCellText returns for them.
                        decimal d = Math.Abs(decimalFromCellText) - decimalFromCellText2 - decimalFromCellText3;
                        // Rows 7 to 15 get the balance. The last row, 16, gets only the absolute
                        // value of column 9, and columns 10 and 11 are ignored there. The result
                        // can be negative when the deductions exceed column 9.
                        if (i < 11)
                        {
                            // Rows 7 to 15 (i from 2 to 10) take d as it is. For example, column 9
                            // = 500, column 10 = 300 and column 11 = 400 give 500 - 300 - 400 =
                            // -200, and that negative value is written.
                            activeSheet.Cells[i + 5, 12].Text = d.ToString();
                        }
                        else
                        {
                            // Row 16 takes only the absolute value of column 9. For example, -1000
                            // writes 1000 whatever columns 10 and 11 hold.
                            activeSheet.Cells[i + 5, 12].Text = Math.Abs(decimalFromCellText).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unboxes the active sheet's Tag and compares it with three codes. Every branch body is
        /// empty, so the only observable effect is a possible cast failure, which the catch
        /// absorbs.
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                // Any exception raised while reading the sheet Tag is swallowed, so starting edit
                // mode is never blocked by this handler.
                if ((int)fpSpread1.ActiveSheet.Tag == 40000003)
                {
                }
                // This test and the next one repeat the same unboxing for two more codes.
                if ((int)fpSpread1.ActiveSheet.Tag == 40000016)
                {
                }
                // No branch changes e or the sheet, so edit mode starts exactly as the control
                // would start it without this handler.
                if ((int)fpSpread1.ActiveSheet.Tag == 40000011)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断字符串是否含有汉字
        /// </summary>
        private bool IFContainCH(string ccc)
        {
            // Returns true only when the text is not purely ASCII digits and contains at least one
            // character in U+4E00 to U+9FA5. An empty string matches neither pattern and gives
            // false. A null argument makes Regex.IsMatch throw ArgumentNullException.
            bool result = false;
            // Requires one or more digits for the whole string. Signs, decimal points and spaces
            // do not match.
            Regex regex = new Regex("^[0-9]{1,}$");
            // Unanchored, so a single such character anywhere in the string is enough.
            Regex regex2 = new Regex("[\u4e00-\u9fa5]+");
            // Examples: 123 matches the first pattern and gives false. 12中 is not all digits and
            // contains 中, so it gives true. abc contains no such character and gives false, and -5
            // fails both patterns and gives false.
            if (!regex.IsMatch(ccc) && regex2.IsMatch(ccc))
            {
                result = true;
            }
            // The method only reads its argument and keeps no state between calls. Both Regex
            // objects are built again on each call.
            return result;
        }
    }
}
