// Stand-in for FarPoint Spread for WinForms (see Win.cs): the FpSpread control. It draws the active sheet
// (headers, cells with their spans, colours, borders and cell types), the sheet tabs and scroll bars, lets the
// user select cells with the mouse and keys and edit them in place through the cell type's editor control,
// and raises the events the forms handle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    [ToolboxItem(true)]
    public partial class FpSpread : Control, ISupportInitialize
    {
        /// <summary>Designer code brackets its settings with these; the control applies them as they come.</summary>
        public void BeginInit() { }
        public void EndInit() { }
        readonly VScrollBar vbar = new VScrollBar();
        readonly HScrollBar hbar = new HScrollBar();
        int activeSheetIndex;
        readonly Dictionary<SheetView, Point> viewports = new Dictionary<SheetView, Point>(); // X = left column, Y = top row
        Control editor;
        BaseCellType editType;
        int editRow = -1, editCol = -1;
        bool stopping;
        readonly HashSet<Control> hooked = new HashSet<Control>();
        const int TabHeight = 22;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Sheets = new SheetViewCollection(this);
            NamedStyles = new NamedStyleCollection();
            TabStrip = new TabStrip();
            TabStripRatio = 0.5;
            BackColor = SystemColors.Control;
            vbar.Scroll += (s, e) => SetTop(e.NewValue);
            hbar.Scroll += (s, e) => SetLeft(e.NewValue);
            Controls.Add(vbar); Controls.Add(hbar);
        }

        // ---- events ----
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event ChangeEventHandler Change;
        public event EditorNotifyEventHandler EditChange;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboCloseUp;
        public event EditorNotifyEventHandler ComboSelChange;
        public event EditorNotifyEventHandler ComboDropDown;
        public event LeaveCellEventHandler LeaveCell;
        public event EnterCellEventHandler EnterCell;
        public event SheetTabClickEventHandler SheetTabClick;
        public event DialogKeyEventHandler DialogKey;
        public event EventHandler ActiveSheetChanged;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event EditModeStartingEventHandler EditModeStarting;
        public event TopChangeEventHandler TopChange;
        public event TextTipFetchEventHandler TextTipFetch;

        // ---- settings ----
        public SheetViewCollection Sheets { get; private set; }
        public NamedStyleCollection NamedStyles { get; private set; }
        public TabStrip TabStrip { get; private set; }
        public double TabStripRatio { get; set; }
        public bool TabStripInsertTab { get; set; }
        public TabStripPlacement TabStripPlacement { get { return placement; } set { placement = value; LayoutBars(); Invalidate(); } }
        TabStripPlacement placement;
        public TabStripPolicy TabStripPolicy { get { return tabPolicy; } set { tabPolicy = value; LayoutBars(); Invalidate(); } }
        TabStripPolicy tabPolicy;
        public Font TabStripFont { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get { return hPolicy; } set { hPolicy = value; LayoutBars(); } }
        ScrollBarPolicy hPolicy;
        public ScrollBarPolicy VerticalScrollBarPolicy { get { return vPolicy; } set { vPolicy = value; LayoutBars(); } }
        ScrollBarPolicy vPolicy;
        public ScrollBarPolicy VScrollBarPolicy { get { return VerticalScrollBarPolicy; } set { VerticalScrollBarPolicy = value; } }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public bool AllowCellOverflow { get; set; }
        public BorderCollapse BorderCollapse { get; set; }
        public ButtonDrawModes ButtonDrawMode { get; set; }
        public string About { get; set; }
        public bool AllowUserFormulas { get; set; }
        public Font ColumnFooterFont { get; set; }
        public Font RowHeaderFont { get; set; }
        /// <summary>With this on, a cell goes into edit mode as soon as it becomes active.</summary>
        public bool EditModePermanent { get; set; }
        /// <summary>With this on, the editor starts with its text selected, so typing replaces it.</summary>
        public bool EditModeReplace { get; set; }
        /// <summary>
        /// AllowDragDrop, AllowDragFill, AllowUserZoom, DoubleBuffering, RetainSelectionBlock, the
        /// split-box policies and the like are only stored in this stub, while Spread acts on them:
        /// for example, it zooms at the user's request and fills cells when they are dragged.
        /// </summary>
        public bool AllowDragDrop { get; set; }
        public bool AllowDragFill { get; set; }
        public bool AllowUserZoom { get; set; }
        public bool AutoClipboard { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        private object dataSource;
        /// <summary>Bound to a DataTable (or a DataView's or DataSet's first table), the first sheet shows its rows:
        /// one column a column of it, headed by the column's name.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // The table's values are copied into the first sheet once, when the property is
                // set, so later changes to the table do not reach the sheet in this stub. Spread's
                // bound sheet keeps reading from the data source.
                System.Data.DataTable t = value as System.Data.DataTable ?? (value as System.Data.DataView)?.Table
                    ?? ((value as System.Data.DataSet)?.Tables.Count > 0 ? ((System.Data.DataSet)value).Tables[0] : null);
                if (t == null || Sheets.Count == 0) return;
                SheetView sheet = Sheets[0];
                sheet.ColumnCount = t.Columns.Count;
                sheet.RowCount = t.Rows.Count;
                for (int c = 0; c < t.Columns.Count; c++)
                {
                    sheet.ColumnHeader.Cells[0, c].Text = t.Columns[c].ColumnName;
                    for (int r = 0; r < t.Rows.Count; r++) sheet.Cells[r, c].Value = t.Rows[r][c] is DBNull ? null : t.Rows[r][c];
                }
            }
        }
        public DoubleBuffering DoubleBuffering { get; set; }
        public Color GrayAreaColor { get; set; }
        public bool RetainSelectionBlock { get; set; }
        public ScrollTipPolicy ScrollTipPolicy { get; set; }
        public int TextTipDelay { get; set; }
        public TextTipPolicy TextTipPolicy { get; set; }

        /// <summary>True while a cell is edited; set, it starts or ends editing the active cell.</summary>
        public bool EditMode
        {
            get { return editor != null; }
            set { if (value) StartCellEditing(null, false); else StopCellEditing(); }
        }

        /// <summary>The control the active cell is edited with, or null.</summary>
        public Control EditingControl { get { return editor; } }

        public SheetView ActiveSheet
        {
            get { return Sheets.Count == 0 ? null : Sheets[Math.Max(0, Math.Min(activeSheetIndex, Sheets.Count - 1))]; }
            set { int i = Sheets.IndexOf(value); if (i >= 0) ActiveSheetIndex = i; }
        }

        public int ActiveSheetIndex
        {
            get { return Sheets.Count == 0 ? -1 : Math.Max(0, Math.Min(activeSheetIndex, Sheets.Count - 1)); }
            set
            {
                if (value < 0 || value >= Sheets.Count) return;
                StopCellEditing();
                bool changed = value != activeSheetIndex;
                activeSheetIndex = value;
                LayoutBars(); Invalidate();
                if (changed && ActiveSheetChanged != null) ActiveSheetChanged(this, EventArgs.Empty);
            }
        }

        internal void SheetsChanged()
        {
            if (activeSheetIndex >= Sheets.Count) activeSheetIndex = Math.Max(0, Sheets.Count - 1);
            LayoutBars(); Invalidate();
        }

        SpreadView View { get { return new SpreadView(this); } }

        // ---- geometry ----
        Point Viewport(SheetView s) { Point p; return viewports.TryGetValue(s, out p) ? p : Point.Empty; }
        int TopRow { get { SheetView s = ActiveSheet; return s == null ? 0 : Viewport(s).Y; } }
        int LeftColumn { get { SheetView s = ActiveSheet; return s == null ? 0 : Viewport(s).X; } }

        bool TabsShown { get { return TabStripPolicy == TabStripPolicy.Always || (TabStripPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1); } }
        /// <summary>
        /// Only Never hides a bar, so AsNeeded acts like Always in this stub, while Spread shows an
        /// AsNeeded bar only when the sheet does not fit.
        /// </summary>
        bool VBarShown { get { return VerticalScrollBarPolicy != ScrollBarPolicy.Never; } }
        bool HBarShown { get { return HorizontalScrollBarPolicy != ScrollBarPolicy.Never; } }

        Rectangle TabRect
        {
            get
            {
                if (!TabsShown) return Rectangle.Empty;
                if (TabStripPlacement == TabStripPlacement.Top) return new Rectangle(0, 0, Width, TabHeight);
                int w = HBarShown ? (int)(Width * Math.Max(0.1, Math.Min(1, TabStripRatio))) : Width;
                return new Rectangle(0, Height - TabHeight, w, TabHeight);
            }
        }

        /// <summary>The area the cells and headers are drawn in.</summary>
        Rectangle GridRect
        {
            get
            {
                int top = TabsShown && TabStripPlacement == TabStripPlacement.Top ? TabHeight : 0;
                bool bottomStrip = HBarShown || (TabsShown && TabStripPlacement != TabStripPlacement.Top);
                int bottom = Height - (bottomStrip ? Math.Max(TabHeight, SystemInformation.HorizontalScrollBarHeight) : 0);
                int right = Width - (VBarShown ? SystemInformation.VerticalScrollBarWidth : 0);
                return new Rectangle(0, top, Math.Max(0, right), Math.Max(0, bottom - top));
            }
        }

        void LayoutBars()
        {
            Rectangle g = GridRect;
            SheetView s = ActiveSheet;
            vbar.Visible = VBarShown;
            vbar.Bounds = new Rectangle(g.Right, g.Top, SystemInformation.VerticalScrollBarWidth, g.Height);
            hbar.Visible = HBarShown;
            int hx = TabsShown && TabStripPlacement != TabStripPlacement.Top ? TabRect.Right : 0;
            hbar.Bounds = new Rectangle(hx, g.Bottom, Math.Max(0, g.Right - hx), Height - g.Bottom);
            if (s != null)
            {
                vbar.Minimum = 0; vbar.Maximum = Math.Max(0, s.RowCount - 1); vbar.LargeChange = Math.Max(1, VisibleRows(s));
                vbar.Value = Math.Min(TopRow, vbar.Maximum);
                hbar.Minimum = 0; hbar.Maximum = Math.Max(0, s.ColumnCount - 1); hbar.LargeChange = Math.Max(1, VisibleColumns(s));
                hbar.Value = Math.Min(LeftColumn, hbar.Maximum);
            }
        }

        int VisibleRows(SheetView s)
        {
            Rectangle g = GridRect; float y = s.ColumnHeader.Height; int n = 0;
            for (int r = TopRow; r < s.RowCount && y < g.Height; r++) { y += s.Rows[r].Height; n++; }
            return n;
        }

        int VisibleColumns(SheetView s)
        {
            Rectangle g = GridRect; float x = s.RowHeader.Width; int n = 0;
            for (int c = LeftColumn; c < s.ColumnCount && x < g.Width; c++) { x += s.Columns[c].Width; n++; }
            return n;
        }

        void SetTop(int row)
        {
            SheetView s = ActiveSheet; if (s == null) return;
            int old = TopRow;
            row = Math.Max(0, Math.Min(row, Math.Max(0, s.RowCount - 1)));
            if (row == old) return;
            StopCellEditing();
            Point p = Viewport(s); p.Y = row; viewports[s] = p;
            LayoutBars(); Invalidate();
            if (TopChange != null) TopChange(this, new TopChangeEventArgs(old, row));
        }

        void SetLeft(int col)
        {
            SheetView s = ActiveSheet; if (s == null) return;
            col = Math.Max(0, Math.Min(col, Math.Max(0, s.ColumnCount - 1)));
            if (col == LeftColumn) return;
            StopCellEditing();
            Point p = Viewport(s); p.X = col; viewports[s] = p;
            LayoutBars(); Invalidate();
        }

        /// <summary>Shows the leftmost column of a viewport.</summary>
        public void SetViewportLeftColumn(int rowViewportIndex, int columnViewportIndex, int column) { SetLeft(column); }

        internal void ScrollIntoView(int row, int col)
        {
            SheetView s = ActiveSheet; if (s == null || !IsHandleCreated) return;
            if (row < TopRow) SetTop(row);
            else if (RowY(s, row) + s.Rows[row].Height > GridRect.Bottom) SetTop(row - Math.Max(0, VisibleRows(s) - 2));
            if (col < LeftColumn) SetLeft(col);
            else if (ColX(s, col) + s.Columns[col].Width > GridRect.Right) SetLeft(col - Math.Max(0, VisibleColumns(s) - 2));
        }

        float ColX(SheetView s, int c)
        {
            Rectangle g = GridRect;
            float x = g.Left + s.RowHeader.Width;
            int left = LeftColumn;
            if (c >= left) for (int i = left; i < c; i++) x += s.Columns[i].Width;
            else for (int i = c; i < left; i++) x -= s.Columns[i].Width;
            return x;
        }

        float RowY(SheetView s, int r)
        {
            Rectangle g = GridRect;
            float y = g.Top + s.ColumnHeader.Height;
            int top = TopRow;
            if (r >= top) for (int i = top; i < r; i++) y += s.Rows[i].Height;
            else for (int i = r; i < top; i++) y -= s.Rows[i].Height;
            return y;
        }

        Rectangle CellRect(SheetView s, int r, int c)
        {
            int rs = 1, cs = 1;
            CellData d = s.Data(r, c, false);
            if (d != null) { rs = d.RowSpan; cs = d.ColumnSpan; }
            float x = ColX(s, c), y = RowY(s, r), w = 0, h = 0;
            for (int i = 0; i < cs && c + i < s.ColumnCount; i++) w += s.Columns[c + i].Width;
            for (int i = 0; i < rs && r + i < s.RowCount; i++) h += s.Rows[r + i].Height;
            return new Rectangle((int)x, (int)y, (int)w, (int)h);
        }

        /// <summary>The rectangle of a cell, relative to the control.</summary>
        public Rectangle GetCellRectangle(int rowViewportIndex, int columnViewportIndex, int row, int column)
        {
            // The viewport indices are ignored because this stub draws one pane. In Spread they
            // choose the pane of a split sheet.
            SheetView s = ActiveSheet;
            return s == null ? Rectangle.Empty : CellRect(s, row, column);
        }

        /// <summary>Finds the cell under a point: (row, column), -1 for a header.</summary>
        bool HitTest(Point pt, out int row, out int col)
        {
            row = col = -2;
            SheetView s = ActiveSheet; Rectangle g = GridRect;
            if (s == null || !g.Contains(pt)) return false;
            float x = g.Left + s.RowHeader.Width, y = g.Top + s.ColumnHeader.Height;
            if (pt.X < x) col = -1;
            else for (int c = LeftColumn; c < s.ColumnCount; c++) { float w = s.Columns[c].Width; if (pt.X < x + w) { col = c; break; } x += w; }
            if (pt.Y < y) row = -1;
            else for (int r = TopRow; r < s.RowCount; r++) { float h = s.Rows[r].Height; if (pt.Y < y + h) { row = r; break; } y += h; }
            return row != -2 && col != -2;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutBars(); }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            SheetView s = ActiveSheet;
            Rectangle grid = GridRect;
            using (Brush b = new SolidBrush(s == null || s.GrayAreaBackColor.IsEmpty ? SystemColors.ControlDark : s.GrayAreaBackColor)) g.FillRectangle(b, grid);
            if (s != null) PaintSheet(g, s, grid);
            PaintTabs(g);
        }

        void PaintSheet(Graphics g, SheetView s, Rectangle grid)
        {
            g.SetClip(grid);
            float rh = s.RowHeader.Width, ch = s.ColumnHeader.Height;
            int top = TopRow, left = LeftColumn;
            int lastRow = top, lastCol = left;
            { float y = grid.Top + ch; while (lastRow < s.RowCount && y < grid.Bottom) { y += s.Rows[lastRow].Height; lastRow++; } }
            { float x = grid.Left + rh; while (lastCol < s.ColumnCount && x < grid.Right) { x += s.Columns[lastCol].Width; lastCol++; } }
            float sheetRight = ColX(s, lastCol), sheetBottom = RowY(s, lastRow);
            Rectangle cells = Rectangle.FromLTRB(grid.Left + (int)rh, grid.Top + (int)ch, Math.Min(grid.Right, (int)sheetRight), Math.Min(grid.Bottom, (int)sheetBottom));
            g.FillRectangle(Brushes.White, cells);

            // spans touching the visible area
            var covered = new Dictionary<long, Point>();
            for (int r = Math.Max(0, top - 60); r < lastRow; r++)
                foreach (var p in s.rows[r].Cells)
                {
                    CellData d = p.Value;
                    if (d.RowSpan <= 1 && d.ColumnSpan <= 1) continue;
                    for (int i = 0; i < d.RowSpan; i++) for (int j = 0; j < d.ColumnSpan; j++) covered[((long)(r + i) << 20) | (uint)(p.Key + j)] = new Point(p.Key, r);
                }

            Region clip = new Region(cells);
            g.Clip = clip;
            bool hLines = s.HorizontalGridLine == null || s.HorizontalGridLine.Type != GridLineType.None;
            bool vLines = s.VerticalGridLine == null || s.VerticalGridLine.Type != GridLineType.None;
            var drawn = new HashSet<long>();
            var borders = new List<KeyValuePair<IBorder, Rectangle>>();
            using (Pen gridPen = new Pen(Color.FromArgb(208, 215, 229)))
                for (int r = top; r < lastRow; r++)
                {
                    if (!s.rows[r].Visible) continue;
                    for (int c = left; c < lastCol; c++)
                    {
                        if (!s.cols[c].Visible) continue;
                        int ar = r, ac = c;
                        Point anchor;
                        if (covered.TryGetValue(((long)r << 20) | (uint)c, out anchor)) { ar = anchor.Y; ac = anchor.X; }
                        if (!drawn.Add(((long)ar << 20) | (uint)ac)) continue;
                        Rectangle rc = CellRect(s, ar, ac);
                        PaintCell(g, s, ar, ac, rc);
                        if (hLines) g.DrawLine(gridPen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        if (vLines) g.DrawLine(gridPen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                        IBorder border = s.BorderAt(ar, ac);
                        if (border != null) borders.Add(new KeyValuePair<IBorder, Rectangle>(border, rc));
                    }
                }
            foreach (var kv in borders) kv.Key.Paint(g, kv.Value);
            foreach (var shape in s.DrawingContainer.ContainedObjects) shape.Paint(g, (int)ColX(s, 0), (int)RowY(s, 0));

            // active cell
            if (s.ActiveRowIndex < s.RowCount && s.ActiveColumnIndex < s.ColumnCount && Focused || editor != null)
            {
                Point a = s.SpanAnchor(s.ActiveRowIndex, s.ActiveColumnIndex);
                Rectangle ar = CellRect(s, a.Y, a.X);
                using (Pen p = new Pen(Color.FromArgb(33, 115, 70), 2)) g.DrawRectangle(p, ar.X + 1, ar.Y + 1, ar.Width - 2, ar.Height - 2);
            }
            clip.Dispose();
            g.SetClip(grid);

            // headers
            Font hf = s.DefaultStyle.Font ?? Font;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {
                if (ch > 0)
                    for (int c = left; c < lastCol; c++)
                    {
                        if (!s.cols[c].Visible) continue;
                        Rectangle hr = new Rectangle((int)ColX(s, c), grid.Top, (int)s.Columns[c].Width, (int)ch);
                        ControlPaint.DrawButton(g, hr, c == s.ActiveColumnIndex ? ButtonState.Pushed | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                        string label = s.cols[c].Label ?? s.ColumnHeader.area.TextAt(0, c);
                        if (string.IsNullOrEmpty(label)) label = FormulaEngine.ColumnName(c);
                        g.DrawString(label, hf, Brushes.Black, hr, sf);
                    }
                if (rh > 0)
                    for (int r = top; r < lastRow; r++)
                    {
                        if (!s.rows[r].Visible) continue;
                        Rectangle hr = new Rectangle(grid.Left, (int)RowY(s, r), (int)rh, (int)s.Rows[r].Height);
                        ControlPaint.DrawButton(g, hr, r == s.ActiveRowIndex ? ButtonState.Pushed | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                        g.DrawString(s.rows[r].Label ?? (r + 1).ToString(), hf, Brushes.Black, hr, sf);
                    }
                if (rh > 0 && ch > 0) ControlPaint.DrawButton(g, new Rectangle(grid.Left, grid.Top, (int)rh, (int)ch), ButtonState.Flat);
            }
            g.ResetClip();
        }

        void PaintCell(Graphics g, SheetView s, int r, int c, Rectangle rc)
        {
            bool locked = s.Protect && s.LockedAt(r, c);
            Color back = s.BackColorAt(r, c);
            if (back.IsEmpty && locked && !s.LockBackColor.IsEmpty) back = s.LockBackColor;
            if (!back.IsEmpty && back.A > 0) using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
            Color fore = s.ForeColorAt(r, c);
            if (fore.IsEmpty && locked && !s.LockForeColor.IsEmpty) fore = s.LockForeColor;
            Appearance ap = new Appearance(s.FontAt(r, c) ?? Font, fore.IsEmpty ? Color.Black : fore, back);
            ICellType ict = s.CellTypeAt(r, c);
            BaseCellType ct = ict as BaseCellType;
            object value = s.ValueAt(r, c);
            if (ct != null && (ct.ClickOnly || ct.GetType().Assembly != typeof(FpSpread).Assembly))
                ct.PaintCell(g, rc, ap, value, false, locked, 1f);
            else
            {
                string text = ct != null ? ct.Format(value) : GeneralCellType.FormatGeneral(value, null, null);
                if (value is FormulaError) text = value.ToString();
                bool wrap = ct != null && ct.WordWrapping;
                BaseCellType.PaintText(g, rc, ap, text, s.HAlignAt(r, c), s.VAlignAt(r, c), wrap, value);
            }
            CellData d = s.Data(r, c, false);
            // PublicNotes is false, so a cell with a note is never marked in this stub, while
            // Spread marks such a cell with a small indicator in its corner.
            if (d != null && !string.IsNullOrEmpty(d.Note) && PublicNotes)
                using (Brush b = new SolidBrush(Color.Red)) g.FillPolygon(b, new[] { new Point(rc.Right - 6, rc.Top), new Point(rc.Right - 1, rc.Top), new Point(rc.Right - 1, rc.Top + 5) });
        }

        // notes are a debugging aid of the forms; their marks are not drawn
        const bool PublicNotes = false;

        List<Rectangle> TabRects(Graphics g)
        {
            var list = new List<Rectangle>();
            Rectangle tr = TabRect;
            if (tr.IsEmpty) return list;
            Font f = TabStripFont ?? Font;
            int x = tr.Left + 2;
            for (int i = 0; i < Sheets.Count; i++)
            {
                int w = (int)g.MeasureString(Sheets[i].SheetName ?? "", f).Width + 16;
                list.Add(new Rectangle(x, tr.Top, w, tr.Height - 1));
                x += w;
            }
            return list;
        }

        void PaintTabs(Graphics g)
        {
            Rectangle tr = TabRect;
            if (tr.IsEmpty) return;
            using (Brush b = new SolidBrush(TabStrip.BackColor)) g.FillRectangle(b, tr);
            Font f = TabStripFont ?? Font;
            List<Rectangle> rects = TabRects(g);
            g.SetClip(tr);
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                for (int i = 0; i < rects.Count; i++)
                {
                    Rectangle r = rects[i];
                    g.FillRectangle(i == ActiveSheetIndex ? Brushes.White : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r);
                    g.DrawString(Sheets[i].SheetName ?? "", i == ActiveSheetIndex ? new Font(f, FontStyle.Bold) : f, Brushes.Black, r, sf);
                }
            g.ResetClip();
        }

        // ---- mouse ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (TabRect.Contains(e.Location))
            {
                List<Rectangle> rects;
                using (Graphics g = CreateGraphics()) rects = TabRects(g);
                for (int i = 0; i < rects.Count; i++)
                    if (rects[i].Contains(e.Location))
                    {
                        StopCellEditing();
                        SheetTabClickEventArgs a = new SheetTabClickEventArgs(i);
                        if (SheetTabClick != null) SheetTabClick(this, a);
                        if (!a.Cancel) ActiveSheetIndex = i;
                        break;
                    }
                return;
            }
            int row, col;
            SheetView s = ActiveSheet;
            if (!HitTest(e.Location, out row, out col)) return;
            if (editor != null && (row != editRow || col != editCol)) StopCellEditing();
            if (row < 0 || col < 0)
            {
                if (CellClick != null && row == -1 && col >= 0) CellClick(this, new CellClickEventArgs(View, 0, col, e.X, e.Y, e.Button, true, false));
                if (CellClick != null && col == -1 && row >= 0) CellClick(this, new CellClickEventArgs(View, row, 0, e.X, e.Y, e.Button, false, true));
                return;
            }
            Point a0 = s.SpanAnchor(row, col);
            row = a0.Y; col = a0.X;
            CellClickEventArgs ce = new CellClickEventArgs(View, row, col, e.X, e.Y, e.Button, false, false);
            if (CellClick != null) CellClick(this, ce);
            if (s != ActiveSheet) return;
            // Only the active cell moves here; dragging or Shift-clicking selects no block of
            // cells, unlike in Spread.
            if (!MoveActiveCell(row, col)) return;
            if (e.Button == MouseButtons.Left) ClickCellType(s, row, col, e.Location);
            if (EditModePermanent) StartCellEditing(null, EditModeReplace);
        }

        /// <summary>Buttons, check boxes and option buttons act on a click.</summary>
        void ClickCellType(SheetView s, int row, int col, Point at)
        {
            BaseCellType ct = s.CellTypeAt(row, col) as BaseCellType;
            if (ct == null || !ct.ClickOnly) return;
            if (ct is ButtonCellType)
            {
                if (!(s.Protect && s.LockedAt(row, col)) && ButtonClicked != null) ButtonClicked(this, new EditorNotifyEventArgs(View, null, row, col));
                return;
            }
            if (s.Protect && s.LockedAt(row, col)) return;
            object old = s.ValueAt(row, col), nv;
            MultiOptionCellType mo = ct as MultiOptionCellType;
            if (mo != null)
            {
                Rectangle[] rs = mo.OptionRects(CellRect(s, row, col));
                int i = Array.FindIndex(rs, r => r.Contains(at));
                if (i < 0) return;
                nv = mo.ValueOf(i);
            }
            else nv = ct.Click(old);
            if (Equals(Convert.ToString(old), Convert.ToString(nv))) return;
            s.Data(row, col, true).Value = nv;
            s.Touch();
            if (ButtonClicked != null) ButtonClicked(this, new EditorNotifyEventArgs(View, null, row, col));
            ct.OnEditorValueChanged(this);
            if (Change != null) Change(this, new ChangeEventArgs(View, row, col));
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, col;
            SheetView s = ActiveSheet;
            if (!HitTest(e.Location, out row, out col) || row < 0 || col < 0) return;
            Point a = s.SpanAnchor(row, col);
            if (CellDoubleClick != null) CellDoubleClick(this, new CellClickEventArgs(View, a.Y, a.X, e.X, e.Y, e.Button, false, false));
            if (editor == null && s == ActiveSheet) StartCellEditing(null, false);
        }

        ToolTip tip;
        Point tipCell = new Point(-1, -1);

        /// <summary>With a text-tip policy set, hovering a cell raises TextTipFetch and shows the tip it asks for
        /// (its TipText, or the cell's text).</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (TextTipPolicy == TextTipPolicy.Off || TextTipFetch == null) return;
            int row, col;
            if (!HitTest(e.Location, out row, out col) || row < 0 || col < 0) { tipCell = new Point(-1, -1); if (tip != null) tip.Hide(this); return; }
            if (tipCell == new Point(col, row)) return;
            tipCell = new Point(col, row);
            if (tip != null) tip.Hide(this);
            TextTipFetchEventArgs a = new TextTipFetchEventArgs(row, col);
            TextTipFetch(this, a);
            string text = a.TipText ?? ActiveSheet.TextAt(row, col);
            if (!a.ShowTip || string.IsNullOrEmpty(text)) return;
            if (tip == null) tip = new ToolTip();
            tip.InitialDelay = TextTipDelay;
            if (a.WrapText && a.TipWidth > 0)
                using (Graphics g = CreateGraphics())
                {
                    // breaks the text into lines no wider than TipWidth
                    var lines = new System.Text.StringBuilder(); string line = "";
                    foreach (char ch in text)
                    {
                        if (g.MeasureString(line + ch, Font).Width > a.TipWidth) { lines.AppendLine(line); line = ""; }
                        line += ch;
                    }
                    text = lines.Append(line).ToString();
                }
            tip.Show(text, this, e.X + 12, e.Y + 16, 5000);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetTop(TopRow - Math.Sign(e.Delta) * 3);
        }

        /// <summary>Moves the active cell as the user does, raising LeaveCell and EnterCell.</summary>
        bool MoveActiveCell(int row, int col)
        {
            SheetView s = ActiveSheet;
            if (s == null) return false;
            row = Math.Max(0, Math.Min(row, s.RowCount - 1)); col = Math.Max(0, Math.Min(col, s.ColumnCount - 1));
            if (row == s.ActiveRowIndex && col == s.ActiveColumnIndex) return true;
            StopCellEditing();
            LeaveCellEventArgs le = new LeaveCellEventArgs(View, s.ActiveRowIndex, s.ActiveColumnIndex, row, col);
            if (LeaveCell != null) LeaveCell(this, le);
            if (le.Cancel) return false;
            s.ActiveRowIndex = row; s.ActiveColumnIndex = col;
            ScrollIntoView(row, col);
            if (EnterCell != null) EnterCell(this, new EnterCellEventArgs(View, row, col));
            Invalidate();
            return true;
        }

        // ---- keys ----
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.Tab: case Keys.Escape: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (editor != null && ContainsFocus && HandleKey(keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && HandleKey(e.KeyData)) e.Handled = true;
        }

        /// <summary>Raises DialogKey, then moves or edits as the key says.</summary>
        bool HandleKey(Keys keyData)
        {
            SheetView s = ActiveSheet;
            if (s == null) return false;
            Keys code = keyData & Keys.KeyCode;
            bool nav = code == Keys.Enter || code == Keys.Tab || code == Keys.Escape || code == Keys.Up || code == Keys.Down || code == Keys.Left || code == Keys.Right || code == Keys.F2 || code == Keys.Delete;
            if (!nav) return false;
            if (editor != null && (code == Keys.Left || code == Keys.Right || code == Keys.Delete)) return false;
            DialogKeyEventArgs de = new DialogKeyEventArgs(keyData);
            if (DialogKey != null) DialogKey(this, de);
            if (de.Handled || s != ActiveSheet) return true;
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            switch (code)
            {
                case Keys.Escape: CancelCellEditing(); return true;
                case Keys.F2: StartCellEditing(null, false); return true;
                case Keys.Delete:
                    if (!(s.Protect && s.LockedAt(r, c)) && s.ValueAt(r, c) != null && string.IsNullOrEmpty(s.Cells[r, c].Formula))
                    {
                        s.Data(r, c, true).Value = null; s.Touch();
                        if (Change != null) Change(this, new ChangeEventArgs(View, r, c));
                    }
                    return true;
                // Enter ends editing and stays: the forms that want Enter to move send a Tab from their DialogKey handler
                case Keys.Enter: StopCellEditing(); return true;
                case Keys.Tab: StopCellEditing(); Step(0, (keyData & Keys.Shift) != 0 ? -1 : 1); return true;
                case Keys.Up: StopCellEditing(); Step(-1, 0); return true;
                case Keys.Down: StopCellEditing(); Step(1, 0); return true;
                case Keys.Left: Step(0, -1); return true;
                case Keys.Right: Step(0, 1); return true;
            }
            return false;
        }

        /// <summary>Moves to the next visible, focusable cell in a direction.</summary>
        void Step(int dr, int dc)
        {
            SheetView s = ActiveSheet;
            Point a = s.SpanAnchor(s.ActiveRowIndex, s.ActiveColumnIndex);
            CellData d = s.Data(a.Y, a.X, false);
            int r = dr > 0 ? a.Y + (d == null ? 1 : d.RowSpan) : a.Y + dr, c = dc > 0 ? a.X + (d == null ? 1 : d.ColumnSpan) : a.X + dc;
            if (dr == 0) r = s.ActiveRowIndex;
            if (dc == 0) c = s.ActiveColumnIndex;
            while (r >= 0 && r < s.RowCount && c >= 0 && c < s.ColumnCount)
            {
                Point p = s.SpanAnchor(r, c);
                if (s.rows[p.Y].Visible && s.cols[p.X].Visible && s.Cells[p.Y, p.X].CanFocus && (p.Y != a.Y || p.X != a.X))
                {
                    if (MoveActiveCell(p.Y, p.X) && EditModePermanent) StartCellEditing(null, EditModeReplace);
                    return;
                }
                r += dr; c += dc;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editor != null || char.IsControl(e.KeyChar)) return;
            if (StartCellEditing(null, true))
            {
                TextBoxBase tb = editor as TextBoxBase;
                ComboBox cb = editor as ComboBox;
                if (tb != null) { tb.Text = e.KeyChar.ToString(); tb.SelectionStart = tb.TextLength; }
                else if (cb != null && cb.DropDownStyle != ComboBoxStyle.DropDownList) { cb.Text = e.KeyChar.ToString(); cb.SelectionStart = cb.Text.Length; }
                e.Handled = true;
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- editing ----
        /// <summary>Puts the active cell into edit mode; false when it is locked or cannot be edited.</summary>
        public bool StartCellEditing(EventArgs e, bool selectAll)
        {
            SheetView s = ActiveSheet;
            if (s == null || editor != null || s.RowCount == 0 || s.ColumnCount == 0) return editor != null;
            Point a = s.SpanAnchor(s.ActiveRowIndex, s.ActiveColumnIndex);
            int r = a.Y, c = a.X;
            if (s.Protect && s.LockedAt(r, c) || !s.Cells[r, c].CanFocus) return false;
            BaseCellType ct = s.CellTypeAt(r, c) as BaseCellType ?? new GeneralCellType();
            if (ct.ClickOnly) return false;
            EditModeStartingEventArgs se = new EditModeStartingEventArgs(r, c);
            if (EditModeStarting != null) EditModeStarting(this, se);
            if (se.Cancel) return false;
            Appearance ap = new Appearance(s.FontAt(r, c) ?? Font, s.ForeColorAt(r, c), s.BackColorAt(r, c));
            Control ctl = ct.GetEditorControl(ap, 1f);
            if (ctl == null) return false;
            editType = ct; editRow = r; editCol = c;
            editOld = s.Data(r, c, false) == null ? null : s.Data(r, c, false).Value;
            if (ct.OwnsEditor(ctl)) ct.SetEditorValue(s.ValueAt(r, c));
            Rectangle rc = CellRect(s, r, c);
            rc.Inflate(-2, -2);
            if (ctl is ComboBox) { rc.Y = rc.Y + (rc.Height - ctl.Height) / 2; }
            else if (ctl is TextBox && !((TextBox)ctl).Multiline) { int h = ctl.PreferredSize.Height; if (h < rc.Height) rc.Y += (rc.Height - h) / 2; }
            if (ct.OwnsEditor(ctl)) ctl.Bounds = rc;
            else { ctl.Location = rc.Location; ctl.Width = rc.Width; } // a cell type's own control keeps its height
            if (!hooked.Contains(ctl)) { Hook(ctl); hooked.Add(ctl); }
            editor = ctl;
            if (ctl.Parent != this) Controls.Add(ctl);
            ctl.Visible = true;
            ctl.BringToFront();
            ctl.Focus();
            ct.StartEditing(e, selectAll, AutoClipboard);
            if (EditModeOn != null) EditModeOn(this, EventArgs.Empty);
            return true;
        }

        void Hook(Control ctl)
        {
            // the cell holds what is typed while EditChange runs (its handlers total the cells); Escape puts the old value back
            ctl.TextChanged += (o, e) => { if (o == editor && EditChange != null) { CommitEditor(false); EditChange(this, new EditorNotifyEventArgs(View, editor, editRow, editCol)); } };
            ComboBox cb = ctl as ComboBox;
            if (cb != null)
            {
                cb.SelectedIndexChanged += (o, e) =>
                {
                    if (o != editor || editType == null) return;
                    BaseCellType type = editType; // a ComboSelChange handler may end the edit
                    CommitEditor(false);
                    if (ComboSelChange != null) ComboSelChange(this, new EditorNotifyEventArgs(View, editor, editRow, editCol));
                    type.OnEditorValueChanged(o);
                };
                cb.DropDown += (o, e) => { if (o == editor && ComboDropDown != null) ComboDropDown(this, new EditorNotifyEventArgs(View, editor, editRow, editCol)); };
                cb.DropDownClosed += (o, e) => { if (o == editor && ComboCloseUp != null) ComboCloseUp(this, new EditorNotifyEventArgs(View, editor, editRow, editCol)); };
            }
        }

        /// <summary>Writes the editor's value into the cell; raises Change when it differs.</summary>
        void CommitEditor(bool raise)
        {
            SheetView s = ActiveSheet;
            if (s == null || editType == null || !editType.OwnsEditor(editor)) return;
            object nv = editType.GetEditorValue();
            object old = s.Data(editRow, editCol, false) == null ? null : s.Data(editRow, editCol, false).Value;
            string ot = editType.Format(old), nt = editType.Format(nv);
            if (ot == nt && Equals(old == null, nv == null || (nv is string && (string)nv == ""))) return;
            s.Data(editRow, editCol, true).Value = nv is string && (string)nv == "" && old == null ? null : nv;
            s.Touch();
            if (raise && Change != null) Change(this, new ChangeEventArgs(View, editRow, editCol));
            else pendingChange = true;
        }

        bool pendingChange;

        /// <summary>Ends editing: the editor's value goes into the cell and Change is raised if it changed.</summary>
        public bool StopCellEditing()
        {
            if (editor == null || stopping) return false;
            stopping = true;
            try
            {
                int r = editRow, c = editCol;
                bool pending = pendingChange;
                pendingChange = false;
                CommitEditor(true);
                if (pending && Change != null) Change(this, new ChangeEventArgs(View, r, c));
                EndEditor(false);
                return true;
            }
            finally { stopping = false; }
        }

        object editOld;

        void CancelCellEditing()
        {
            if (editor == null) return;
            if (pendingChange) { ActiveSheet.Data(editRow, editCol, true).Value = editOld; ActiveSheet.Touch(); }
            pendingChange = false;
            EndEditor(true);
        }

        void EndEditor(bool cancel)
        {
            Control ctl = editor;
            BaseCellType ct = editType;
            editor = null; editType = null;
            if (ct != null) { if (cancel) ct.CancelEditing(); else ct.StopEditing(); }
            if (ctl != null) { bool f = ctl.ContainsFocus; ctl.Visible = false; if (f) Focus(); }
            editRow = editCol = -1;
            if (EditModeOff != null) EditModeOff(this, EventArgs.Empty);
            Invalidate();
        }
    }
}
