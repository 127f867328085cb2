// Stand-in for FarPoint Spread for WinForms (see Win.cs): the enums, event arguments and delegates of
// FarPoint.Win.Spread and the small namespaces the project names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right, Distributed }
    public enum CellVerticalAlignment { General, Top, Center, Bottom, Distributed }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    /// <summary>
    /// Only None and Flat exist in this stub, whereas Spread's GridLineType also has Raised and
    /// Lowered.
    /// </summary>
    public enum GridLineType { None, Flat }
    public enum PrintHeader { UseSheetSetting, Show, Hide }
    public enum NonEmptyItemFlag { Data, Style, Tag }
    public enum SplitBoxPolicy { AsNeeded, Always, Never }
    public enum PrintOrientation { Auto, Portrait, Landscape }
    public enum PrintPageOrder { Auto, DownThenOver, OverThenDown }
    public enum BorderCollapse { Separate, Collapse }
    [Flags] public enum ButtonDrawModes { CurrentCell = 1, CurrentRow = 2, CurrentColumn = 4, AlwaysPrimaryButton = 8 }
    public enum TabStripButtonPolicy { AsNeeded, Always, Never }
    public enum TabStripPlacement { Bottom, Top }
    public enum TabStripPolicy { AsNeeded, Always, Never }
    [Flags] public enum KeyboardOptions { None = 0, AllowArrowKeysAcrossProtectBoundary = 1, AllowTabKeyAcrossProtectBoundary = 2, AllowVerticalTab = 4 }
    [Flags] public enum DialogOptions { None = 0, DialogBox = 1, CommandBar = 2 }
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }
    public enum NoteIndicatorPosition { TopRight, TopLeft, BottomRight, BottomLeft }
    public enum AutoFitStyle { None, Columns }
    public enum ScrollTipPolicy { Off, Vertical, Horizontal, Both }
    public enum TextTipPolicy { Off, Fixed, Floating, FixedFocusOnly, FloatingFocusOnly }

    /// <summary>The look a cell is painted or edited with.</summary>
    public class Appearance
    {
        public Appearance() { }
        internal Appearance(Font font, Color foreColor, Color backColor) { Font = font; ForeColor = foreColor; BackColor = backColor; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>Grid line settings of a sheet.</summary>
    public class GridLine
    {
        public GridLine(GridLineType type) { Type = type; }
        internal GridLineType Type { get; private set; }
    }

    /// <summary>The sheet-tab strip of an FpSpread.</summary>
    public class TabStrip
    {
        public TabStripButtonPolicy ButtonPolicy { get; set; }
        public Color BackColor { get; set; } = SystemColors.Control;
    }

    /// <summary>The view of an FpSpread that the event arguments carry.</summary>
    public class SpreadView
    {
        public SpreadView(FpSpread spread) { Owner = spread; }
        internal FpSpread Owner { get; private set; }
        internal SheetView Sheet { get { return Owner == null ? null : Owner.ActiveSheet; } }
    }

    public class CellClickEventArgs : EventArgs
    {
        internal CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
        { View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader; }
        internal SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int X { get; private set; }
        internal int Y { get; private set; }
        internal MouseButtons Button { get; private set; }
        public bool ColumnHeader { get; private set; }
        internal bool RowHeader { get; private set; }
    }

    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        internal SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column) { View = view; EditingControl = editingControl; Row = row; Column = column; }
        internal SpreadView View { get; private set; }
        internal Control EditingControl { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public class LeaveCellEventArgs : EventArgs
    {
        public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn) { View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn; }
        internal SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int NewRow { get; private set; }
        internal int NewColumn { get; private set; }
        public bool Cancel { get; set; }
    }

    public class EnterCellEventArgs : EventArgs
    {
        internal EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        internal SpreadView View { get; private set; }
        internal int Row { get; private set; }
        internal int Column { get; private set; }
    }

    public class SheetTabClickEventArgs : EventArgs
    {
        internal SheetTabClickEventArgs(int sheetTabIndex) { SheetTabIndex = sheetTabIndex; }
        internal int SheetTabIndex { get; private set; }
        internal bool Cancel { get; set; }
    }

    public class EditModeStartingEventArgs : EventArgs
    {
        internal EditModeStartingEventArgs(int row, int column) { Row = row; Column = column; }
        internal int Row { get; private set; }
        internal int Column { get; private set; }
        internal bool Cancel { get; set; }
    }

    public class DialogKeyEventArgs : KeyEventArgs
    {
        internal DialogKeyEventArgs(Keys keyData) : base(keyData) { }
    }

    public class TopChangeEventArgs : EventArgs
    {
        internal TopChangeEventArgs(int oldTop, int newTop) { OldTop = oldTop; NewTop = newTop; }
        internal int OldTop { get; private set; }
        internal int NewTop { get; private set; }
    }

    public class TextTipFetchEventArgs : EventArgs
    {
        internal TextTipFetchEventArgs(int row, int column) { Row = row; Column = column; }
        internal int Row { get; private set; }
        internal int Column { get; private set; }
        public bool ShowTip { get; set; }
        internal string TipText { get; set; }
        public int TipWidth { get; set; }
        public bool WrapText { get; set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);
    public delegate void SheetTabClickEventHandler(object sender, SheetTabClickEventArgs e);
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);
    public delegate void DialogKeyEventHandler(object sender, DialogKeyEventArgs e);
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);
    public delegate void TextTipFetchEventHandler(object sender, TextTipFetchEventArgs e);
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionPolicy { Single, Range, MultiRange }
    public enum SelectionUnit { Cell, Row, Column }
    public enum MergePolicy { None, Always, Restricted }
}

