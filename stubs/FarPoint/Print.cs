// Stand-in for FarPoint Spread for WinForms (see Win.cs): print settings and printing. PrintSheet renders a
// sheet onto the pages of a System.Drawing.Printing.PrintDocument (cells, spans, colours, borders, grid when
// asked), scaled by ZoomFactor, either straight to the printer or into the preview dialog set with
// SetPrintPreview.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>Page margins in hundredths of an inch.</summary>
    public class PrintMargin
    {
        public int Left { get; set; } = 50;
        public int Right { get; set; } = 50;
        public int Top { get; set; } = 50;
        public int Bottom { get; set; } = 50;
        public int Header { get; set; }
        public int Footer { get; set; }
    }

    /// <summary>Page settings used when no printer is installed.</summary>
    public class NoPrinterPrintInfo
    {
        public NoPrinterPrintInfo() { }
        public Rectangle Bounds { get; set; }
        public float HardMarginX { get; set; }
        public float HardMarginY { get; set; }
        public bool SupportColor { get; set; }
    }

    /// <summary>How a sheet is printed.</summary>
    public class PrintInfo : ICloneable
    {
        public PrintInfo() { ZoomFactor = 1; ShowGrid = true; ShowColor = true; ShowBorder = true; }
        public PrintMargin Margin { get; private set; } = new PrintMargin();
        public PaperSize PaperSize { get; set; }
        public PrintOrientation Orientation { get; set; }
        public PrintHeader ShowColumnHeader { get; set; }
        public PrintHeader ShowRowHeader { get; set; }
        public PrintHeader ShowColumnFooter { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowColor { get; set; }
        public bool ShowGrid { get; set; }
        public NoPrinterPrintInfo NoPrinterSetting { get; set; }
        public PrintPageOrder PageOrder { get; set; }
        public float ZoomFactor { get; set; }
        public Centering Centering { get; set; }
        public int HeaderHeight { get; set; }
        public int FooterHeight { get; set; }
        public bool Preview { get; set; }

        public object Clone()
        {
            PrintInfo p = (PrintInfo)MemberwiseClone();
            p.Margin = new PrintMargin { Left = Margin.Left, Right = Margin.Right, Top = Margin.Top, Bottom = Margin.Bottom, Header = Margin.Header, Footer = Margin.Footer };
            return p;
        }
    }

    public partial class FpSpread
    {
        PrintPreviewDialog previewDialog;

        /// <summary>The dialog PrintSheet shows when the sheet's PrintInfo asks for a preview.</summary>
        public void SetPrintPreview(PrintPreviewDialog dialog) { previewDialog = dialog; }

        /// <summary>Prints a sheet, or previews it when its PrintInfo.Preview is on.</summary>
        public void PrintSheet(SheetView sheet)
        {
            if (sheet == null) return;
            PrintInfo pi = sheet.PrintInfo ?? new PrintInfo();
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = sheet.SheetName;
            if (pi.PaperSize != null) doc.DefaultPageSettings.PaperSize = pi.PaperSize;
            doc.DefaultPageSettings.Landscape = pi.Orientation == PrintOrientation.Landscape;
            doc.DefaultPageSettings.Margins = new Margins(pi.Margin.Left, pi.Margin.Right, pi.Margin.Top, pi.Margin.Bottom);
            int nextRow = 0;
            doc.BeginPrint += (o, e) => nextRow = 0;
            doc.PrintPage += (o, e) =>
            {
                nextRow = PrintPage(e.Graphics, e.MarginBounds, sheet, pi, nextRow);
                e.HasMorePages = nextRow < sheet.RowCount;
            };
            if (pi.Preview)
            {
                PrintPreviewDialog dlg = previewDialog ?? new PrintPreviewDialog();
                dlg.Document = doc;
                dlg.ShowDialog(FindForm());
            }
            else doc.Print();
        }

        /// <summary>Draws rows from firstRow on as far as the page holds; returns the first row left over.</summary>
        internal static int PrintPage(Graphics g, Rectangle bounds, SheetView s, PrintInfo pi, int firstRow)
        {
            float zoom = pi.ZoomFactor > 0 ? pi.ZoomFactor : 1;
            var state = g.Save();
            g.TranslateTransform(bounds.Left, bounds.Top);
            g.ScaleTransform(zoom, zoom);
            float pageH = bounds.Height / zoom, pageW = bounds.Width / zoom;
            int lastCol = s.GetLastNonEmptyColumn(NonEmptyItemFlag.Style);
            // Each page gets the same columns, from the first through the last non-empty column
            // found with the Style flag, and nothing splits them across pages however wide they
            // run; Spread itself carries wide sheets over onto further pages, in the order that
            // PageOrder sets.
            int cols = Math.Min(s.ColumnCount, Math.Max(lastCol + 1, 1));
            float[] xs = new float[cols + 1];
            for (int c = 0; c < cols; c++) xs[c + 1] = xs[c] + s.Columns[c].Width;
            int r = firstRow;
            float y = 0;
            var ys = new System.Collections.Generic.Dictionary<int, float>();
            while (r < s.RowCount)
            {
                float h = s.Rows[r].Height;
                if (y + h > pageH && r > firstRow) break;
                ys[r] = y; y += h; r++;
            }
            int endRow = r;
            // Only the cells are drawn: no row or column headers appear, whatever ShowRowHeader
            // and ShowColumnHeader hold, whereas Spread prints headers when those settings ask for
            // them.
            using (Pen grid = new Pen(Color.LightGray))
                for (int row = firstRow; row < endRow; row++)
                    for (int c = 0; c < cols; c++)
                    {
                        Point a = s.SpanAnchor(row, c);
                        if ((a.Y != row || a.X != c) && !(row == firstRow && a.Y < firstRow && a.X == c)) continue;
                        CellData d = s.Data(a.Y, a.X, false);
                        int rs = d == null ? 1 : d.RowSpan, cs = d == null ? 1 : d.ColumnSpan;
                        float top = ys[row], height = 0;
                        for (int k = row; k < Math.Min(endRow, a.Y + rs); k++) height += s.Rows[k].Height;
                        float width = xs[Math.Min(cols, a.X + cs)] - xs[a.X];
                        Rectangle rc = new Rectangle((int)xs[a.X], (int)top, (int)width, (int)height);
                        if (rc.Width <= 0 || rc.Height <= 0) continue;
                        Color back = s.BackColorAt(a.Y, a.X);
                        if (pi.ShowColor && !back.IsEmpty && back.A > 0) using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
                        if (pi.ShowGrid) g.DrawRectangle(grid, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                        object v = s.ValueAt(a.Y, a.X);
                        BaseCellType ct = s.CellTypeAt(a.Y, a.X) as BaseCellType;
                        Appearance ap = new Appearance(s.FontAt(a.Y, a.X) ?? Control.DefaultFont, pi.ShowColor && !s.ForeColorAt(a.Y, a.X).IsEmpty ? s.ForeColorAt(a.Y, a.X) : Color.Black, back);
                        if (ct != null && (ct.ClickOnly || ct.GetType().Assembly != typeof(FpSpread).Assembly)) ct.PaintCell(g, rc, ap, v, false, true, zoom);
                        else BaseCellType.PaintText(g, rc, ap, ct != null ? ct.Format(v) : GeneralCellType.FormatGeneral(v, null, null), s.HAlignAt(a.Y, a.X), s.VAlignAt(a.Y, a.X), ct != null && ct.WordWrapping, v);
                        IBorder border = s.BorderAt(a.Y, a.X);
                        if (border != null) border.Paint(g, rc);
                    }
            g.Restore(state);
            return endRow;
        }
    }
}
