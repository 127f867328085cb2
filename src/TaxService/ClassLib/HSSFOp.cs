/*
 * Reads NPOI cells as plain strings so callers can treat spreadsheet values alike. The row
 * overload accepts a null row or an absent cell and returns an empty string for either.
 */
using System;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public static class HSSFOp
    {
        // 获取单元格值
        public static string GetCellString(ICell cell)
        {
            if (cell.CellType == CellType.String)         // NPOI中数字和日期都是NUMERIC类型的，这里我们不区分。
            {
                return cell.StringCellValue;
            }
            else if (cell.CellType == CellType.Numeric)
            {
                // The number is formatted with the current culture. Date cells arrive here too, as
                // their numeric value rather than as date text.
                return cell.NumericCellValue.ToString();
            }
            else if (cell.CellType == CellType.Boolean)
            {
                return cell.BooleanCellValue.ToString();
            }
            else if (cell.CellType == CellType.Error)
            {
                return cell.ErrorCellValue.ToString();
            }
            else if (cell.CellType == CellType.Formula)
            {
                // A formula cell yields an empty string, and its cached result is not read.
                return string.Empty;
            }
            else
            {
                return string.Empty;
            }
        }

        // 按列号获取行中单元格的值，行或单元格不存在时为空串
        public static string GetCellString(IRow row, int column)
        {
            ICell cell = row == null ? null : row.GetCell(column);
            return cell == null ? string.Empty : GetCellString(cell);
        }
    }
}