namespace FarPoint.Win.Spread.DrawingSpace
{
    public enum Sizing { None, Height, Width, HeightAndWidth }
    public enum Moving { None, Vertical, Horizontal, HorizontalAndVertical }

    /// <summary>A rectangle with a picture, drawn over the cells of a sheet.</summary>
    public class RectangleShape
    {
        public RectangleShape() { }
        public Picture BackgroundImage { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public bool CanPrint { get; set; } = true;
        public Moving CanMove { get; set; }
        public bool CanFocus { get; set; }
        public bool CanRenderText { get; set; }
        public Sizing CanSize { get; set; }
        public bool CancelMouse { get; set; }
        public Color PictureTransparencyColor { get; set; }
        public Color BackColor { get; set; }
        public Color ShapeOutlineColor { get; set; }

        internal void Paint(Graphics g, int originX, int originY)
        {
            Rectangle r = new Rectangle(originX + Left, originY + Top, Width, Height);
            if (BackColor.A > 0) using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
            if (BackgroundImage != null && BackgroundImage.Image != null)
            {
                if (PictureTransparencyColor.A > 0)
                {
                    var ia = new System.Drawing.Imaging.ImageAttributes();
                    ia.SetColorKey(PictureTransparencyColor, PictureTransparencyColor);
                    g.DrawImage(BackgroundImage.Image, r, 0, 0, BackgroundImage.Image.Width, BackgroundImage.Image.Height, GraphicsUnit.Pixel, ia);
                }
                else g.DrawImage(BackgroundImage.Image, r);
            }
            if (ShapeOutlineColor.A > 0) using (Pen p = new Pen(ShapeOutlineColor)) g.DrawRectangle(p, r);
        }
    }

    /// <summary>The shapes a sheet holds.</summary>
    public class DrawingContainer
    {
        public ShapeCollection ContainedObjects { get; } = new ShapeCollection();
    }

    public class ShapeCollection : List<RectangleShape>
    {
        /// <summary>Adds a shape; the flag (keep it in view) has no effect here.</summary>
        public void Add(RectangleShape shape, bool keepInView) { Add(shape); }
    }
}

namespace FarPoint.Excel
{
    public enum ExcelOpenFlags { NoFlagsSet = 0, None = 0, DataOnly = 1 }
}

namespace FarPoint.PluginCalendar.WinForms
{
    public enum HeaderStyle { Flat, Standard }
}
