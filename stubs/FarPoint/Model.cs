// Stand-in for FarPoint Spread for WinForms (see Win.cs): the sheet model. A SheetView holds rows and columns;
// each row keeps the cells that have anything set. Styles resolve cell, then row, then column, then the sheet's
// default style and named style. Formula cells compute on read (see Formula.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    internal class CellData
    {
        public object Value;
        public string Formula;
        public ICellType CellType;
        public bool? Locked;
        public Color? BackColor, ForeColor;
        public Font Font;
        public CellHorizontalAlignment? HAlign;
        public CellVerticalAlignment? VAlign;
        public IBorder Border;
        public object Tag;
        public string Note;
        public int RowSpan = 1, ColumnSpan = 1;
        public bool CanFocus = true;
        public IFormatProvider ParseFormatInfo;
        public string ParseFormatString;
        // computed value of a formula and the sheet version it was computed at
        public object Cached;
        public int CachedAt = -1;
        public bool Evaluating;

        public CellData Copy(bool dataOnly)
        {
            CellData c = (CellData)MemberwiseClone();
            c.CachedAt = -1; c.Evaluating = false;
            if (dataOnly)
            {
                CellData d = new CellData();
                d.Value = Value; d.Formula = Formula;
                return d;
            }
            return c;
        }
    }

    internal class LineData
    {
        public float Size;
        public bool Visible = true;
        public bool? Locked;
        public Color? BackColor;
        public Font Font;
        public CellHorizontalAlignment? HAlign;
        public CellVerticalAlignment? VAlign;
        public ICellType CellType;
        public string Label;
        public bool Resizable = true;
        public Dictionary<int, CellData> Cells = new Dictionary<int, CellData>();
        public LineData(float size) { Size = size; }
        public LineData Copy()
        {
            LineData l = (LineData)MemberwiseClone();
            l.Cells = Cells.ToDictionary(p => p.Key, p => p.Value.Copy(false));
            return l;
        }
    }

    /// <summary>One sheet of an FpSpread.</summary>
    public class SheetView : System.ComponentModel.ISupportInitialize
    {
        /// <summary>Designer code brackets its settings with these; the sheet applies them as they come.</summary>
        public void BeginInit() { }
        public void EndInit() { }
        internal List<LineData> rows = new List<LineData>();
        internal List<LineData> cols = new List<LineData>();
        internal int version;
        internal FpSpread owner;
        internal const float DefaultRowHeight = 20, DefaultColumnWidth = 60;
        // what Rows.Default and Columns.Default set: the size and settings new rows and columns start from
        internal LineData rowDefaults = new LineData(DefaultRowHeight), colDefaults = new LineData(DefaultColumnWidth);

        public SheetView() { Reset(); }

        /// <summary>Puts the sheet back to its starting state.</summary>
        public void Reset()
        {
            rows = new List<LineData>(); cols = new List<LineData>();
            rowDefaults = new LineData(DefaultRowHeight); colDefaults = new LineData(DefaultColumnWidth);
            for (int i = 0; i < 500; i++) rows.Add(new LineData(DefaultRowHeight));
            for (int i = 0; i < 26; i++) cols.Add(new LineData(DefaultColumnWidth));
            Cells = new Cells(this); Rows = new Rows(this); Columns = new Columns(this);
            RowHeader = new RowHeader(this); ColumnHeader = new ColumnHeader(this); ColumnFooter = new ColumnFooter(this);
            SheetCorner = new SheetCorner(); DefaultStyle = new StyleInfo(); SheetCornerStyle = new StyleInfo();
            PrintInfo = new PrintInfo(); DrawingContainer = new DrawingContainer();
            SheetName = "Sheet1"; Protect = true; AutoCalculation = true; ReferenceStyle = ReferenceStyle.A1;
            HorizontalGridLine = VerticalGridLine = new GridLine(GridLineType.Flat);
            GrayAreaBackColor = SystemColors.ControlDark; LockBackColor = Color.Empty; LockForeColor = Color.Empty;
            ColumnHeaderVisible = RowHeaderVisible = true;
            ActiveRowIndex = ActiveColumnIndex = 0;
            version++;
        }

        public string SheetName { get; set; }
        public string Name { get { return SheetName; } }
        public object Tag { get; set; }
        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public RowHeader RowHeader { get; private set; }
        public ColumnHeader ColumnHeader { get; private set; }
        public ColumnFooter ColumnFooter { get; private set; }
        public SheetCorner SheetCorner { get; private set; }
        public StyleInfo DefaultStyle { get; private set; }
        public StyleInfo SheetCornerStyle { get; private set; }
        public PrintInfo PrintInfo { get; set; }
        public DrawingContainer DrawingContainer { get; private set; }
        public bool Protect { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
        public Color GrayAreaBackColor { get; set; }
        public Color LockBackColor { get; set; }
        public Color LockForeColor { get; set; }
        public Color NullBackColor { get; set; }
        public Color RangeGroupBackgroundColor { get; set; }
        public string DefaultStyleName { get; set; }
        /// <summary>
        /// Only stored. The formula code here reads a circular reference as 0 and never iterates,
        /// while in Spread this bounds iterative calculation.
        /// </summary>
        public int MaximumIterations { get; set; }
        public bool ColumnHeaderVisible { get { return ColumnHeader.Visible; } set { ColumnHeader.Visible = value; } }
        public bool RowHeaderVisible { get { return RowHeader.Visible; } set { RowHeader.Visible = value; } }
        public SelectionPolicy SelectionPolicy { get; set; }
        public SelectionUnit SelectionUnit { get; set; }
        public OperationMode OperationMode { get; set; }
        public DialogOptions ProtectionDialogOptions { get; set; }
        public KeyboardOptions ProtectionKeyboardOptions { get; set; }

        bool autoCalculation = true;
        /// <summary>With this off, formulas keep their last values until RecalculateAll.</summary>
        public bool AutoCalculation
        {
            get { return autoCalculation; }
            set { autoCalculation = value; if (value) Touch(); }
        }

        public int RowCount
        {
            get { return rows.Count; }
            set { Resize(rows, Math.Max(0, value), rowDefaults.Size); Touch(); }
        }

        public int ColumnCount
        {
            get { return cols.Count; }
            set
            {
                int n = Math.Max(0, value);
                Resize(cols, n, colDefaults.Size);
                foreach (LineData r in rows) foreach (int k in r.Cells.Keys.Where(k => k >= n).ToList()) r.Cells.Remove(k);
                Touch();
            }
        }

        static void Resize(List<LineData> list, int n, float size)
        {
            if (list.Count > n) list.RemoveRange(n, list.Count - n);
            while (list.Count < n) list.Add(new LineData(size));
        }

        internal void Touch() { if (autoCalculation) version++; Repaint(); }
        internal void Repaint() { if (owner != null && owner.ActiveSheet == this) owner.Invalidate(); }

        internal CellData Data(int r, int c, bool create)
        {
            if (r < 0 || c < 0) { if (create) throw new ArgumentOutOfRangeException(); return null; }
            if (r >= rows.Count) { if (!create) return null; Resize(rows, r + 1, rowDefaults.Size); }
            if (c >= cols.Count) { if (!create) return null; Resize(cols, c + 1, colDefaults.Size); }
            CellData d;
            if (!rows[r].Cells.TryGetValue(c, out d) && create) { d = new CellData(); rows[r].Cells[c] = d; }
            return d;
        }

        // ---- active cell ----
        public int ActiveRowIndex { get; internal set; }
        public int ActiveColumnIndex { get; internal set; }
        public Cell ActiveCell { get { return RowCount == 0 || ColumnCount == 0 ? null : Cells[ActiveRowIndex, ActiveColumnIndex]; } }
        public Row ActiveRow { get { return RowCount == 0 ? null : Rows[ActiveRowIndex]; } }
        public Column ActiveColumn { get { return ColumnCount == 0 ? null : Columns[ActiveColumnIndex]; } }

        public void SetActiveCell(int row, int column)
        {
            ActiveRowIndex = Math.Max(0, row); ActiveColumnIndex = Math.Max(0, column);
            if (owner != null && owner.ActiveSheet == this) owner.ScrollIntoView(ActiveRowIndex, ActiveColumnIndex);
            Repaint();
        }

        // ---- values ----
        public void SetText(int row, int column, string value) { Cells[row, column].Text = value; }

        public void SetRowHeight(int row, int height) { Rows[row].Height = height; }

        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            CellData d = Data(row, column, true);
            d.RowSpan = Math.Max(1, rowCount); d.ColumnSpan = Math.Max(1, columnCount);
            Repaint();
        }

        /// <summary>Inserts empty rows; formulas that point at or below the place move with their cells.</summary>
        public void AddRows(int row, int count)
        {
            if (count <= 0) return;
            row = Math.Max(0, Math.Min(row, rows.Count));
            for (int i = 0; i < count; i++) rows.Insert(row, new LineData(rowDefaults.Size));
            ShiftFormulas(row, count);
            if (ActiveRowIndex >= row && ActiveRowIndex < rows.Count - count) ActiveRowIndex += count;
            Touch();
        }

        /// <summary>Removes rows; formulas below move up.</summary>
        public void RemoveRows(int row, int count)
        {
            if (row < 0 || row >= rows.Count || count <= 0) return;
            count = Math.Min(count, rows.Count - row);
            rows.RemoveRange(row, count);
            ShiftFormulas(row, -count);
            if (ActiveRowIndex >= rows.Count) ActiveRowIndex = Math.Max(0, rows.Count - 1);
            Touch();
        }

        void ShiftFormulas(int at, int delta)
        {
            foreach (LineData r in rows)
                foreach (CellData d in r.Cells.Values)
                    if (!string.IsNullOrEmpty(d.Formula)) d.Formula = FormulaEngine.ShiftRows(d.Formula, at, delta);
        }

        /// <summary>Copies a block of cells (values, formulas with their relative references moved, and,
        /// unless dataOnly, the styles and cell types).</summary>
        public void CopyRange(int fromRow, int fromColumn, int toRow, int toColumn, int rowCount, int columnCount, bool dataOnly)
        {
            if (rowCount < 0) { fromRow = 0; toRow = 0; rowCount = RowCount; }
            if (columnCount < 0) { fromColumn = 0; toColumn = 0; columnCount = ColumnCount; }
            var copies = new List<Tuple<int, int, CellData>>();
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                {
                    CellData s = Data(fromRow + r, fromColumn + c, false);
                    CellData d = s == null ? null : s.Copy(dataOnly);
                    if (d != null && !string.IsNullOrEmpty(d.Formula))
                        d.Formula = FormulaEngine.Offset(d.Formula, toRow - fromRow, toColumn - fromColumn);
                    copies.Add(Tuple.Create(toRow + r, toColumn + c, d));
                }
            foreach (var t in copies)
            {
                if (t.Item1 < 0 || t.Item2 < 0) continue;
                if (t.Item3 == null) { if (t.Item1 < rows.Count) rows[t.Item1].Cells.Remove(t.Item2); continue; }
                if (dataOnly)
                {
                    CellData d = Data(t.Item1, t.Item2, true);
                    d.Value = t.Item3.Value; d.Formula = t.Item3.Formula; d.CachedAt = -1;
                }
                else { Data(t.Item1, t.Item2, true); rows[t.Item1].Cells[t.Item2] = t.Item3; }
            }
            if (!dataOnly && columnCount >= ColumnCount)
                for (int r = 0; r < rowCount; r++)
                    if (fromRow + r < rows.Count && toRow + r < rows.Count) rows[toRow + r].Size = rows[fromRow + r].Size;
            Touch();
        }

        /// <summary>Empties a block of cells (only the data when dataOnly).</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            for (int r = row; r < row + rowCount && r < rows.Count; r++)
                for (int c = column; c < column + columnCount; c++)
                {
                    CellData d = Data(r, c, false);
                    if (d == null) continue;
                    if (dataOnly) { d.Value = null; d.Formula = null; d.CachedAt = -1; }
                    else rows[r].Cells.Remove(c);
                }
            Touch();
        }

        /// <summary>Removes the shapes drawn on the sheet.</summary>
        public void ClearControls() { DrawingContainer.ContainedObjects.Clear(); Repaint(); }

        public int GetLastNonEmptyRow(NonEmptyItemFlag flag)
        {
            for (int r = rows.Count - 1; r >= 0; r--)
                foreach (var p in rows[r].Cells) if (HasItem(r, p.Key, p.Value, flag)) return r;
            return -1;
        }

        public int GetLastNonEmptyColumn(NonEmptyItemFlag flag)
        {
            int last = -1;
            for (int r = 0; r < rows.Count; r++)
                foreach (var p in rows[r].Cells) if (p.Key > last && HasItem(r, p.Key, p.Value, flag)) last = p.Key;
            return last;
        }

        bool HasItem(int r, int c, CellData d, NonEmptyItemFlag flag)
        {
            if (flag == NonEmptyItemFlag.Tag) return d.Tag != null;
            if (flag == NonEmptyItemFlag.Style) return true;
            if (!string.IsNullOrEmpty(d.Formula)) return true;
            return d.Value != null && !(d.Value is string && (string)d.Value == "");
        }

        /// <summary>Computes every formula again.</summary>
        public void RecalculateAll() { version++; Repaint(); }

        /// <summary>A deep copy of the sheet (cells, sizes, styles, print settings).</summary>
        public SheetView Clone()
        {
            SheetView s = (SheetView)MemberwiseClone();
            s.owner = null;
            s.rows = rows.Select(r => r.Copy()).ToList();
            s.cols = cols.Select(c => c.Copy()).ToList();
            s.Cells = new Cells(s); s.Rows = new Rows(s); s.Columns = new Columns(s);
            s.RowHeader = new RowHeader(s) { Visible = RowHeader.Visible };
            s.ColumnHeader = new ColumnHeader(s) { Visible = ColumnHeader.Visible };
            s.ColumnFooter = new ColumnFooter(s);
            s.PrintInfo = (PrintInfo)PrintInfo.Clone();
            s.DrawingContainer = new DrawingContainer();
            s.DrawingContainer.ContainedObjects.AddRange(DrawingContainer.ContainedObjects);
            s.version++;
            return s;
        }

        // ---- styles ----
        internal NamedStyle Named
        {
            get
            {
                if (owner == null || string.IsNullOrEmpty(DefaultStyleName)) return null;
                return owner.NamedStyles.Find(DefaultStyleName);
            }
        }

        internal ICellType CellTypeAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.CellType != null) return d.CellType;
            if (r < rows.Count && rows[r].CellType != null) return rows[r].CellType;
            if (c < cols.Count && cols[c].CellType != null) return cols[c].CellType;
            NamedStyle n = Named;
            return n != null ? n.CellType : null;
        }

        internal bool LockedAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.Locked.HasValue) return d.Locked.Value;
            if (r < rows.Count && rows[r].Locked.HasValue) return rows[r].Locked.Value;
            if (c < cols.Count && cols[c].Locked.HasValue) return cols[c].Locked.Value;
            if (DefaultStyle.locked.HasValue) return DefaultStyle.locked.Value;
            NamedStyle n = Named;
            return n != null && n.Locked;
        }

        internal Color BackColorAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.BackColor.HasValue) return d.BackColor.Value;
            if (r < rows.Count && rows[r].BackColor.HasValue) return rows[r].BackColor.Value;
            if (c < cols.Count && cols[c].BackColor.HasValue) return cols[c].BackColor.Value;
            if (DefaultStyle.BackColor != Color.Empty) return DefaultStyle.BackColor;
            return Color.Empty;
        }

        internal Color ForeColorAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.ForeColor.HasValue) return d.ForeColor.Value;
            if (DefaultStyle.ForeColor != Color.Empty) return DefaultStyle.ForeColor;
            return Color.Empty;
        }

        internal Font FontAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.Font != null) return d.Font;
            if (r < rows.Count && rows[r].Font != null) return rows[r].Font;
            if (c < cols.Count && cols[c].Font != null) return cols[c].Font;
            if (DefaultStyle.Font != null) return DefaultStyle.Font;
            NamedStyle n = Named;
            return n != null ? n.Font : null;
        }

        internal CellHorizontalAlignment HAlignAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.HAlign.HasValue) return d.HAlign.Value;
            if (r < rows.Count && rows[r].HAlign.HasValue) return rows[r].HAlign.Value;
            if (c < cols.Count && cols[c].HAlign.HasValue) return cols[c].HAlign.Value;
            NamedStyle n = Named;
            return n != null ? n.HorizontalAlignment : DefaultStyle.HorizontalAlignment;
        }

        internal CellVerticalAlignment VAlignAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.VAlign.HasValue) return d.VAlign.Value;
            if (r < rows.Count && rows[r].VAlign.HasValue) return rows[r].VAlign.Value;
            NamedStyle n = Named;
            return n != null ? n.VerticalAlignment : DefaultStyle.VerticalAlignment;
        }

        internal IBorder BorderAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d != null && d.Border != null) return d.Border;
            NamedStyle n = Named;
            return n != null ? n.Border : null;
        }

        /// <summary>The anchor of the span that covers (r, c), or (r, c) itself.</summary>
        internal Point SpanAnchor(int r, int c)
        {
            // Only spans anchored at most 60 rows above r are found here, so the lower cells of a
            // taller span resolve to themselves. In Spread, a span of any height covers its cells.
            for (int rr = Math.Max(0, r - 60); rr <= r && rr < rows.Count; rr++)
                foreach (var p in rows[rr].Cells)
                {
                    CellData d = p.Value;
                    if ((d.RowSpan > 1 || d.ColumnSpan > 1) && p.Key <= c && c < p.Key + d.ColumnSpan && rr + d.RowSpan > r)
                        return new Point(p.Key, rr);
                }
            return new Point(c, r);
        }

        // ---- values through cell types and formulas ----
        internal object ValueAt(int r, int c)
        {
            CellData d = Data(r, c, false);
            if (d == null) return null;
            if (string.IsNullOrEmpty(d.Formula)) return d.Value;
            if (d.CachedAt == version) return d.Cached;
            if (d.Evaluating) return 0d; // a circular reference reads as 0
            d.Evaluating = true;
            try
            {
                object v = FormulaEngine.Evaluate(this, d.Formula, r, c);
                d.Cached = v; d.CachedAt = version;
                return v;
            }
            finally { d.Evaluating = false; }
        }

        internal string TextAt(int r, int c)
        {
            object v = ValueAt(r, c);
            BaseCellType ct = CellTypeAt(r, c) as BaseCellType;
            return ct != null ? ct.Format(v) : GeneralCellType.FormatGeneral(v, null, null);
        }
    }

    /// <summary>The sheets of an FpSpread.</summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        readonly FpSpread owner;
        readonly List<SheetView> list = new List<SheetView>();
        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public SheetView this[int index] { get { return list[index]; } }
        internal int IndexOf(SheetView sheet) { return list.IndexOf(sheet); }

        public void Add(SheetView sheet) { Insert(list.Count, sheet); }
        public void AddRange(SheetView[] sheets) { foreach (SheetView s in sheets) Add(s); }
        public void Insert(int index, SheetView sheet)
        {
            sheet.owner = owner;
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), sheet);
            owner.SheetsChanged();
        }
        public void Remove(SheetView sheet) { if (list.Remove(sheet)) { if (sheet.owner == owner) sheet.owner = null; owner.SheetsChanged(); } }
        public void RemoveAt(int index) { Remove(list[index]); }
        public void Clear() { foreach (SheetView s in list) if (s.owner == owner) s.owner = null; list.Clear(); owner.SheetsChanged(); }
        public IEnumerator<SheetView> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The cells of a sheet, by row and column, by an A1 address or by a cell's tag.</summary>
    public class Cells
    {
        readonly SheetView sheet;
        internal Cells(SheetView sheet) { this.sheet = sheet; }
        public Cell this[int row, int column] { get { return new Cell(sheet, row, column); } }
        public Cell this[string address]
        {
            get
            {
                int r, c;
                if (FormulaEngine.ParseA1(address, out r, out c)) return new Cell(sheet, r, c);
                // Not an A1 address: the cell whose tag is that name.
                for (r = 0; r < sheet.RowCount; r++)
                    for (c = 0; c < sheet.ColumnCount; c++)
                        if (address.Equals(this[r, c].Tag as string)) return new Cell(sheet, r, c);
                throw new ArgumentException("Not a cell address or tag: " + address);
            }
        }
        public Cell Get(int row, int column) { return this[row, column]; }
    }

    /// <summary>One cell of a sheet.</summary>
    public class Cell
    {
        readonly SheetView sheet;
        readonly int r, c;
        internal Cell(SheetView sheet, int row, int column) { this.sheet = sheet; r = row; c = column; }

        CellData D { get { return sheet.Data(r, c, true); } }
        CellData Peek { get { return sheet.Data(r, c, false); } }

        public Row Row { get { return new Row(sheet, r); } }
        public Column Column { get { return new Column(sheet, c); } }

        /// <summary>The value; for a formula cell, its computed result.</summary>
        public object Value
        {
            get { return sheet.ValueAt(r, c); }
            set { CellData d = D; d.Value = value; sheet.Touch(); }
        }

        /// <summary>The value as the cell type shows it; set, it is read back through the cell type.</summary>
        public string Text
        {
            get { return sheet.TextAt(r, c); }
            set
            {
                BaseCellType ct = sheet.CellTypeAt(r, c) as BaseCellType;
                CellData d = D;
                d.Value = ct != null ? ct.Parse(value) : value;
                sheet.Touch();
            }
        }

        public string Formula
        {
            get { CellData d = Peek; return d == null || d.Formula == null ? "" : d.Formula; }
            set
            {
                CellData d = D;
                string f = value == null ? null : value.Trim();
                if (f != null && f.StartsWith("=")) f = f.Substring(1);
                if (string.IsNullOrEmpty(f)) { if (!string.IsNullOrEmpty(d.Formula)) d.Value = sheet.ValueAt(r, c); d.Formula = null; }
                else d.Formula = f;
                d.CachedAt = -1;
                sheet.Touch();
            }
        }

        public ICellType CellType
        {
            get { return sheet.CellTypeAt(r, c); }
            set { D.CellType = value; sheet.Repaint(); }
        }

        public bool Locked { get { return sheet.LockedAt(r, c); } set { D.Locked = value; } }
        /// <summary>Drops the cell's own lock so the row, column or sheet setting applies.</summary>
        public void ResetLocked() { CellData d = Peek; if (d != null) d.Locked = null; }
        public Color BackColor { get { return sheet.BackColorAt(r, c); } set { D.BackColor = value; sheet.Repaint(); } }
        public Color ForeColor { get { return sheet.ForeColorAt(r, c); } set { D.ForeColor = value; sheet.Repaint(); } }
        public Font Font { get { return sheet.FontAt(r, c); } set { D.Font = value; sheet.Repaint(); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return sheet.HAlignAt(r, c); } set { D.HAlign = value; } }
        public CellVerticalAlignment VerticalAlignment { get { return sheet.VAlignAt(r, c); } set { D.VAlign = value; } }
        public IBorder Border { get { return sheet.BorderAt(r, c); } set { D.Border = value; } }
        public object Tag { get { CellData d = Peek; return d == null ? null : d.Tag; } set { D.Tag = value; } }
        public string Note { get { CellData d = Peek; return d == null ? null : d.Note; } set { D.Note = value; } }
        public int ColumnSpan { get { CellData d = Peek; return d == null ? 1 : d.ColumnSpan; } set { D.ColumnSpan = Math.Max(1, value); sheet.Repaint(); } }
        public int RowSpan { get { CellData d = Peek; return d == null ? 1 : d.RowSpan; } set { D.RowSpan = Math.Max(1, value); sheet.Repaint(); } }
        public bool CanFocus { get { CellData d = Peek; return d == null || d.CanFocus; } set { D.CanFocus = value; } }
        public IFormatProvider ParseFormatInfo { get { return D.ParseFormatInfo; } set { D.ParseFormatInfo = value; } }
        public string ParseFormatString { get { CellData d = Peek; return d == null ? null : d.ParseFormatString; } set { D.ParseFormatString = value; } }
        /// <summary>
        /// These four settings are fields of the Cell object itself, and Cells[r, c] builds a new
        /// Cell on each access, so a value set here is gone at the next lookup. In Spread they stay
        /// with the cell.
        /// </summary>
        public VisualStyles VisualStyles { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public NoteIndicatorPosition NoteIndicatorPosition { get; set; }
        public Size NoteIndicatorSize { get; set; }
    }

    /// <summary>One row of a sheet.</summary>
    public class Row
    {
        readonly SheetView sheet;
        readonly int index;
        internal Row(SheetView sheet, int index) { this.sheet = sheet; this.index = index; }
        LineData L { get { if (index < 0) return sheet.rowDefaults; if (index >= sheet.rows.Count) sheet.RowCount = index + 1; return sheet.rows[index]; } }

        public int Index { get { return index; } }
        public float Height
        {
            get { return L.Visible ? L.Size : 0; }
            set
            {
                if (index < 0) foreach (LineData l in sheet.rows) if (l.Size == sheet.rowDefaults.Size) l.Size = value;
                L.Size = value; sheet.Repaint();
            }
        }
        public bool Visible { get { return L.Visible; } set { L.Visible = value; sheet.Repaint(); } }
        public bool Locked { get { return L.Locked ?? false; } set { L.Locked = value; } }
        public Color BackColor { get { return L.BackColor ?? Color.Empty; } set { L.BackColor = value; sheet.Repaint(); } }
        public Font Font { get { return L.Font; } set { L.Font = value; } }
        public CellHorizontalAlignment HorizontalAlignment { get { return L.HAlign ?? CellHorizontalAlignment.General; } set { L.HAlign = value; } }
        public CellVerticalAlignment VerticalAlignment { get { return L.VAlign ?? CellVerticalAlignment.General; } set { L.VAlign = value; } }
        public ICellType CellType { get { return L.CellType; } set { L.CellType = value; } }
        public string Label { get { return L.Label; } set { L.Label = value; } }
        public bool Resizable { get { return L.Resizable; } set { L.Resizable = value; } }
        /// <summary>
        /// This is kept on the Row object, which Rows[index] builds anew on each access, so a
        /// policy set through one lookup is not seen by the next. In Spread a row's merge policy
        /// stays with the row.
        /// </summary>
        public MergePolicy MergePolicy { get; set; }

        /// <summary>The height the row's text needs at the widths of its columns.</summary>
        public float GetPreferredHeight()
        {
            float h = SheetView.DefaultRowHeight;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
                foreach (var p in L.Cells)
                {
                    string t = sheet.TextAt(index, p.Key);
                    if (string.IsNullOrEmpty(t)) continue;
                    float w = 0;
                    for (int k = 0; k < p.Value.ColumnSpan && p.Key + k < sheet.cols.Count; k++) w += sheet.cols[p.Key + k].Size;
                    Font f = sheet.FontAt(index, p.Key) ?? System.Windows.Forms.Control.DefaultFont;
                    SizeF s = g.MeasureString(t, f, Math.Max(1, (int)w - 2));
                    h = Math.Max(h, s.Height / Math.Max(1, p.Value.RowSpan) + 4);
                }
            return h;
        }

        /// <summary>Removes this row from its sheet.</summary>
        public void Remove() { sheet.RemoveRows(index, 1); }
    }

    /// <summary>One column of a sheet.</summary>
    public class Column
    {
        readonly SheetView sheet;
        readonly int index;
        internal Column(SheetView sheet, int index) { this.sheet = sheet; this.index = index; }
        LineData L { get { if (index < 0) return sheet.colDefaults; if (index >= sheet.cols.Count) sheet.ColumnCount = index + 1; return sheet.cols[index]; } }

        public int Index { get { return index; } }
        public float Width
        {
            get { return L.Visible ? L.Size : 0; }
            set
            {
                if (index < 0) foreach (LineData l in sheet.cols) if (l.Size == sheet.colDefaults.Size) l.Size = value;
                L.Size = value; sheet.Repaint();
            }
        }
        public bool Visible { get { return L.Visible; } set { L.Visible = value; sheet.Repaint(); } }
        public bool Locked { get { return L.Locked ?? false; } set { L.Locked = value; } }
        public bool Resizable { get { return L.Resizable; } set { L.Resizable = value; } }
        public string Label { get { return L.Label; } set { L.Label = value; sheet.Repaint(); } }
        public ICellType CellType { get { return L.CellType; } set { L.CellType = value; } }
        public CellHorizontalAlignment HorizontalAlignment { get { return L.HAlign ?? CellHorizontalAlignment.General; } set { L.HAlign = value; } }
        /// <summary>
        /// Like Cell's, these two are fields of a Column object that Columns[index] creates on each
        /// access, so a setting does not survive to the next lookup. In Spread they stay with the
        /// column.
        /// </summary>
        public VisualStyles VisualStyles { get; set; }
        public NoteIndicatorPosition NoteIndicatorPosition { get; set; }
    }

    /// <summary>The rows of a sheet (or of a header area).</summary>
    public class Rows
    {
        readonly SheetView sheet;
        internal Rows(SheetView sheet) { this.sheet = sheet; }
        public int Count { get { return sheet.RowCount; } set { sheet.RowCount = value; } }
        public Row this[int index] { get { return new Row(sheet, index); } }
        public Row Get(int index) { return this[index]; }
        /// <summary>The settings that new rows start from.</summary>
        public Row Default { get { return new Row(sheet, -1); } }
        public void Add(int row, int count) { sheet.AddRows(row, count); }
        public void Remove(int row, int count) { sheet.RemoveRows(row, count); }
        public void Clear() { sheet.RowCount = 0; }
    }

    /// <summary>The columns of a sheet (or of a header area).</summary>
    public class Columns : IEnumerable<Column>
    {
        readonly SheetView sheet;
        internal Columns(SheetView sheet) { this.sheet = sheet; }
        public int Count { get { return sheet.ColumnCount; } }
        public Column this[int index] { get { return new Column(sheet, index); } }
        public Column Get(int index) { return this[index]; }
        /// <summary>The settings that new columns start from.</summary>
        public Column Default { get { return new Column(sheet, -1); } }
        public IEnumerator<Column> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A small sheet that holds the cells of a header area.</summary>
    internal class HeaderSheet : SheetView
    {
        public HeaderSheet() { RowCount = 1; ColumnCount = 1; }
    }

    /// <summary>The row header (the numbers at the left).</summary>
    public class RowHeader
    {
        HeaderSheet a;
        HeaderSheet area { get { if (a == null) { a = new HeaderSheet(); a.cols[0].Size = 35; } return a; } }
        internal RowHeader(SheetView sheet) { Visible = true; }
        public bool Visible { get; set; }
        public Columns Columns { get { return area.Columns; } }
        /// <summary>
        /// In this stub the row header's rows are those of its own one-row area, so Rows.Count
        /// reads 1 whatever the sheet's RowCount is. In Spread the row header has one row for each
        /// row of the sheet.
        /// </summary>
        public Rows Rows { get { return area.Rows; } }
        public Cells Cells { get { return area.Cells; } }
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        internal float Width { get { return Visible ? (a == null ? 35 : a.cols[0].Size) : 0; } }
    }

    /// <summary>The column header (the letters at the top).</summary>
    public class ColumnHeader
    {
        readonly SheetView sheet;
        HeaderSheet a;
        internal HeaderSheet area { get { return a ?? (a = new HeaderSheet()); } }
        internal ColumnHeader(SheetView sheet) { this.sheet = sheet; Visible = true; }
        public bool Visible { get; set; }
        /// <summary>The columns of the sheet, as the header shows them.</summary>
        public Columns Columns { get { return sheet.Columns; } }
        public Rows Rows { get { return area.Rows; } }
        public Cells Cells { get { return area.Cells; } }
        internal float Height { get { return Visible ? (a == null ? 20 : a.rows[0].Size) : 0; } }
    }

    /// <summary>The column footer.</summary>
    public class ColumnFooter
    {
        readonly SheetView sheet;
        internal ColumnFooter(SheetView sheet) { this.sheet = sheet; }
        public Columns Columns { get { return sheet.Columns; } }
    }

    /// <summary>The corner above the row header.</summary>
    public class SheetCorner
    {
        HeaderSheet a;
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public Cells Cells { get { return (a ?? (a = new HeaderSheet())).Cells; } }
    }

    /// <summary>A set of style settings.</summary>
    public class StyleInfo
    {
        internal bool? locked;
        /// <summary>
        /// Parent is only stored; none of the style lookups here (LockedAt, FontAt and the rest)
        /// read it. In Spread a style takes the settings it leaves unset from the named parent
        /// style.
        /// </summary>
        public string Parent { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public bool Locked { get { return locked ?? false; } set { locked = value; } }
    }

    /// <summary>A style with a name, which a sheet uses through DefaultStyleName.</summary>
    public class NamedStyle
    {
        public NamedStyle(string name) { Name = name; }
        public string Name { get; private set; }
        public ICellType CellType { get; set; }
        public ICellType Renderer { get; set; }
        public Font Font { get; set; }
        public bool Locked { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public IBorder Border { get; set; }
    }

    public class NamedStyleCollection
    {
        readonly List<NamedStyle> list = new List<NamedStyle>();
        public void AddRange(NamedStyle[] styles) { list.AddRange(styles); }
        internal NamedStyle Find(string name) { return list.FirstOrDefault(s => s.Name == name); }
    }
}
