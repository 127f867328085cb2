// Stand-in for FarPoint Spread for WinForms (see Win.cs): the formula engine. It parses what the project's
// formulas use: numbers, strings, + - * / ^ & %, comparisons, parentheses, A1 references (with $) and R1C1
// references (R[-1]C, R2C3), ranges, and the functions SUM, ROUND, ROUNDUP, ROUNDDOWN, IF, IFERROR, ABS, MAX,
// MIN, AVERAGE, COUNT, INT, AND, OR, NOT. Formula cells compute when read; a change on the sheet makes them
// compute again (SheetView.AutoCalculation).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace FarPoint.Win.Spread
{
    internal sealed class FormulaError
    {
        public readonly string Text;
        public FormulaError(string text) { Text = text; }
        public override string ToString() { return Text; }
        public static readonly FormulaError Div0 = new FormulaError("#DIV/0!"), Value = new FormulaError("#VALUE!"),
            Ref = new FormulaError("#REF!"), Name = new FormulaError("#NAME?");
    }

    internal sealed class RangeRef
    {
        public int R1, C1, R2, C2;
        public RangeRef(int r1, int c1, int r2, int c2) { R1 = Math.Min(r1, r2); R2 = Math.Max(r1, r2); C1 = Math.Min(c1, c2); C2 = Math.Max(c1, c2); }
    }

    internal sealed class FormulaException : Exception { public FormulaException(string m) : base(m) { } }

    internal static class FormulaEngine
    {
        // A1 reference (not part of a name or a function call) or R1C1 reference
        static readonly Regex A1 = new Regex(@"(?<![A-Za-z0-9_\]])(\$?)([A-Za-z]{1,3})(\$?)(\d+)(?![A-Za-z0-9_(\[])", RegexOptions.Compiled);

        public static bool ParseA1(string s, out int row, out int col)
        {
            row = col = -1;
            Match m = Regex.Match(s ?? "", @"^\$?([A-Za-z]{1,3})\$?(\d+)$");
            if (!m.Success) return false;
            col = ColumnIndex(m.Groups[1].Value); row = int.Parse(m.Groups[2].Value) - 1;
            return row >= 0;
        }

        public static int ColumnIndex(string letters)
        {
            int c = 0;
            foreach (char ch in letters.ToUpperInvariant()) c = c * 26 + (ch - 'A' + 1);
            return c - 1;
        }

        public static string ColumnName(int c)
        {
            string s = "";
            c++;
            while (c > 0) { int m = (c - 1) % 26; s = (char)('A' + m) + s; c = (c - 1) / 26; }
            return s;
        }

        // ---- rewriting references (outside string literals) ----
        static string MapRefs(string formula, Func<Match, string> map)
        {
            string[] parts = formula.Split('"');
            for (int i = 0; i < parts.Length; i += 2) parts[i] = A1.Replace(parts[i], m => map(m));
            return string.Join("\"", parts);
        }

        /// <summary>Moves the row numbers of references at or below a row by delta (rows inserted or removed).</summary>
        public static string ShiftRows(string formula, int at, int delta)
        {
            return MapRefs(formula, m =>
            {
                int row = int.Parse(m.Groups[4].Value) - 1;
                if (row < at) return m.Value;
                int nr = row + delta;
                if (delta < 0 && row < at - delta) nr = at; // the row referenced was removed
                if (nr < 0) nr = 0;
                return m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value + (nr + 1);
            });
        }

        /// <summary>Moves the relative references of a formula copied by (dRows, dColumns).</summary>
        public static string Offset(string formula, int dRows, int dColumns)
        {
            if (dRows == 0 && dColumns == 0) return formula;
            return MapRefs(formula, m =>
            {
                int col = ColumnIndex(m.Groups[2].Value), row = int.Parse(m.Groups[4].Value) - 1;
                if (m.Groups[1].Value == "") col += dColumns;
                if (m.Groups[3].Value == "") row += dRows;
                if (col < 0 || row < 0) return "#REF!";
                return m.Groups[1].Value + ColumnName(col) + m.Groups[3].Value + (row + 1);
            });
        }

        // ---- evaluation ----
        public static object Evaluate(SheetView sheet, string formula, int row, int col)
        {
            try
            {
                Parser p = new Parser(formula, sheet, row, col);
                object v = p.ParseExpression();
                p.ExpectEnd();
                v = Deref(sheet, v);
                if (v is FormulaError) return v;
                if (v is bool || v is string || v == null) return v;
                return v;
            }
            catch (FormulaException) { return FormulaError.Name; }
        }

        internal static object Deref(SheetView sheet, object v)
        {
            RangeRef r = v as RangeRef;
            if (r == null) return v;
            if (r.R1 == r.R2 && r.C1 == r.C2) return sheet.ValueAt(r.R1, r.C1);
            return FormulaError.Value;
        }

        internal static double Num(SheetView sheet, object v)
        {
            v = Deref(sheet, v);
            if (v is FormulaError) throw new ErrorValue((FormulaError)v);
            if (v == null) return 0;
            if (v is string && ((string)v).Trim() == "") return 0;
            double? d = CellType.BaseCellType.ToDouble(v);
            if (d == null) throw new ErrorValue(FormulaError.Value);
            return d.Value;
        }

        internal sealed class ErrorValue : Exception { public readonly FormulaError Error; public ErrorValue(FormulaError e) { Error = e; } }

        sealed class Parser
        {
            readonly string s; int i;
            readonly SheetView sheet; readonly int row, col;
            public Parser(string text, SheetView sheet, int row, int col) { s = text; this.sheet = sheet; this.row = row; this.col = col; }

            void Ws() { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }
            bool Eat(string t) { Ws(); if (string.CompareOrdinal(s, i, t, 0, t.Length) == 0) { i += t.Length; return true; } return false; }
            public void ExpectEnd() { Ws(); if (i < s.Length) throw new FormulaException("Unexpected " + s.Substring(i)); }

            // errors flow as values so IFERROR can catch them
            object Guard(Func<object> f) { try { return f(); } catch (ErrorValue e) { return e.Error; } }

            public object ParseExpression()
            {
                object a = Concat();
                while (true)
                {
                    string op = null;
                    foreach (string o in new[] { "<>", "<=", ">=", "=", "<", ">" }) if (Eat(o)) { op = o; break; }
                    if (op == null) return a;
                    object b = Concat();
                    object x = a, y = b;
                    a = Guard(() => Compare(op, Deref(sheet, x), Deref(sheet, y)));
                }
            }

            object Compare(string op, object x, object y)
            {
                if (x is FormulaError) return x; if (y is FormulaError) return y;
                int c;
                // a number typed into a text cell compares as a number against a number
                double? dx = x == null ? 0 : CellType.BaseCellType.ToDouble(x);
                double? dy = y == null ? 0 : CellType.BaseCellType.ToDouble(y);
                if (x is string && y is string || (dx == null || dy == null))
                    c = string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture) ?? "", Convert.ToString(y, CultureInfo.InvariantCulture) ?? "", StringComparison.OrdinalIgnoreCase);
                else c = dx.Value.CompareTo(dy.Value);
                switch (op)
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    default: return c >= 0;
                }
            }

            object Concat()
            {
                object a = Additive();
                while (Eat("&"))
                {
                    object b = Additive(), x = a;
                    a = Guard(() => Str(x) + Str(b));
                }
                return a;
            }

            string Str(object v)
            {
                v = Deref(sheet, v);
                if (v is FormulaError) throw new ErrorValue((FormulaError)v);
                if (v is double) return ((double)v).ToString("G15", CultureInfo.InvariantCulture);
                return Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
            }

            object Additive()
            {
                object a = Term();
                while (true)
                {
                    bool plus;
                    Ws();
                    if (Eat("+")) plus = true; else if (Eat("-")) plus = false; else return a;
                    object b = Term(), x = a;
                    a = Guard(() => plus ? Num(sheet, x) + Num(sheet, b) : Num(sheet, x) - Num(sheet, b));
                }
            }

            object Term()
            {
                object a = Unary();
                while (true)
                {
                    bool mul;
                    if (Eat("*")) mul = true; else if (Eat("/")) mul = false; else return a;
                    object b = Unary(), x = a;
                    a = Guard(() =>
                    {
                        double p = Num(sheet, x), q = Num(sheet, b);
                        if (mul) return p * q;
                        if (q == 0) throw new ErrorValue(FormulaError.Div0);
                        return p / q;
                    });
                }
            }

            object Unary()
            {
                if (Eat("-")) { object v = Unary(); return Guard(() => -Num(sheet, v)); }
                if (Eat("+")) return Unary();
                object a = Postfix();
                if (Eat("^")) { object b = Unary(), x = a; return Guard(() => Math.Pow(Num(sheet, x), Num(sheet, b))); }
                return a;
            }

            object Postfix()
            {
                object a = Primary();
                while (Eat("%")) { object x = a; a = Guard(() => Num(sheet, x) / 100); }
                return a;
            }

            object Primary()
            {
                Ws();
                if (i >= s.Length) throw new FormulaException("Unexpected end");
                char ch = s[i];
                if (ch == '(') { i++; object v = ParseExpression(); if (!Eat(")")) throw new FormulaException(") expected"); return v; }
                if (ch == '"')
                {
                    StringBuilder sb = new StringBuilder(); i++;
                    while (i < s.Length) { if (s[i] == '"') { if (i + 1 < s.Length && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; } break; } sb.Append(s[i++]); }
                    i++;
                    return sb.ToString();
                }
                if (char.IsDigit(ch) || ch == '.')
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'E' || s[i] == 'e') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    return double.Parse(s.Substring(st, i - st), CultureInfo.InvariantCulture);
                }
                if (ch == '#') { Match em = Regex.Match(s.Substring(i), @"^#[A-Z/0]+[!?]"); if (em.Success) { i += em.Length; return new FormulaError(em.Value); } }
                object r = Reference();
                if (r != null)
                {
                    if (Eat(":"))
                    {
                        RangeRef b = Reference() as RangeRef;
                        RangeRef a = (RangeRef)r;
                        if (b == null) throw new FormulaException("Range end expected");
                        return new RangeRef(a.R1, a.C1, b.R2, b.C2);
                    }
                    return r;
                }
                // A reference to another sheet, such as Sheet2!A1, ends in #NAME? here: the name
                // stops at the '!', and the rest then fails ExpectEnd. Spread resolves such
                // references to the named sheet.
                Match nm = Regex.Match(s.Substring(i), @"^[A-Za-z_][A-Za-z0-9_.]*");
                if (!nm.Success) throw new FormulaException("Unexpected " + s.Substring(i));
                i += nm.Length;
                string name = nm.Value.ToUpperInvariant();
                if (Eat("("))
                {
                    List<Func<object>> args = new List<Func<object>>();
                    // arguments are parsed now and evaluated through closures so IF and IFERROR stay lazy
                    if (!Eat(")"))
                    {
                        do { int st = i; object v = ParseExpression(); args.Add(() => v); } while (Eat(","));
                        if (!Eat(")")) throw new FormulaException(") expected");
                    }
                    return Guard(() => Functions.Call(sheet, name, args.Select(a => a()).ToList()));
                }
                if (name == "TRUE") return true;
                if (name == "FALSE") return false;
                return FormulaError.Name;
            }

            object Reference()
            {
                Ws();
                Match m = Regex.Match(s.Substring(i), @"^[Rr](\[-?\d+\]|\d+)?[Cc](\[-?\d+\]|\d+)?(?![A-Za-z0-9_(])");
                if (m.Success)
                {
                    i += m.Length;
                    int r = R1C1Part(m.Groups[1].Value, row), c = R1C1Part(m.Groups[2].Value, col);
                    return new RangeRef(r, c, r, c);
                }
                m = Regex.Match(s.Substring(i), @"^\$?([A-Za-z]{1,3})\$?(\d+)(?![A-Za-z0-9_(])");
                if (m.Success)
                {
                    i += m.Length;
                    int c = ColumnIndex(m.Groups[1].Value), r = int.Parse(m.Groups[2].Value) - 1;
                    if (r < 0) throw new FormulaException("Bad row");
                    return new RangeRef(r, c, r, c);
                }
                return null;
            }

            static int R1C1Part(string p, int current)
            {
                if (p == "") return current;
                if (p.StartsWith("[")) return current + int.Parse(p.Substring(1, p.Length - 2));
                return int.Parse(p) - 1;
            }
        }
    }

    internal static class Functions
    {
        static IEnumerable<object> Flatten(SheetView sheet, IEnumerable<object> args, bool fromRangesOnlyNumbers)
        {
            foreach (object a in args)
            {
                RangeRef r = a as RangeRef;
                if (r == null) { yield return a; continue; }
                for (int row = r.R1; row <= r.R2; row++)
                    for (int col = r.C1; col <= r.C2; col++)
                    {
                        object v = sheet.ValueAt(row, col);
                        if (v is FormulaError) throw new FormulaEngine.ErrorValue((FormulaError)v);
                        if (v == null || v is bool) continue;
                        double? d = CellType.BaseCellType.ToDouble(v);
                        if (d != null) yield return d.Value;
                    }
            }
        }

        static double Round(double v, int digits, MidpointRounding mode)
        {
            if (digits >= 0)
            {
                try { return (double)Math.Round((decimal)v, Math.Min(28, digits), mode); }
                catch (OverflowException) { double f = Math.Pow(10, digits); return Math.Round(v * f, mode) / f; }
            }
            double g = Math.Pow(10, -digits);
            return Math.Round(v / g, mode) * g;
        }

        public static object Call(SheetView sheet, string name, List<object> args)
        {
            Func<int, double> n = k => FormulaEngine.Num(sheet, args[k]);
            switch (name)
            {
                case "SUM": return Flatten(sheet, args, true).Sum(v => FormulaEngine.Num(sheet, v));
                case "MAX": { var l = Flatten(sheet, args, true).Select(v => FormulaEngine.Num(sheet, v)).ToList(); return l.Count == 0 ? 0d : l.Max(); }
                case "MIN": { var l = Flatten(sheet, args, true).Select(v => FormulaEngine.Num(sheet, v)).ToList(); return l.Count == 0 ? 0d : l.Min(); }
                case "AVERAGE": { var l = Flatten(sheet, args, true).Select(v => FormulaEngine.Num(sheet, v)).ToList(); if (l.Count == 0) throw new FormulaEngine.ErrorValue(FormulaError.Div0); return l.Average(); }
                case "COUNT": return (double)Flatten(sheet, args, true).Count(v => CellType.BaseCellType.ToDouble(FormulaEngine.Deref(sheet, v)) != null);
                case "ROUND": return Round(n(0), args.Count > 1 ? (int)n(1) : 0, MidpointRounding.AwayFromZero);
                case "ROUNDUP": { double f = Math.Pow(10, args.Count > 1 ? (int)n(1) : 0), v = n(0); return Math.Sign(v) * Math.Ceiling(Math.Round(Math.Abs(v) * f, 9)) / f; }
                case "ROUNDDOWN":
                case "TRUNC": { double f = Math.Pow(10, args.Count > 1 ? (int)n(1) : 0), v = n(0); return Math.Sign(v) * Math.Floor(Math.Round(Math.Abs(v) * f, 9)) / f; }
                case "INT": return Math.Floor(n(0));
                case "ABS": return Math.Abs(n(0));
                case "IF":
                    {
                        object c = FormulaEngine.Deref(sheet, args[0]);
                        if (c is FormulaError) return c;
                        bool t = c is bool ? (bool)c : c is string ? ((string)c).Length > 0 : n(0) != 0;
                        object r = t ? (args.Count > 1 ? args[1] : (object)true) : (args.Count > 2 ? args[2] : (object)false);
                        return FormulaEngine.Deref(sheet, r);
                    }
                case "IFERROR":
                    {
                        object v = FormulaEngine.Deref(sheet, args[0]);
                        return v is FormulaError ? FormulaEngine.Deref(sheet, args.Count > 1 ? args[1] : 0d) : v;
                    }
                case "AND": return args.All(a => Truth(sheet, a));
                case "OR": return args.Any(a => Truth(sheet, a));
                case "NOT": return !Truth(sheet, args[0]);
                // Any function not named in this switch gives #NAME? in this stub, while Spread's
                // formula engine knows many more, among them VLOOKUP, CONCATENATE and the date
                // functions.
                default: return FormulaError.Name;
            }
        }

        static bool Truth(SheetView sheet, object a)
        {
            object v = FormulaEngine.Deref(sheet, a);
            if (v is bool) return (bool)v;
            return FormulaEngine.Num(sheet, v) != 0;
        }
    }
}
