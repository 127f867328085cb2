// Stand-in for FarPoint Spread for WinForms (see Win.cs): FpSpread.Open reads a layout file. The vendor's
// layout format is not used; the project's layout files are written in this plain XML format:
//
// <FpSpread>
//   <Sheet Name="登记表" RowCount="20" ColumnCount="8" Protect="true" ReferenceStyle="A1"
//          RowHeaderVisible="false" ColumnHeaderVisible="false" Tag="101" Font="宋体,9">
//                                        (Tag: a number is kept as an int; Font: the sheet's default style, its cells' and headers')
//     <Column Index="0" Width="120" Label="" Visible="true" Locked="true" CellType="Number" ... />
//     <Row Index="0" Height="24" Visible="true" Locked="true" />
//     <Cell Row="2" Column="1" Text="..." Value="..." Formula="SUM(B3:B9)" Locked="false"
//           RowSpan="1" ColumnSpan="2" Tag="1" Note="" BackColor="#FFFFC0" ForeColor="Red"
//           HAlign="Left|Center|Right" VAlign="Top|Center|Bottom" Font="宋体,9,Bold" Border="Thin|Medium|None"
//           CellType="Text|General|Number|Currency|ComboBox|CheckBox|DateTime|Button|MultiOption"
//           DecimalPlaces="2" Min="0" Max="999" Items="是|否" ItemData="Y|N" EditorValue="Index" Editable="false"
//           Format="yyyy-MM-dd" WordWrap="true" MaxLength="20" CanFocus="true" />
//   </Sheet>
// </FpSpread>
//
// Row and Column are zero-based. Text goes through the cell type (as Cell.Text does); Value is kept as given
// (a number becomes a double). A Row or Column element's settings apply to its cells that set none.
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        /// <summary>Replaces the sheets with those of a layout file (format above).</summary>
        public void Open(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            StopCellEditing();
            Sheets.Clear();
            foreach (XmlElement se in doc.DocumentElement.SelectNodes("Sheet"))
                Sheets.Add(ReadSheet(se));
            activeSheetIndex = 0;
            LayoutBars(); Invalidate();
        }

        static string A(XmlElement e, string name) { return e.HasAttribute(name) ? e.GetAttribute(name) : null; }
        static bool? B(XmlElement e, string name) { string v = A(e, name); if (v == null) return null; return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase); }
        static int I(XmlElement e, string name, int d) { int v; return int.TryParse(A(e, name), out v) ? v : d; }
        static float F(XmlElement e, string name, float d) { float v; return float.TryParse(A(e, name), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : d; }

        internal static SheetView ReadSheet(XmlElement se)
        {
            SheetView s = new SheetView();
            s.SheetName = A(se, "Name") ?? "Sheet1";
            s.RowCount = I(se, "RowCount", s.RowCount);
            s.ColumnCount = I(se, "ColumnCount", s.ColumnCount);
            s.Protect = B(se, "Protect") ?? true;
            if (A(se, "ReferenceStyle") == "R1C1") s.ReferenceStyle = ReferenceStyle.R1C1;
            s.RowHeaderVisible = B(se, "RowHeaderVisible") ?? true;
            s.ColumnHeaderVisible = B(se, "ColumnHeaderVisible") ?? true;
            if (A(se, "Tag") != null) { int t; s.Tag = int.TryParse(A(se, "Tag"), out t) ? (object)t : A(se, "Tag"); }
            if (A(se, "Font") != null) s.DefaultStyle.Font = MakeFont(A(se, "Font"));
            s.AutoCalculation = false;
            foreach (XmlElement ce in se.SelectNodes("Column"))
            {
                Column c = s.Columns[I(ce, "Index", 0)];
                c.Width = F(ce, "Width", c.Width);
                if (A(ce, "Label") != null) c.Label = A(ce, "Label");
                if (B(ce, "Visible") == false) c.Visible = false;
                if (B(ce, "Locked").HasValue) c.Locked = B(ce, "Locked").Value;
                if (A(ce, "CellType") != null) c.CellType = MakeCellType(ce);
            }
            foreach (XmlElement re in se.SelectNodes("Row"))
            {
                Row r = s.Rows[I(re, "Index", 0)];
                r.Height = F(re, "Height", r.Height);
                if (B(re, "Visible") == false) r.Visible = false;
                if (B(re, "Locked").HasValue) r.Locked = B(re, "Locked").Value;
                if (A(re, "CellType") != null) r.CellType = MakeCellType(re);
            }
            foreach (XmlElement ce in se.SelectNodes("Cell"))
            {
                Cell c = s.Cells[I(ce, "Row", 0), I(ce, "Column", 0)];
                if (A(ce, "CellType") != null) c.CellType = MakeCellType(ce);
                if (B(ce, "Locked").HasValue) c.Locked = B(ce, "Locked").Value;
                if (B(ce, "CanFocus").HasValue) c.CanFocus = B(ce, "CanFocus").Value;
                if (A(ce, "RowSpan") != null) c.RowSpan = I(ce, "RowSpan", 1);
                if (A(ce, "ColumnSpan") != null) c.ColumnSpan = I(ce, "ColumnSpan", 1);
                if (A(ce, "Tag") != null) c.Tag = A(ce, "Tag");
                if (A(ce, "Note") != null) c.Note = A(ce, "Note");
                if (A(ce, "BackColor") != null) c.BackColor = ColorTranslator.FromHtml(A(ce, "BackColor"));
                if (A(ce, "ForeColor") != null) c.ForeColor = ColorTranslator.FromHtml(A(ce, "ForeColor"));
                if (A(ce, "HAlign") != null) c.HorizontalAlignment = (CellHorizontalAlignment)Enum.Parse(typeof(CellHorizontalAlignment), A(ce, "HAlign"), true);
                if (A(ce, "VAlign") != null) c.VerticalAlignment = (CellVerticalAlignment)Enum.Parse(typeof(CellVerticalAlignment), A(ce, "VAlign"), true);
                if (A(ce, "Font") != null) c.Font = MakeFont(A(ce, "Font"));
                if (A(ce, "Border") != null) c.Border = MakeBorder(A(ce, "Border"));
                if (A(ce, "Value") != null)
                {
                    double d;
                    string v = A(ce, "Value");
                    c.Value = double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : v;
                }
                if (A(ce, "Text") != null) c.Text = A(ce, "Text");
                if (A(ce, "Formula") != null) c.Formula = A(ce, "Formula");
            }
            s.AutoCalculation = true;
            return s;
        }

        static Font MakeFont(string spec)
        {
            string[] p = spec.Split(',');
            float size = 9;
            if (p.Length > 1) float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out size);
            FontStyle st = FontStyle.Regular;
            for (int i = 2; i < p.Length; i++) { FontStyle f; if (Enum.TryParse(p[i].Trim(), true, out f)) st |= f; }
            return new Font(p[0].Trim(), size, st);
        }

        static IBorder MakeBorder(string spec)
        {
            switch (spec.ToLowerInvariant())
            {
                case "none": return new EmptyBorder();
                case "medium": return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.MediumLine));
                default: return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
            }
        }

        static ICellType MakeCellType(XmlElement e)
        {
            string[] items = A(e, "Items") == null ? new string[0] : A(e, "Items").Split('|');
            string[] data = A(e, "ItemData") == null ? null : A(e, "ItemData").Split('|');
            // a list's value: its index where the code reads an int, else the chosen item's data or text
            EditorValue value = A(e, "EditorValue") == "Index" ? EditorValue.Index : data != null ? EditorValue.ItemData : EditorValue.String;
            switch (A(e, "CellType"))
            {
                case "Number":
                case "Currency":
                    return new NumberCellType
                    {
                        DecimalPlaces = I(e, "DecimalPlaces", 2),
                        ShowSeparator = A(e, "CellType") == "Currency",
                        MinimumValue = F(e, "Min", -99999999999999f),
                        MaximumValue = A(e, "Max") == null ? 99999999999999 : F(e, "Max", 0)
                    };
                case "ComboBox":
                    return new ComboBoxCellType { Items = items, ItemData = data, EditorValue = value, Editable = B(e, "Editable") ?? false };
                case "MultiOption":
                    return new MultiOptionCellType { Items = items, ItemData = data, EditorValue = value };
                case "CheckBox": return new CheckBoxCellType();
                case "DateTime":
                    return new DateTimeCellType { DateTimeFormat = DateTimeFormat.UserDefined, UserDefinedFormat = A(e, "Format") ?? "yyyy-MM-dd" };
                case "Button": return new ButtonCellType { Text = A(e, "Text") };
                case "General": return new GeneralCellType { WordWrap = B(e, "WordWrap") ?? false, FormatString = A(e, "Format") };
                default: return new TextCellType { WordWrap = B(e, "WordWrap") ?? false, MaxLength = I(e, "MaxLength", 0) };
            }
        }
    }
}
