/*
 * Validates a spreadsheet tax return form in two ways. Check_DataNoFormula acts only on a sheet
 * whose Tag is 1002: it compares rows 71, 52 and 66 in columns 2, 3 and 5, shows a warning for the
 * first rule that fails and returns false. SFCF reads the first 10 characters of column 0 cells
 * from two row ranges into two lists, whose bounds come from GetYBSBJmmxbMsxmNo and
 * GetYBSBYgzsffxcsmxbNo. It returns true, after a warning, when either list holds a duplicate
 * code, which is the reverse of Check_DataNoFormula's sense.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_YBSB_ZZ_ZHCS : Form
    {
        private bool Check_DataNoFormula(SheetView sv)
        {
            // Commits any cell still being edited, so the Text values read below include the
            // user's last entry.
            fpSpread1.StopCellEditing();
            //一表申报表3：本期进项税额“四、其他”（第72栏）“本期认证相符的增值税专用发票”行数据应大于等于
            //（第53栏）“一、申报抵扣的进项税额”“本期认证相符且本期申报抵扣的增值税专用发票”行对应数据
            if (Convert.ToInt32(sv.Tag) == 1002)
            {
                // Fails if any one of the three columns in row 71 is lower than the same column in
                // row 52. By the messages, the columns hold the invoice count, the amount and the
                // tax.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 2].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 2].Text) ||
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 3].Text) ||
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 5].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 5].Text))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一表申报表3：本期进项税额“四、其他”（第72栏）“本期认证相符的增值税专用发票”行数据应大于等于" +
                        "（第53栏）“一、申报抵扣的进项税额”“本期认证相符且本期申报抵扣的增值税专用发票”行对应数据");
                    return false;
                }

                //一表申报表3：本期进项税额，“四、其他”“本期认证相符的增值税专用发票”行份数应等于“一、申报抵扣
                //的进项税额”部分的“本期认证相符且本期申报抵扣的增值税专用发票”份数 + “三、待抵扣进项税额”部分
                //的“本期认证相符且本期未申报抵扣的增值税专用发票”份数
                decimal c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 2].Text);
                // The equality rules read rows 71, 52 and 66, which are form lines 72, 53 and
                // 67.
                decimal c1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 2].Text);
                decimal c2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[66, 2].Text);
                decimal c3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 3].Text);
                decimal c4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 3].Text);
                decimal c5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[66, 3].Text);
                decimal c6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 5].Text);
                decimal c7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, 5].Text);
                decimal c8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[66, 5].Text);

                // Decimal equality is exact. For example, if c1 is 3 and c2 is 2, then c must be
                // 5; a value of 5.01 fails this check.
                if (c != (c1 + c2))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一表申报表3：本期进项税额，“四、其他”“本期认证相符的增值税专用发票”行份数应等于“一、申报抵扣" +
                        "的进项税额”部分的“本期认证相符且本期申报抵扣的增值税专用发票”份数 + “三、待抵扣进项税额”部分的“本期认证相符且本期未申报" +
                        "抵扣的增值税专用发票”份数");
                    return false;
                }
                if (c3 != (c4 + c5))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一表申报表3：本期进项税额，“四、其他”“本期认证相符的增值税专用发票”行金额应等于“一、申报抵扣" +
                        "的进项税额”部分的“本期认证相符且本期申报抵扣的增值税专用发票”金额 + “三、待抵扣进项税额”部分的“本期认证相符且本期未申报抵扣" +
                        "的增值税专用发票”金额");
                    return false;
                }
                if (c6 != (c7 + c8))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一表申报表3：本期进项税额，“四、其他”“本期认证相符的增值税专用发票”行税额应等于“一、申报抵扣" +
                        "的进项税额”部分的“本期认证相符且本期申报抵扣的增值税专用发票”税额 + “三、待抵扣进项税额”部分的“本期认证相符且本期未申报抵扣" +
                        "的增值税专用发票”税额");
                    return false;
                }
            }
            return true;
        }

        //TZD附表-减免税明细资料 -取得代码
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> list = new List<string>();
            // Both upper bounds are exclusive. If toRow is not greater than fromRow, the list
            // comes back empty.
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    // Skips blank cells and the "--" placeholder. Text of 10 characters or fewer
                    // is also skipped by the length test below, so only longer entries add a code.
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        if (sheet.Cells[i, j].Text.Length > 10)
                        {
                            // Duplicates are kept and order follows the scan. The caller relies on
                            // this to find repeats.
                            string code = sheet.Cells[i, j].Text.Substring(0, 10);
                            list.Add(code);
                        }
                    }
                }
            }
            // list was created above and is never null, so this branch always returns it.
            if (list != null)
            {
                return list;
            }
            else
                return null;
        }
        //税费种认定
        private bool SFCF(SheetView sv)
        {
            // Only column 0 is scanned. The first range runs from row 115 up to lastrow. The
            // second starts 5 rows past lastrow and stops before GetYBSBYgzsffxcsmxbNo() - 1.
            int lastrow = GetYBSBJmmxbMsxmNo();
            List<string> list1 = GetCodeList(sv, 115, lastrow, 0, 1);
            //免税情况
            List<string> list2 = GetCodeList(sv, lastrow + 5, GetYBSBYgzsffxcsmxbNo() - 1, 0, 1);//减免税明细表
            // m and n start at the list sizes. Dropping either below its list's Count marks a
            // duplicate for the checks further down.
            int m = list1.Count, n = list2.Count;

            //减税代码检查重复
            if (list1 != null && list1.Count > 1)
            {
                //减免税明细表
                for (int i1 = 0; i1 < list1.Count; i1++)
                {
                    for (int j = i1 + 1; j < list1.Count; j++)
                    {
                        if (list1[i1] == list1[j])
                        {
                            // Sets the flag. The break leaves only the inner loop, and the test
                            // after it stops the outer loop.
                            m = list1.Count - 1;
                            break;
                        }
                    }
                    if (m < list1.Count)//如果已经发现重复项，就跳出循环
                        break;
                }
            }
            if (m < list1.Count)
            {
                MessageEx.ShowWarnMsg("减税性质代码及名称有重复项");
                // Returns true to report duplicates. The second list is not checked when the first
                // already has a repeat.
                return true;
            }

            //免税代码检查重复
            if (list2 != null && list2.Count > 1)
            {
                //减免税明细表
                for (int i1 = 0; i1 < list2.Count; i1++)
                {
                    for (int j = i1 + 1; j < list2.Count; j++)
                    {
                        if (list2[i1] == list2[j])
                        {
                            // Sets the same kind of marker as for the first list. For codes A, B,
                            // A, this is reached when i1 is 0 and j is 2.
                            n = list2.Count - 1;
                            break;
                        }
                    }
                    if (n < list2.Count)//如果已经发现重复项，就跳出循环
                        break;
                }
            }
            if (n < list2.Count)
            {
                MessageEx.ShowWarnMsg("免税性质代码及名称有重复项");
                return true;
            }
            // false means neither list contains a repeated 10-character code.
            return false;
        }
    }
}
