// Stand-in for FarPoint Spread for WinForms (see Win.cs): cell types. Each one formats a value into the text
// the cell shows, reads typed text back into a value, paints the cell and hands out the editor control that
// FpSpread places over the cell while it is edited.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.PluginCalendar.WinForms;

namespace FarPoint.Win.Spread.CellType
{
    public enum EditorValue { String, Index, ItemData }
    public enum DateTimeFormat { ShortDate, LongDate, TimeOnly, ShortDateWithTime, UserDefined }
    public enum ListResizeColumns { None, FitWidestItem, Both }

    public interface ICellType { }

    public interface IEditor
    {
        object GetEditorValue();
    }

    /// <summary>What every cell type shares: formatting, parsing, painting and the editor.</summary>
    [Serializable]
    public abstract class BaseCellType : ICellType, IEditor, ISerializable
    {
        [NonSerialized] Control editor;
        [NonSerialized] object lastEditorValue;

        public event EventHandler EditorValueChanged;

        internal virtual string Format(object value) { return GeneralCellType.FormatGeneral(value, null, null); }
        internal virtual object Parse(string text) { return text; }
        internal virtual bool WordWrapping { get { return false; } }
        /// <summary>Cell types such as buttons and check boxes act on a click and have no editor.</summary>
        internal virtual bool ClickOnly { get { return false; } }
        internal virtual object Click(object value) { return value; }

        internal void OnEditorValueChanged(object sender) { if (EditorValueChanged != null) EditorValueChanged(sender, EventArgs.Empty); }
        internal bool OwnsEditor(Control c) { return c != null && c == editor; }

        /// <summary>The control FpSpread places over the cell while it is edited.</summary>
        public virtual Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            if (editor == null || editor.IsDisposed) editor = CreateEditor();
            if (appearance != null)
            {
                if (appearance.Font != null) editor.Font = appearance.Font;
                editor.ForeColor = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
                editor.BackColor = appearance.BackColor.IsEmpty || appearance.BackColor.A < 255 ? SystemColors.Window : appearance.BackColor;
            }
            return editor;
        }

        internal virtual Control CreateEditor() { return new TextBox { BorderStyle = BorderStyle.None, Multiline = WordWrapping }; }

        /// <summary>Puts a cell's value into the editor.</summary>
        internal virtual void SetEditorValue(object value)
        {
            lastEditorValue = value;
            if (editor != null) editor.Text = Format(value);
        }

        /// <summary>The value the editor holds now.</summary>
        public virtual object GetEditorValue()
        {
            if (editor == null) return lastEditorValue;
            return Parse(editor.Text);
        }

