// Stand-in for the FarPoint Spread for WinForms control (namespaces FarPoint.Win, FarPoint.Win.Spread and below,
// FarPoint.Excel, FarPoint.PluginCalendar.WinForms), written from the project's own calls: only the types and
// members the project uses, doing the real work (sheet model, in-place editing, formulas, layout files, Excel
// through NPOI HSSF, printing through System.Drawing.Printing). It is not the vendor's library.
//
// This file: FarPoint.Win (borders, appearance, pictures and the shared enums).
using System;
using System.Drawing;

namespace FarPoint.Win
{
    public enum ComplexBorderSideStyle { None, ThinLine, HairLine, SolidLine, Double, Dotted, Medium, ThreadedLine, ThinDashDot, MediumLine, MediumDotted, Solid, DoubleLine }
    public enum ButtonAlign { Right, Left }
    public enum RadioOrientation { Horizontal, Vertical, Auto }
    public enum AutoSearch { None, SingleCharacter, MultipleCharacter }
    public enum VisualStyles { Auto, On, Off }
    public enum ButtonTextAlign { TextRightPictLeft, TextLeftPictRight, TextBottomPictTop, TextTopPictBottom }
    public enum Centering { None, Horizontal, Vertical, Both }
    public enum BackStyle { Opaque, Transparent }
    public enum DoubleBuffering { Auto, Always, Never }
    public enum RenderStyle { Normal, Stretch, Tile, StretchAndScale }

    /// <summary>A cell border: draws itself inside a cell rectangle.</summary>
    public interface IBorder
    {
        void Paint(Graphics g, Rectangle r);
    }

    /// <summary>One side of a complex border: a line style, a colour and a width.</summary>
    public class ComplexBorderSide
    {
        internal ComplexBorderSideStyle Style { get; private set; }
        internal Color Color { get; private set; }
        internal int Width { get; private set; }

        public ComplexBorderSide(ComplexBorderSideStyle style) : this(style, Color.Black) { }
        public ComplexBorderSide(ComplexBorderSideStyle style, Color color)
        {
            Style = style; Color = color;
            Width = style == ComplexBorderSideStyle.Medium || style == ComplexBorderSideStyle.MediumLine || style == ComplexBorderSideStyle.MediumDotted ? 2 : 1;
        }
        public ComplexBorderSide(Color color, int width) { Style = width > 0 ? ComplexBorderSideStyle.ThinLine : ComplexBorderSideStyle.None; Color = color; Width = width; }

        internal bool Visible { get { return Style != ComplexBorderSideStyle.None && Width > 0; } }

        internal void Draw(Graphics g, int x1, int y1, int x2, int y2)
        {
            if (!Visible) return;
            using (Pen p = new Pen(Color.IsEmpty ? Color.Black : Color, Width))
            {
                switch (Style)
                {
                    case ComplexBorderSideStyle.Dotted:
                    case ComplexBorderSideStyle.MediumDotted:
                    case ComplexBorderSideStyle.HairLine: p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                    case ComplexBorderSideStyle.ThinDashDot: p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                }
                g.DrawLine(p, x1, y1, x2, y2);
                if (Style == ComplexBorderSideStyle.Double || Style == ComplexBorderSideStyle.DoubleLine)
                {
                    if (x1 == x2) g.DrawLine(p, x1 + (x1 > 0 ? -2 : 2), y1, x2 + (x1 > 0 ? -2 : 2), y2);
                    else g.DrawLine(p, x1, y1 + 2, x2, y2 + 2);
                }
            }
        }
    }

    /// <summary>A border with its own side for left, top, right and bottom.</summary>
    public class ComplexBorder : IBorder
    {
        internal ComplexBorderSide Left { get; private set; }
        internal ComplexBorderSide Top { get; private set; }
        internal ComplexBorderSide Right { get; private set; }
        internal ComplexBorderSide Bottom { get; private set; }

        /// <summary>One side for all four, or the sides in the order left, top, right, bottom.</summary>
        public ComplexBorder(params ComplexBorderSide[] sides)
        {
            ComplexBorderSide none = new ComplexBorderSide(ComplexBorderSideStyle.None);
            if (sides == null || sides.Length == 0) { Left = Top = Right = Bottom = none; return; }
            if (sides.Length == 1) { Left = Top = Right = Bottom = sides[0]; return; }
            Left = sides.Length > 0 ? sides[0] : none;
            Top = sides.Length > 1 ? sides[1] : none;
            Right = sides.Length > 2 ? sides[2] : none;
            Bottom = sides.Length > 3 ? sides[3] : none;
        }

        public void Paint(Graphics g, Rectangle r)
        {
            Left.Draw(g, r.Left, r.Top, r.Left, r.Bottom - 1);
            Top.Draw(g, r.Left, r.Top, r.Right - 1, r.Top);
            Right.Draw(g, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            Bottom.Draw(g, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }
    }

    /// <summary>A border that draws nothing.</summary>
    public class EmptyBorder : IBorder
    {
        public EmptyBorder() { }
        public void Paint(Graphics g, Rectangle r) { }
    }

    /// <summary>An image and how it is laid out.</summary>
    public class Picture
    {
        public Picture() { }
        public Image Image { get; set; }
        public RenderStyle Style { get; set; }
    }
}
