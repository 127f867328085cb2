// Stand-in for FarPoint Spread for WinForms (see Win.cs): Excel files through NPOI's HSSF (.xls, Excel 97-2003).
// SaveExcel writes every sheet (values, formulas, spans, column widths, row heights); OpenExcel reads a workbook
// into new sheets.
using System;
using System.IO;
using FarPoint.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using XCellType = NPOI.SS.UserModel.CellType;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        /// <summary>Writes all sheets to a stream as an .xls workbook.</summary>
        public bool SaveExcel(Stream stream)
        {
            StopCellEditing();
            // Only values, formulas, merged spans, column widths and row heights reach the
            // workbook; the library's Excel export also carries cell appearance such as fonts and
            // colors.
            HSSFWorkbook wb = new HSSFWorkbook();
            int n = 0;
            foreach (SheetView s in Sheets)
            {
                string name = string.IsNullOrEmpty(s.SheetName) ? "Sheet" + (n + 1) : s.SheetName;
                foreach (char ch in new[] { '\\', '/', '?', '*', '[', ']', ':' }) name = name.Replace(ch, '_');
                if (name.Length > 31) name = name.Substring(0, 31);
                while (wb.GetSheet(name) != null) name = (name.Length > 28 ? name.Substring(0, 28) : name) + "_" + n;
                ISheet xs = wb.CreateSheet(name);
                n++;
                for (int c = 0; c < s.ColumnCount && c < 255; c++) xs.SetColumnWidth(c, Math.Min(255 * 256, (int)(s.Columns[c].Width / 7f * 256)));
                for (int r = 0; r < s.RowCount && r < 65536; r++)
                {
                    LineData line = s.rows[r];
                    IRow xr = null;
                    if (line.Size != SheetView.DefaultRowHeight) { xr = xs.CreateRow(r); xr.HeightInPoints = line.Size * 0.75f; }
                    foreach (var p in line.Cells)
                    {
                        if (p.Key > 255) continue;
                        CellData d = p.Value;
                        if (d.RowSpan > 1 || d.ColumnSpan > 1)
                            xs.AddMergedRegion(new CellRangeAddress(r, Math.Min(65535, r + d.RowSpan - 1), p.Key, Math.Min(255, p.Key + d.ColumnSpan - 1)));
                        object v = s.ValueAt(r, p.Key);
                        if (v == null && string.IsNullOrEmpty(d.Formula)) continue;
                        if (xr == null) xr = xs.GetRow(r) ?? xs.CreateRow(r);
                        ICell xc = xr.CreateCell(p.Key);
                        if (!string.IsNullOrEmpty(d.Formula) && !d.Formula.Contains("["))
                        {
                            try
                            {
                                xc.SetCellFormula(d.Formula);
                                // the computed value is kept as the formula's cached result, as a reader sees it unrecalculated
                                if (v is double) xc.SetCellValue((double)v);
                                else if (v is bool) xc.SetCellValue((bool)v);
                                else if (v is string) xc.SetCellValue((string)v);
                                continue;
                            }
                            catch (Exception) { }
                        }
                        if (v is double || v is decimal || v is int || v is float || v is long) xc.SetCellValue(Convert.ToDouble(v));
                        else if (v is bool) xc.SetCellValue((bool)v);
                        else if (v is DateTime) xc.SetCellValue(s.TextAt(r, p.Key));
                        else xc.SetCellValue(s.TextAt(r, p.Key));
                    }
                }
            }
            if (n == 0) wb.CreateSheet("Sheet1");
            wb.Write(stream);
            return true;
        }

        /// <summary>Replaces the sheets with those of an .xls workbook.</summary>
        public bool OpenExcel(string fileName, ExcelOpenFlags flags)
        {
            HSSFWorkbook wb;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) wb = new HSSFWorkbook(fs);
            StopCellEditing();
            Sheets.Clear();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                ISheet xs = wb.GetSheetAt(i);
                SheetView s = new SheetView();
                s.SheetName = xs.SheetName;
                s.AutoCalculation = false;
                int maxCol = 0;
                s.RowCount = Math.Max(xs.LastRowNum + 1, 1);
                for (int r = 0; r <= xs.LastRowNum; r++)
                {
                    IRow xr = xs.GetRow(r);
                    if (xr == null) continue;
                    if (xr.LastCellNum > maxCol) { maxCol = xr.LastCellNum; if (s.ColumnCount < maxCol) s.ColumnCount = maxCol; }
                    if (xr.Height != xs.DefaultRowHeight) s.Rows[r].Height = xr.HeightInPoints / 0.75f;
                    foreach (ICell xc in xr.Cells)
                    {
                        Cell c = s.Cells[r, xc.ColumnIndex];
                        XCellType t = xc.CellType == XCellType.Formula ? xc.CachedFormulaResultType : xc.CellType;
                        switch (t)
                        {
                            case XCellType.Numeric: c.Value = xc.NumericCellValue; break;
                            case XCellType.Boolean: c.Value = xc.BooleanCellValue; break;
                            case XCellType.String: c.Value = xc.StringCellValue; break;
                        }
                        if (xc.CellType == XCellType.Formula && flags != ExcelOpenFlags.DataOnly) c.Formula = xc.CellFormula;
                    }
                }
                s.ColumnCount = Math.Max(maxCol, 1);
                for (int c = 0; c < s.ColumnCount; c++) s.Columns[c].Width = xs.GetColumnWidth(c) / 256f * 7f;
                for (int k = 0; k < xs.NumMergedRegions; k++)
                {
                    CellRangeAddress m = xs.GetMergedRegion(k);
                    s.AddSpanCell(m.FirstRow, m.FirstColumn, m.LastRow - m.FirstRow + 1, m.LastColumn - m.FirstColumn + 1);
                }
                s.AutoCalculation = true;
                Sheets.Add(s);
            }
            activeSheetIndex = 0;
            LayoutBars(); Invalidate();
            return true;
        }
    }
}