        public virtual void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            TextBox tb = editor as TextBox;
            if (tb != null) { if (selectAll) tb.SelectAll(); else tb.SelectionStart = tb.TextLength; }
        }

        public virtual bool StopEditing() { return true; }
        public virtual void CancelEditing() { }
        public virtual Cursor GetReservedCursor(object o) { return null; }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { info.AddValue("type", GetType().FullName); }

        /// <summary>Paints the cell's value as text.</summary>
        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintText(g, r, appearance, Format(value), CellHorizontalAlignment.General, CellVerticalAlignment.Center, WordWrapping, value);
        }

        internal static void PaintText(Graphics g, Rectangle r, Appearance ap, string text, CellHorizontalAlignment h, CellVerticalAlignment v, bool wrap, object value)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (StringFormat sf = new StringFormat())
            {
                if (h == CellHorizontalAlignment.General) h = value is double || value is decimal || value is int ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;
                sf.Alignment = h == CellHorizontalAlignment.Center || h == CellHorizontalAlignment.Distributed ? StringAlignment.Center : h == CellHorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = v == CellVerticalAlignment.Top ? StringAlignment.Near : v == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.None;
                Rectangle t = Rectangle.Inflate(r, -2, -1);
                using (Brush b = new SolidBrush(ap == null || ap.ForeColor.IsEmpty ? Color.Black : ap.ForeColor))
                    g.DrawString(text, ap == null || ap.Font == null ? Control.DefaultFont : ap.Font, b, t, sf);
            }
        }

        internal static double? ToDouble(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is DateTime) return ((DateTime)value).ToOADate();
            if (value is IConvertible && !(value is string)) { try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); } catch { return null; } }
            double d;
            string s = value.ToString().Trim().Replace(",", "").Replace("￥", "").Replace("¥", "");
            if (s.Length == 0) return null;
            bool pct = s.EndsWith("%");
            if (pct) s = s.Substring(0, s.Length - 1);
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return pct ? d / 100 : d;
            return null;
        }
    }

    /// <summary>Text, shown as typed.</summary>
    [Serializable]
    public class TextCellType : BaseCellType
    {
        public TextCellType() { }
        public bool WordWrap { get; set; }
        public int MaxLength { get; set; }
        internal override bool WordWrapping { get { return WordWrap; } }
        internal override string Format(object value) { return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture); }
        internal override object Parse(string text) { return text; }
        internal override Control CreateEditor()
        {
            TextBox tb = (TextBox)base.CreateEditor();
            if (MaxLength > 0) tb.MaxLength = MaxLength;
            return tb;
        }
        public override Control GetEditorControl(Appearance appearance, float zoomFactor) { return base.GetEditorControl(appearance, zoomFactor); }
        public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard) { base.StartEditing(e, selectAll, autoClipboard); }
        public override bool StopEditing() { return base.StopEditing(); }
        public override void CancelEditing() { base.CancelEditing(); }
        public override Cursor GetReservedCursor(object o) { return base.GetReservedCursor(o); }
        public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        { base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor); }
    }

    /// <summary>Rich text: kept and shown as plain text.</summary>
    [Serializable]
    public class RichTextCellType : TextCellType
    {
        public RichTextCellType() { WordWrap = true; }
    }

    /// <summary>Any value: numbers in general form (or FormatString), everything else as text.</summary>
    [Serializable]
    public class GeneralCellType : BaseCellType
    {
        public GeneralCellType() { }
        public bool WordWrap { get; set; }
        public string FormatString { get; set; }
        public NumberFormatInfo NumberFormat { get; set; }
        internal override bool WordWrapping { get { return WordWrap; } }
        internal override string Format(object value) { return FormatGeneral(value, FormatString, NumberFormat); }

        internal static string FormatGeneral(object value, string format, NumberFormatInfo nfi)
        {
            if (value == null || value is DBNull) return "";
            if (value is double || value is float || value is decimal)
            {
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d)) return "#DIV/0!";
                if (!string.IsNullOrEmpty(format)) return d.ToString(format, (IFormatProvider)nfi ?? CultureInfo.InvariantCulture);
                return Math.Round(d, 10).ToString("G15", CultureInfo.InvariantCulture);
            }
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Numbers with a fixed count of decimals.</summary>
    [Serializable]
    public class NumberCellType : BaseCellType
    {
        public NumberCellType() { DecimalPlaces = 2; MaximumValue = 99999999999999; MinimumValue = -99999999999999; }
        public int DecimalPlaces { get; set; }
        public double MaximumValue { get; set; }
        public double MinimumValue { get; set; }
        public bool ShowSeparator { get; set; }
        public float SpinDecimalIncrement { get; set; }

        internal override string Format(object value)
        {
            double? d = ToDouble(value);
            if (d == null) return value == null ? "" : value.ToString();
            if (double.IsNaN(d.Value) || double.IsInfinity(d.Value)) return "#DIV/0!";
            return d.Value.ToString((ShowSeparator ? "N" : "F") + Math.Max(0, DecimalPlaces), CultureInfo.InvariantCulture);
        }

        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            double? d = ToDouble(text);
            if (d == null) return text;
            double v = Math.Round(Math.Max(MinimumValue, Math.Min(MaximumValue, d.Value)), Math.Max(0, Math.Min(15, DecimalPlaces)));
            return v;
        }
    }

    /// <summary>A drop-down list; with EditorValue.ItemData the cell's value is the ItemData of the item shown.</summary>
    [Serializable]
    public class ComboBoxCellType : BaseCellType
    {
        public ComboBoxCellType() { Items = new string[0]; }
        public string[] Items { get; set; }
        public string[] ItemData { get; set; }
        public bool Editable { get; set; }
        public EditorValue EditorValue { get; set; }
        public ButtonAlign ButtonAlign { get; set; }
        public AutoSearch AutoSearch { get; set; }
        ListBox listControl;
        /// <summary>A list box whose items become the drop-down's items.</summary>
        public ListBox ListControl
        {
            get { return listControl; }
            set { listControl = value; if (value != null) Items = value.Items.Cast<object>().Select(o => Convert.ToString(o)).ToArray(); }
        }

        internal string[] Data { get { return ItemData != null && ItemData.Length > 0 ? ItemData : Items; } }

        internal override string Format(object value)
        {
            if (value == null) return "";
            string[] items = Items ?? new string[0];
            if (EditorValue == EditorValue.Index)
            {
                int i;
                if (int.TryParse(Convert.ToString(value), out i) && i >= 0 && i < items.Length) return items[i];
                return "";
            }
            if (EditorValue == EditorValue.ItemData)
            {
                int i = Array.IndexOf(Data, Convert.ToString(value));
                if (i >= 0 && i < items.Length) return items[i];
            }
            return Convert.ToString(value);
        }

        internal override object Parse(string text)
        {
            if (text == null) return null;
            string[] items = Items ?? new string[0];
            int i = Array.IndexOf(items, text);
            if (EditorValue == EditorValue.Index) return i >= 0 ? (object)i : null;
            if (EditorValue == EditorValue.ItemData)
            {
                if (i >= 0 && i < Data.Length) return Data[i];
                if (Array.IndexOf(Data, text) >= 0) return text;
            }
            return text;
        }

        internal override Control CreateEditor()
        {
            // ItemHeight: list rows tall enough for a line of Chinese text (Mono leaves out a line taller than its row)
            ComboBox cb = new ComboBox { DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, ItemHeight = 18 };
            return cb;
        }

        internal override void SetEditorValue(object value)
        {
            ComboBox cb = GetEditorControl(null, 1) as ComboBox;
            cb.DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            cb.Items.Clear();
            cb.Items.AddRange((Items ?? new string[0]).Cast<object>().ToArray());
            string t = Format(value);
            int i = Array.IndexOf(Items ?? new string[0], t);
            if (i >= 0) cb.SelectedIndex = i;
            else if (Editable) cb.Text = t;
        }

        public override object GetEditorValue()
        {
            ComboBox cb = GetEditorControl(null, 1) as ComboBox;
            if (EditorValue == EditorValue.Index) return cb.SelectedIndex >= 0 ? (object)cb.SelectedIndex : null;
            return Parse(cb.SelectedIndex >= 0 ? (string)cb.SelectedItem : cb.Text);
        }
    }

    /// <summary>A drop-down list showing rows of a data table; the value is the DataColumn of the row chosen.</summary>
    [Serializable]
    public class MultiColumnComboBoxCellType : BaseCellType
    {
        public MultiColumnComboBoxCellType() { }
        public object DataSourceList { get; set; }
        public int DataColumn { get; set; }
        public int ColumnEdit { get; set; }
        public int ListWidth { get; set; }
        public AutoSearch AutoSearch { get; set; }
        public ListResizeColumns ListResizeColumns { get; set; }

        DataTable Table
        {
            get
            {
                if (DataSourceList is DataTable) return (DataTable)DataSourceList;
                if (DataSourceList is DataView) return ((DataView)DataSourceList).Table;
                if (DataSourceList is DataSet && ((DataSet)DataSourceList).Tables.Count > 0) return ((DataSet)DataSourceList).Tables[0];
                return null;
            }
        }

        internal override Control CreateEditor() { return new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FlatStyle = FlatStyle.Flat, ItemHeight = 18 }; }

        internal override void SetEditorValue(object value)
        {
            ComboBox cb = GetEditorControl(null, 1) as ComboBox;
            cb.Items.Clear();
            DataTable t = Table;
            if (t != null)
                foreach (DataRow r in t.Rows)
                    cb.Items.Add(string.Join("  ", t.Columns.Cast<DataColumn>().Select(c => Convert.ToString(r[c]))));
            cb.Text = Format(value);
        }

        public override object GetEditorValue()
        {
            ComboBox cb = GetEditorControl(null, 1) as ComboBox;
            DataTable t = Table;
            if (t != null && cb.SelectedIndex >= 0 && cb.SelectedIndex < t.Rows.Count && DataColumn < t.Columns.Count)
                return Convert.ToString(t.Rows[cb.SelectedIndex][DataColumn]);
            return cb.Text;
        }
    }

    /// <summary>A check box; the value is a bool.</summary>
    [Serializable]
    public class CheckBoxCellType : BaseCellType
    {
        public CheckBoxCellType() { }
        public ButtonTextAlign TextAlign { get; set; }
        public string TextTrue { get; set; }
        public string TextFalse { get; set; }
        internal override bool ClickOnly { get { return true; } }
        internal static bool IsTrue(object v)
        {
            if (v == null) return false;
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
        internal override object Click(object value) { return !IsTrue(value); }
        internal override string Format(object value) { return value == null ? "" : IsTrue(value) ? (TextTrue ?? "True") : (TextFalse ?? "False"); }
        internal override object Parse(string text) { return string.IsNullOrEmpty(text) ? (object)null : (text == TextTrue || IsTrue(text)); }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            Rectangle box = new Rectangle(r.Left + 3, r.Top + (r.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(g, box, IsTrue(value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
            string t = IsTrue(value) ? TextTrue : TextFalse;
            if (!string.IsNullOrEmpty(t))
                PaintText(g, new Rectangle(box.Right + 2, r.Top, Math.Max(0, r.Right - box.Right - 2), r.Height), appearance, t, CellHorizontalAlignment.Left, CellVerticalAlignment.Center, false, null);
        }
    }

    /// <summary>A push button inside the cell; a click raises FpSpread.ButtonClicked.</summary>
    [Serializable]
    public class ButtonCellType : BaseCellType
    {
        public ButtonCellType() { }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color ButtonColor2 { get; set; }
        public Color DarkColor { get; set; }
        public Color LightColor { get; set; }
        public BackStyle BackgroundStyle { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public int ShadowSize { get; set; }
        public bool UseVisualStyleBackColor { get; set; }
        internal override bool ClickOnly { get { return true; } }
        internal override string Format(object value) { return Text ?? ""; }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            Rectangle b = Rectangle.Inflate(r, -1, -1);
            if (b.Width <= 0 || b.Height <= 0) return;
            Color c1 = ButtonColor.IsEmpty ? SystemColors.Control : ButtonColor;
            Color c2 = ButtonColor2.IsEmpty ? c1 : ButtonColor2;
            using (Brush br = new LinearGradientBrush(b, c1, c2, GradientMode)) g.FillRectangle(br, b);
            ControlPaint.DrawBorder3D(g, b, Border3DStyle.Raised);
            PaintText(g, b, new Appearance(appearance == null ? null : appearance.Font, TextColor.IsEmpty ? Color.Black : TextColor, Color.Empty), Text, CellHorizontalAlignment.Center, CellVerticalAlignment.Center, false, null);
        }
    }

    /// <summary>A row of option buttons; the value is the index, the text or the ItemData of the one chosen.</summary>
    [Serializable]
    public class MultiOptionCellType : BaseCellType
    {
        public MultiOptionCellType() { Items = new string[0]; }
        public string[] Items { get; set; }
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public RadioOrientation Orientation { get; set; }
        internal override bool ClickOnly { get { return true; } }

        internal int IndexOf(object value)
        {
            if (value == null) return -1;
            string s = Convert.ToString(value);
            if (EditorValue == EditorValue.Index) { int i; return int.TryParse(s, out i) ? i : -1; }
            if (EditorValue == EditorValue.ItemData && ItemData != null) return Array.IndexOf(ItemData, s);
            return Array.IndexOf(Items, s);
        }

        internal object ValueOf(int i)
        {
            if (i < 0 || i >= Items.Length) return null;
            if (EditorValue == EditorValue.Index) return i;
            if (EditorValue == EditorValue.ItemData && ItemData != null && i < ItemData.Length) return ItemData[i];
            return Items[i];
        }

        internal override string Format(object value) { int i = IndexOf(value); return i >= 0 && i < Items.Length ? Items[i] : ""; }
        internal override object Parse(string text) { int i = Array.IndexOf(Items, text); return i >= 0 ? ValueOf(i) : (ItemData != null && Array.IndexOf(ItemData, text) >= 0 ? text : null); }

        internal Rectangle[] OptionRects(Rectangle r)
        {
            int n = Math.Max(1, Items.Length);
            Rectangle[] rs = new Rectangle[Items.Length];
            bool vertical = Orientation == RadioOrientation.Vertical;
            for (int i = 0; i < Items.Length; i++)
                rs[i] = vertical ? new Rectangle(r.Left, r.Top + i * r.Height / n, r.Width, r.Height / n)
                                 : new Rectangle(r.Left + i * r.Width / n, r.Top, r.Width / n, r.Height);
            return rs;
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            int sel = IndexOf(value);
            Rectangle[] rs = OptionRects(r);
            for (int i = 0; i < rs.Length; i++)
            {
                Rectangle box = new Rectangle(rs[i].Left + 2, rs[i].Top + (rs[i].Height - 12) / 2, 12, 12);
                ControlPaint.DrawRadioButton(g, box, i == sel ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                PaintText(g, new Rectangle(box.Right + 1, rs[i].Top, Math.Max(0, rs[i].Right - box.Right - 1), rs[i].Height), appearance, Items[i], CellHorizontalAlignment.Left, CellVerticalAlignment.Center, false, null);
            }
        }
    }

    /// <summary>Dates (and times); the value is a DateTime.</summary>
    [Serializable]
    public class DateTimeCellType : BaseCellType
    {
        public DateTimeCellType() { MinimumDate = DateTime.MinValue; MaximumDate = DateTime.MaxValue; }
        public DateTime DateDefault { get; set; }
        public DateTime TimeDefault { get; set; }
        public Calendar Calendar { get; set; }
        public Color CalendarSurroundingDaysColor { get; set; }
        public TimeSpan MaximumTime { get; set; }
        public DateTime MinimumDate { get; set; }
        public DateTime MaximumDate { get; set; }
        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; }
        public HeaderStyle CalendarMonthHeaderStyle { get; set; }
        public HeaderStyle CalendarYearHeaderStyle { get; set; }
        public bool SpinButton { get; set; }
        public bool WordWrap { get; set; }

        /// <summary>
        /// Each format maps to a fixed pattern here, which Format and Parse apply in the invariant
        /// culture, so LongDate always gives year, month and day with Chinese characters; the
        /// library takes ShortDate and LongDate from the date patterns of the current culture.
        /// </summary>
        string Pattern
        {
            get
            {
                switch (DateTimeFormat)
                {
                    case DateTimeFormat.UserDefined: return string.IsNullOrEmpty(UserDefinedFormat) ? "yyyy-MM-dd" : UserDefinedFormat;
                    case DateTimeFormat.LongDate: return "yyyy年M月d日";
                    case DateTimeFormat.TimeOnly: return "HH:mm:ss";
                    case DateTimeFormat.ShortDateWithTime: return "yyyy-MM-dd HH:mm:ss";
                    default: return "yyyy-MM-dd";
                }
            }
        }

        internal override string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime) return ((DateTime)value).ToString(Pattern, CultureInfo.InvariantCulture);
            DateTime d;
            if (DateTime.TryParse(Convert.ToString(value), out d)) return d.ToString(Pattern, CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            DateTime d;
            if (DateTime.TryParseExact(text.Trim(), Pattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text.Trim(), out d)) return d;
            return text;
        }
    }
}
