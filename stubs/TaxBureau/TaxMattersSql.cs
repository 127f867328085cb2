// The bureau's query services of the tax-matter screens (涉税办理, 信息查询) take an SQL SELECT text and answer the
// rows it selects from the bureau's tables. This runs that SQL over the stand-in's tables (TaxMatters.cs gives them:
// rows of the data file and rows made from what was stored). The subset the client sends: SELECT [DISTINCT] items
// FROM tables or (subqueries) WHERE conditions [ORDER BY], UNION [ALL]; joins by WHERE; scalar and EXISTS/IN
// subqueries (correlated); CASE; nvl/decode/to_char/to_date/substr/trim/...; max/min/sum/count over the whole result;
// rownum, sysdate, date '...', table@dblink; the code-name functions of the bureau's package (pack_fun.f_get_*: the name of a code).
// Names are case-blind, a schema prefix is ignored (hx_dj.dj_nsrxx is dj_nsrxx). Values are text; a value that
// parses as a number compares as one. An SQL text it cannot read is refused with its reason, as a database would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TaxBureau
{
    internal sealed class SqlException : Exception
    {
        public SqlException(string message) : base(message) { }
    }

    /// <summary>One parsed SELECT (with the UNION parts that follow it).</summary>
    internal sealed class SqlQuery
    {
        public bool Distinct;
        public readonly List<SqlItem> Items = new List<SqlItem>();
        public readonly List<SqlSource> From = new List<SqlSource>();
        public SqlExpr Where;
        public readonly List<KeyValuePair<SqlExpr, bool>> OrderBy = new List<KeyValuePair<SqlExpr, bool>>();
        public SqlQuery Union;
        public bool UnionAll;
    }

    internal sealed class SqlItem
    {
        public SqlExpr Expr;
        public string Alias;
        /// <summary>"*" or "a.*"</summary>
        public string Star;
    }

    internal sealed class SqlSource
    {
        public string Table;
        public SqlQuery Sub;
        public string Alias;
    }

    /// <summary>The rows bound while a query runs: alias -> row, with the scope of the outer query.</summary>
    internal sealed class SqlScope
    {
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Rows = new List<KeyValuePair<string, Dictionary<string, string>>>();
        public SqlScope Outer;
        public int RowNum;
        public Dictionary<string, string> Projected;

        public bool TryGet(string qualifier, string name, out string value)
        {
            for (SqlScope s = this; s != null; s = s.Outer)
            {
                if (qualifier == null && s.Projected != null && s.Projected.TryGetValue(name, out value)) return true;
                foreach (var kv in s.Rows)
                {
                    if (qualifier != null && kv.Key != qualifier) continue;
                    if (kv.Value.TryGetValue(name, out value)) return true;
                    // A qualified name whose alias is bound but whose row lacks the column gives
                    // null in this stub, where Oracle refuses the statement with ORA-00904
                    // (invalid identifier).
                    if (qualifier != null) { value = null; return true; }
                }
            }
            value = null;
            return false;
        }
    }

    internal abstract class SqlExpr
    {
        public abstract string Eval(SqlEngine e, SqlScope s);
        public virtual bool IsAggregate { get { return false; } }
        public virtual IEnumerable<SqlExpr> Children { get { return Enumerable.Empty<SqlExpr>(); } }
    }

    internal sealed class SqlLit : SqlExpr
    {
        public readonly string Value;
        public SqlLit(string v) { Value = v; }
        public override string Eval(SqlEngine e, SqlScope s) { return Value; }
    }

    internal sealed class SqlCol : SqlExpr
    {
        public readonly string Qualifier, Name;
        public SqlCol(string q, string n) { Qualifier = q; Name = n; }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            if (Qualifier == null && Name == "rownum") return s.RowNum.ToString();
            if (Qualifier == null && Name == "sysdate") return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string v;
            if (s.TryGet(Qualifier, Name, out v)) return v;
            // An unqualified name that no bound row holds also gives null here, unlike Oracle,
            // which raises ORA-00904.
            return null;
        }
    }

    internal sealed class SqlFn : SqlExpr
    {
        public readonly string Name;
        public readonly List<SqlExpr> Args;
        public readonly bool Star;
        public SqlFn(string n, List<SqlExpr> a, bool star) { Name = n; Args = a; Star = star; }
        /// <summary>
        /// Only these four are aggregates. avg and Oracle's other aggregate functions are not known
        /// here, so they reach Call, which refuses them with ORA-00904.
        /// </summary>
        public override bool IsAggregate { get { return Name == "max" || Name == "min" || Name == "sum" || Name == "count"; } }
        public override IEnumerable<SqlExpr> Children { get { return Args; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            if (IsAggregate) throw new SqlException("ORA-00937: 不是单组分组函数");
            return e.Call(Name, Args.Select(a => a.Eval(e, s)).ToList());
        }
    }

    internal sealed class SqlBin : SqlExpr
    {
        public readonly string Op;
        public readonly SqlExpr L, R;
        public SqlBin(string op, SqlExpr l, SqlExpr r) { Op = op; L = l; R = r; }
        public override IEnumerable<SqlExpr> Children { get { return new[] { L, R }; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            switch (Op)
            {
                case "and": return SqlEngine.Truth(L.Eval(e, s)) && SqlEngine.Truth(R.Eval(e, s)) ? "1" : "0";
                case "or": return SqlEngine.Truth(L.Eval(e, s)) || SqlEngine.Truth(R.Eval(e, s)) ? "1" : "0";
                case "||": return (L.Eval(e, s) ?? string.Empty) + (R.Eval(e, s) ?? string.Empty);
            }
            string a = L.Eval(e, s), b = R.Eval(e, s);
            if (Op == "+" || Op == "-" || Op == "*" || Op == "/")
            {
                decimal x, y;
                // Text that does not parse as a number makes the arithmetic null here, where
                // Oracle raises ORA-01722 (invalid number).
                if (!SqlEngine.Num(a, out x) || !SqlEngine.Num(b, out y)) return null;
                switch (Op)
                {
                    case "+": return (x + y).ToString(CultureInfo.InvariantCulture);
                    case "-": return (x - y).ToString(CultureInfo.InvariantCulture);
                    case "*": return (x * y).ToString(CultureInfo.InvariantCulture);
                    // Division by zero gives null here, where Oracle raises ORA-01476.
                    default: return y == 0 ? null : (x / y).ToString(CultureInfo.InvariantCulture);
                }
            }
            if (a == null || b == null) return "0";
            int c = SqlEngine.Compare(a, b);
            switch (Op)
            {
                case "=": return c == 0 ? "1" : "0";
                case "<>": return c != 0 ? "1" : "0";
                case "<": return c < 0 ? "1" : "0";
                case ">": return c > 0 ? "1" : "0";
                case "<=": return c <= 0 ? "1" : "0";
                case ">=": return c >= 0 ? "1" : "0";
            }
            throw new SqlException("ORA-00920: 无效的关系运算符 " + Op);
        }
    }

    internal sealed class SqlNot : SqlExpr
    {
        public readonly SqlExpr X;
        public SqlNot(SqlExpr x) { X = x; }
        public override IEnumerable<SqlExpr> Children { get { return new[] { X }; } }
        /// <summary>
        /// A comparison with a null side gives "0" here, not Oracle's unknown, so NOT turns it into
        /// "1". NOT (a = b) with a null therefore selects the row here, while Oracle leaves it out.
        /// </summary>
        public override string Eval(SqlEngine e, SqlScope s) { return SqlEngine.Truth(X.Eval(e, s)) ? "0" : "1"; }
    }

    internal sealed class SqlNeg : SqlExpr
    {
        public readonly SqlExpr X;
        public SqlNeg(SqlExpr x) { X = x; }
        public override IEnumerable<SqlExpr> Children { get { return new[] { X }; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            decimal d;
            return SqlEngine.Num(X.Eval(e, s), out d) ? (-d).ToString(CultureInfo.InvariantCulture) : null;
        }
    }

    internal sealed class SqlCase : SqlExpr
    {
        public SqlExpr Subject, Else;
        public readonly List<KeyValuePair<SqlExpr, SqlExpr>> Whens = new List<KeyValuePair<SqlExpr, SqlExpr>>();
        public override IEnumerable<SqlExpr> Children
        {
            get
            {
                if (Subject != null) yield return Subject;
                foreach (var w in Whens) { yield return w.Key; yield return w.Value; }
                if (Else != null) yield return Else;
            }
        }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            string subject = Subject == null ? null : Subject.Eval(e, s);
            foreach (var w in Whens)
            {
                string v = w.Key.Eval(e, s);
                bool hit = Subject == null ? SqlEngine.Truth(v) : subject != null && v != null && SqlEngine.Compare(subject, v) == 0;
                if (hit) return w.Value.Eval(e, s);
            }
            return Else == null ? null : Else.Eval(e, s);
        }
    }

    internal sealed class SqlSub : SqlExpr
    {
        public readonly SqlQuery Q;
        public SqlSub(SqlQuery q) { Q = q; }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            List<string[]> rows = e.Run(Q, s).Rows;
            if (rows.Count > 1) throw new SqlException("ORA-01427: 单行子查询返回多个行");
            return rows.Count == 0 ? null : rows[0][0];
        }
    }

    internal sealed class SqlExists : SqlExpr
    {
        public readonly SqlQuery Q;
        public SqlExists(SqlQuery q) { Q = q; }
        public override string Eval(SqlEngine e, SqlScope s) { return e.Run(Q, s).Rows.Count > 0 ? "1" : "0"; }
    }

    internal sealed class SqlIn : SqlExpr
    {
        public SqlExpr X;
        public List<SqlExpr> List;
        public SqlQuery Q;
        public bool Negated;
        public override IEnumerable<SqlExpr> Children { get { return new[] { X }.Concat(List ?? new List<SqlExpr>()); } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            string v = X.Eval(e, s);
            if (v == null) return "0";
            IEnumerable<string> values = Q != null ? e.Run(Q, s).Rows.Select(r => r[0]) : List.Select(x => x.Eval(e, s));
            // Null entries of the list or subquery are skipped. NOT IN over values that hold a
            // null can therefore be true here, while in Oracle it is never true.
            bool found = values.Any(x => x != null && SqlEngine.Compare(v, x) == 0);
            return found != Negated ? "1" : "0";
        }
    }

    internal sealed class SqlLike : SqlExpr
    {
        public SqlExpr X, Pattern;
        public bool Negated;
        public override IEnumerable<SqlExpr> Children { get { return new[] { X, Pattern }; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            string v = X.Eval(e, s), p = Pattern.Eval(e, s);
            if (v == null || p == null) return "0";
            string re = "^" + System.Text.RegularExpressions.Regex.Escape(p).Replace("%", ".*").Replace("_", ".") + "$";
            bool m = System.Text.RegularExpressions.Regex.IsMatch(v, re, System.Text.RegularExpressions.RegexOptions.Singleline);
            return m != Negated ? "1" : "0";
        }
    }

    internal sealed class SqlIsNull : SqlExpr
    {
        public SqlExpr X;
        public bool Negated;
        public override IEnumerable<SqlExpr> Children { get { return new[] { X }; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            string v = X.Eval(e, s);
            return (string.IsNullOrEmpty(v)) != Negated ? "1" : "0";
        }
    }

    internal sealed class SqlBetween : SqlExpr
    {
        public SqlExpr X, Low, High;
        public bool Negated;
        public override IEnumerable<SqlExpr> Children { get { return new[] { X, Low, High }; } }
        public override string Eval(SqlEngine e, SqlScope s)
        {
            string v = X.Eval(e, s), lo = Low.Eval(e, s), hi = High.Eval(e, s);
            if (v == null || lo == null || hi == null) return "0";
            bool inside = SqlEngine.Compare(v, lo) >= 0 && SqlEngine.Compare(v, hi) <= 0;
            return inside != Negated ? "1" : "0";
        }
    }

    /// <summary>The rows a query selected, with their column names (alias, else column name, else "").</summary>
    internal sealed class SqlResult
    {
        public readonly List<string> Names = new List<string>();
        public readonly List<string[]> Rows = new List<string[]>();
    }

    internal sealed class SqlEngine
    {
        private readonly Func<string, List<Dictionary<string, string>>> _table;
        private readonly Func<string, string, string> _codeName;

        /// <param name="table">rows of a table by its name (lower case, no schema); null when the bureau has no such table</param>
        /// <param name="codeName">name of a code for a pack_fun.f_get_* function (function name, code)</param>
        public SqlEngine(Func<string, List<Dictionary<string, string>>> table, Func<string, string, string> codeName)
        {
            _table = table;
            _codeName = codeName;
        }

        public SqlResult Query(string sql)
        {
            SqlParser p = new SqlParser(sql);
            SqlQuery q = p.ParseStatement();
            return Run(q, null);
        }

        #region values

        public static bool Truth(string v) { return v == "1"; }

        public static bool Num(string v, out decimal d)
        {
            return decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        public static int Compare(string a, string b)
        {
            decimal x, y;
            if (Num(a, out x) && Num(b, out y)) return x.CompareTo(y);
            DateTime da, db;
            if (Date(a, out da) && Date(b, out db)) return da.CompareTo(db);
            return string.CompareOrdinal(a, b);
        }

        private static readonly string[] DateForms = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.f", "yyyy-MM-dd HH:mm:ss.fff", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss" };

        public static bool Date(string v, out DateTime d)
        {
            d = DateTime.MinValue;
            return v != null && v.Length >= 8 && DateTime.TryParseExact(v.Trim(), DateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>an Oracle date format (yyyy, mm, dd, hh24, mi, ss) as a .NET one</summary>
        private static string NetFormat(string fmt)
        {
            string f = fmt.ToLowerInvariant();
            f = f.Replace("hh24", "HH").Replace("mi", "mm_").Replace("mm", "MM").Replace("MM_", "mm");
            return f;
        }

        public string Call(string name, List<string> a)
        {
            Func<int, string> arg = i => i < a.Count ? a[i] : null;
            switch (name)
            {
                case "nvl": return string.IsNullOrEmpty(arg(0)) ? arg(1) : arg(0);
                case "nvl2": return string.IsNullOrEmpty(arg(0)) ? arg(2) : arg(1);
                case "decode":
                    for (int i = 1; i + 1 < a.Count; i += 2)
                        if (a[0] != null && a[i] != null && Compare(a[0], a[i]) == 0) return a[i + 1];
                    return a.Count % 2 == 0 ? a[a.Count - 1] : null;
                case "to_char":
                    {
                        DateTime d;
                        // Only date text is formatted. A number given a format model comes back as
                        // it is, while Oracle's TO_CHAR would format it.
                        if (a.Count > 1 && Date(arg(0), out d)) return d.ToString(NetFormat(arg(1)), CultureInfo.InvariantCulture);
                        return arg(0);
                    }
                case "to_date":
                    {
                        DateTime d;
                        if (string.IsNullOrEmpty(arg(0))) return null;
                        if (a.Count > 1 && DateTime.TryParseExact(arg(0).Trim(), NetFormat(arg(1)), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d.ToString("yyyy-MM-dd HH:mm:ss").Replace(" 00:00:00", string.Empty);
                        if (Date(arg(0), out d)) return d.ToString("yyyy-MM-dd HH:mm:ss").Replace(" 00:00:00", string.Empty);
                        throw new SqlException("ORA-01861: 文字与格式字符串不匹配 " + arg(0));
                    }
                // to_number gives back its text unchanged, where Oracle converts it and raises
                // ORA-01722 on text that is not a number.
                case "to_number": return arg(0);
                case "trunc":
                    {
                        DateTime d;
                        if (Date(arg(0), out d)) return d.ToString("yyyy-MM-dd");
                        decimal n;
                        return Num(arg(0), out n) ? decimal.Truncate(n).ToString(CultureInfo.InvariantCulture) : arg(0);
                    }
                case "substr":
                    {
                        string s = arg(0);
                        if (s == null) return null;
                        int start = int.Parse(arg(1) ?? "1");
                        if (start == 0) start = 1;
                        if (start < 0) start = s.Length + start + 1;
                        if (start > s.Length) return null;
                        // Here a negative length throws ArgumentOutOfRangeException and a length
                        // of 0 gives an empty string, where Oracle's SUBSTR gives null for a
                        // length below 1. A negative start reaching before the first character
                        // also throws here, where Oracle gives null.
                        int len = a.Count > 2 ? int.Parse(arg(2)) : s.Length;
                        return s.Substring(start - 1, Math.Min(len, s.Length - start + 1));
                    }
                // String.Trim removes every kind of white space, while Oracle's TRIM removes only
                // spaces. An all-space value gives an empty string, which IS NULL counts as null.
                case "trim": return arg(0) == null ? null : arg(0).Trim();
                // A null or empty search text makes String.Replace throw ArgumentException here,
                // where Oracle's REPLACE gives the string back unchanged.
                case "replace": return arg(0) == null ? null : arg(0).Replace(arg(1) ?? string.Empty, arg(2) ?? string.Empty);
                case "upper": return arg(0) == null ? null : arg(0).ToUpperInvariant();
                case "lower": return arg(0) == null ? null : arg(0).ToLowerInvariant();
                // An empty string has length 0 here. Oracle holds '' as null, so its LENGTH gives
                // null.
                case "length": return arg(0) == null ? null : arg(0).Length.ToString();
                case "concat": return (arg(0) ?? string.Empty) + (arg(1) ?? string.Empty);
                case "sys_guid": return Guid.NewGuid().ToString("N").ToUpperInvariant();
            }
            // dbms_lob.substr(lob, amount, offset)
            if (name == "dbms_lob.substr")
            {
                string s = arg(0);
                if (s == null) return null;
                int amount = a.Count > 1 ? int.Parse(arg(1)) : 32767, offset = a.Count > 2 ? int.Parse(arg(2)) : 1;
                if (offset > s.Length) return null;
                return s.Substring(offset - 1, Math.Min(amount, s.Length - offset + 1));
            }
            if (name.StartsWith("f_get_"))
            {
                // the package's code-name functions: the name of the last argument's code (f_get_zspm_mc(zsxm, zspm))
                string code = a.Count == 0 ? null : a[a.Count - 1];
                return string.IsNullOrEmpty(code) ? null : _codeName(name, code);
            }
            throw new SqlException("ORA-00904: \"" + name.ToUpperInvariant() + "\": 标识符无效");
        }

        #endregion

        #region run

        public SqlResult Run(SqlQuery q, SqlScope outer)
        {
            SqlResult result = RunOne(q, outer);
            for (SqlQuery u = q; u.Union != null; u = u.Union)
            {
                SqlResult next = RunOne(u.Union, outer);
                if (next.Names.Count != result.Names.Count) throw new SqlException("ORA-01789: 查询块具有不正确的结果列数");
                result.Rows.AddRange(next.Rows);
                if (!u.UnionAll)
                {
                    List<string[]> distinct = new List<string[]>();
                    foreach (string[] r in result.Rows)
                        if (!distinct.Any(d => d.SequenceEqual(r))) distinct.Add(r);
                    result.Rows.Clear();
                    result.Rows.AddRange(distinct);
                }
            }
            return result;
        }

        private List<Dictionary<string, string>> Source(SqlSource src, SqlScope outer)
        {
            if (src.Sub != null)
            {
                SqlResult r = Run(src.Sub, outer);
                return r.Rows.Select(row =>
                {
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    for (int i = 0; i < r.Names.Count; i++) if (r.Names[i] != string.Empty && !d.ContainsKey(r.Names[i])) d[r.Names[i]] = row[i];
                    return d;
                }).ToList();
            }
            string name = src.Table.Contains('.') ? src.Table.Substring(src.Table.LastIndexOf('.') + 1) : src.Table;
            if (name == "dual") return new List<Dictionary<string, string>> { new Dictionary<string, string>() };
            List<Dictionary<string, string>> rows = _table(name);
            if (rows == null) throw new SqlException("ORA-00942: 表或视图不存在 " + src.Table.ToUpperInvariant());
            return rows;
        }

        private SqlResult RunOne(SqlQuery q, SqlScope outer)
        {
            List<List<Dictionary<string, string>>> sources = q.From.Select(f => Source(f, outer)).ToList();
            List<string> aliases = q.From.Select(f => f.Alias ?? (f.Table == null ? string.Empty : f.Table.Substring(f.Table.LastIndexOf('.') + 1))).ToList();

            // the WHERE conjuncts, each checked as soon as the aliases it names are bound
            List<SqlExpr> conjuncts = new List<SqlExpr>();
            Split(q.Where, conjuncts);
            List<int> level = conjuncts.Select(c => Level(c, aliases)).ToList();

            List<SqlScope> matched = new List<SqlScope>();
            SqlScope scope = new SqlScope { Outer = outer };
            Join(q, sources, aliases, conjuncts, level, 0, scope, matched);

            SqlResult result = new SqlResult();
            foreach (SqlItem item in q.Items)
            {
                if (item.Star != null)
                {
                    for (int i = 0; i < aliases.Count; i++)
                    {
                        if (item.Star != "*" && item.Star != aliases[i] + ".*") continue;
                        IEnumerable<string> cols = sources[i].SelectMany(r => r.Keys).Distinct();
                        foreach (string c in cols) result.Names.Add(c);
                    }
                }
                else result.Names.Add(item.Alias ?? (item.Expr is SqlCol ? ((SqlCol)item.Expr).Name : string.Empty));
            }

            bool aggregate = q.Items.Any(i => i.Expr != null && HasAggregate(i.Expr));
            if (aggregate)
            {
                string[] row = q.Items.Select(i => Aggregate(i.Expr, matched, outer)).ToArray();
                result.Rows.Add(row);
                return result;
            }

            List<KeyValuePair<SqlScope, string[]>> projected = new List<KeyValuePair<SqlScope, string[]>>();
            foreach (SqlScope s in matched)
            {
                List<string> values = new List<string>();
                foreach (SqlItem item in q.Items)
                {
                    if (item.Star != null)
                    {
                        for (int i = 0; i < aliases.Count; i++)
                        {
                            if (item.Star != "*" && item.Star != aliases[i] + ".*") continue;
                            foreach (string c in sources[i].SelectMany(r => r.Keys).Distinct())
                            {
                                string v;
                                s.TryGet(aliases[i], c, out v);
                                values.Add(v);
                            }
                        }
                    }
                    else values.Add(item.Expr.Eval(this, s));
                }
                projected.Add(new KeyValuePair<SqlScope, string[]>(s, values.ToArray()));
            }

            if (q.OrderBy.Count > 0)
            {
                Func<KeyValuePair<SqlScope, string[]>, SqlExpr, string> key = (p, x) =>
                {
                    SqlLit lit = x as SqlLit;
                    int pos;
                    if (lit != null && int.TryParse(lit.Value, out pos) && pos >= 1 && pos <= p.Value.Length) return p.Value[pos - 1];
                    p.Key.Projected = new Dictionary<string, string>();
                    for (int i = 0; i < result.Names.Count && i < p.Value.Length; i++)
                        if (result.Names[i] != string.Empty && !p.Key.Projected.ContainsKey(result.Names[i])) p.Key.Projected[result.Names[i]] = p.Value[i];
                    // a column of the tables comes before a select alias of the same name
                    SqlCol col = x as SqlCol;
                    string v;
                    if (col != null && col.Qualifier == null && !p.Key.Rows.Any(r => r.Value.ContainsKey(col.Name)) && p.Key.Projected.TryGetValue(col.Name, out v)) return v;
                    return x.Eval(this, p.Key);
                };
                Comparison<KeyValuePair<SqlScope, string[]>> cmp = (a, b) =>
                {
                    foreach (var o in q.OrderBy)
                    {
                        string x = key(a, o.Key), y = key(b, o.Key);
                        int c = x == null ? (y == null ? 0 : 1) : y == null ? -1 : Compare(x, y);
                        if (c != 0) return o.Value ? -c : c;
                    }
                    return 0;
                };
                projected = projected.Select((p, i) => new { p, i }).OrderBy(x => x.p, Comparer<KeyValuePair<SqlScope, string[]>>.Create(cmp)).ThenBy(x => x.i).Select(x => x.p).ToList();
            }

            foreach (var p in projected)
            {
                if (q.Distinct && result.Rows.Any(r => r.SequenceEqual(p.Value))) continue;
                result.Rows.Add(p.Value);
            }
            return result;
        }

        private void Join(SqlQuery q, List<List<Dictionary<string, string>>> sources, List<string> aliases, List<SqlExpr> conjuncts, List<int> level,
            int depth, SqlScope scope, List<SqlScope> matched)
        {
            if (depth == sources.Count)
            {
                scope.RowNum = matched.Count + 1;
                for (int i = 0; i < conjuncts.Count; i++)
                    if (level[i] >= depth && !Truth(conjuncts[i].Eval(this, scope))) return;
                SqlScope copy = new SqlScope { Outer = scope.Outer, RowNum = scope.RowNum };
                copy.Rows.AddRange(scope.Rows);
                matched.Add(copy);
                return;
            }
            foreach (Dictionary<string, string> row in sources[depth])
            {
                scope.Rows.Add(new KeyValuePair<string, Dictionary<string, string>>(aliases[depth], row));
                bool ok = true;
                for (int i = 0; i < conjuncts.Count && ok; i++)
                    if (level[i] == depth && !Truth(conjuncts[i].Eval(this, scope))) ok = false;
                if (ok) Join(q, sources, aliases, conjuncts, level, depth + 1, scope, matched);
                scope.Rows.RemoveAt(scope.Rows.Count - 1);
            }
        }

        private static void Split(SqlExpr x, List<SqlExpr> into)
        {
            if (x == null) return;
            SqlBin b = x as SqlBin;
            if (b != null && b.Op == "and") { Split(b.L, into); Split(b.R, into); return; }
            into.Add(x);
        }

        /// <summary>the join depth at which a condition can be checked: the last alias it names; unknown names,
        /// rownum and subqueries wait for the full row (depth = count)</summary>
        private static int Level(SqlExpr x, List<string> aliases)
        {
            int level = -1;
            bool full = false;
            Walk(x, e =>
            {
                SqlCol c = e as SqlCol;
                if (c != null)
                {
                    if (c.Qualifier == null) { full = true; return; }
                    int i = aliases.IndexOf(c.Qualifier);
                    if (i < 0) return;
                    level = Math.Max(level, i);
                }
                if (e is SqlSub || e is SqlExists || (e is SqlIn && ((SqlIn)e).Q != null)) full = true;
            });
            return full || level < 0 ? aliases.Count : level;
        }

        private static void Walk(SqlExpr x, Action<SqlExpr> visit)
        {
            visit(x);
            foreach (SqlExpr c in x.Children) if (c != null) Walk(c, visit);
        }

        private static bool HasAggregate(SqlExpr x)
        {
            bool found = false;
            Walk(x, e => { if (e.IsAggregate) found = true; });
            return found;
        }

        private string Aggregate(SqlExpr x, List<SqlScope> rows, SqlScope outer)
        {
            if (x == null) return null;
            SqlFn f = x as SqlFn;
            if (f != null && f.IsAggregate)
            {
                if (f.Name == "count") return (f.Star ? rows.Count : rows.Count(r => f.Args[0].Eval(this, r) != null)).ToString();
                List<string> values = rows.Select(r => f.Args[0].Eval(this, r)).Where(v => v != null).ToList();
                if (values.Count == 0) return null;
                if (f.Name == "sum")
                {
                    decimal total = 0, d;
                    foreach (string v in values) if (Num(v, out d)) total += d;
                    return total.ToString(CultureInfo.InvariantCulture);
                }
                values.Sort(Compare);
                return f.Name == "max" ? values[values.Count - 1] : values[0];
            }
            // A select item with no aggregate, next to aggregates, takes its value from the first
            // matched row here, where Oracle refuses it without GROUP BY (ORA-00937). An aggregate
            // nested in another function, such as nvl(max(x), 0), is refused here though Oracle
            // accepts it.
            if (!HasAggregate(x)) return rows.Count == 0 ? null : x.Eval(this, rows[0]);
            throw new SqlException("ORA-00937: 不是单组分组函数");
        }

        #endregion
    }

    /// <summary>Tokenizer and recursive-descent parser of the SELECT subset.</summary>
    internal sealed class SqlParser
    {
        private readonly List<string> _tokens = new List<string>();
        private readonly List<bool> _isString = new List<bool>();
        private int _pos;

        private static readonly string[] Keywords =
        {
            "select", "distinct", "from", "where", "and", "or", "not", "in", "is", "null", "like", "between", "exists", "case", "when",
            "then", "else", "end", "order", "by", "asc", "desc", "as", "union", "all", "group", "having", "on", "join"
        };

        public SqlParser(string sql)
        {
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= sql.Length) throw new SqlException("ORA-01756: 引号内的字符串没有正确结束");
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    Add(sb.ToString(), true);
                    continue;
                }
                if (c == '"')
                {
                    int end = sql.IndexOf('"', i + 1);
                    if (end < 0) throw new SqlException("ORA-01740: 标识符中缺失双引号");
                    Add(sql.Substring(i + 1, end - i - 1).ToLowerInvariant(), false);
                    i = end + 1;
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    StringBuilder name = new StringBuilder();
                    while (true)
                    {
                        while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '#')) name.Append(sql[i++]);
                        // a database link (table@link) names the same table
                        if (i < sql.Length && sql[i] == '@')
                            for (i++; i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_'); i++) { }
                        if (i >= sql.Length || sql[i] != '.') break;
                        // a qualified name: "a.col", "a. col", "a.*"
                        int j = i + 1;
                        while (j < sql.Length && sql[j] == ' ') j++;
                        if (j < sql.Length && sql[j] == '*') { name.Append(".*"); i = j + 1; break; }
                        if (j >= sql.Length || !(char.IsLetter(sql[j]) || sql[j] == '_')) break;
                        name.Append('.');
                        i = j;
                    }
                    Add(name.ToString().ToLowerInvariant(), false);
                    continue;
                }
                if (char.IsDigit(c))
                {
                    int start = i;
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    Add(sql.Substring(start, i - start), false);
                    continue;
                }
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : string.Empty;
                if (two == "||" || two == "<=" || two == ">=" || two == "<>" || two == "!=")
                {
                    Add(two == "!=" ? "<>" : two, false);
                    i += 2;
                    continue;
                }
                if ("(),=<>+-*/;".IndexOf(c) >= 0)
                {
                    Add(c.ToString(), false);
                    i++;
                    continue;
                }
                throw new SqlException("ORA-00911: 无效字符 " + c);
            }
        }

        private void Add(string t, bool str) { _tokens.Add(t); _isString.Add(str); }

        private string Peek(int ahead = 0) { return _pos + ahead < _tokens.Count && !_isString[_pos + ahead] ? _tokens[_pos + ahead] : (_pos + ahead < _tokens.Count ? "\u0001" : null); }
        private bool PeekIs(string t, int ahead = 0) { return Peek(ahead) == t; }
        private bool Accept(string t) { if (PeekIs(t)) { _pos++; return true; } return false; }
        private void Expect(string t)
        {
            if (!Accept(t)) throw new SqlException("ORA-00936: 缺失表达式 (应为 " + t + "，实为 " + (_pos < _tokens.Count ? _tokens[_pos] : "结尾") + ")");
        }

        private bool IsIdent(string t) { return t != null && t != "\u0001" && (char.IsLetter(t[0]) || t[0] == '_') && !Keywords.Contains(t); }

        public SqlQuery ParseStatement()
        {
            SqlQuery q = ParseQuery();
            Accept(";");
            if (_pos != _tokens.Count) throw new SqlException("ORA-00933: SQL 命令未正确结束 (" + _tokens[_pos] + ")");
            return q;
        }

        private SqlQuery ParseQuery()
        {
            SqlQuery q;
            if (Accept("("))
            {
                q = ParseQuery();
                Expect(")");
            }
            else q = ParseSelect();
            if (Accept("union"))
            {
                q.UnionAll = Accept("all");
                SqlQuery last = q;
                while (last.Union != null) last = last.Union;
                // The ORDER BY at the end of a union is parsed into its last SELECT alone, so it
                // sorts only that part's rows before they are appended, while Oracle sorts the
                // whole union result.
                last.Union = ParseQuery();
                last.UnionAll = q.UnionAll;
                if (last != q) q.UnionAll = false;
            }
            return q;
        }

        private SqlQuery ParseSelect()
        {
            Expect("select");
            SqlQuery q = new SqlQuery();
            q.Distinct = Accept("distinct");
            do
            {
                SqlItem item = new SqlItem();
                string t = Peek();
                if (t == "*" || t != null && t.EndsWith(".*")) { item.Star = t; _pos++; }
                else
                {
                    item.Expr = ParseExpr();
                    if (Accept("as")) item.Alias = Name();
                    else if (IsIdent(Peek())) item.Alias = Name();
                }
                q.Items.Add(item);
            } while (Accept(","));
            Expect("from");
            do
            {
                SqlSource src = new SqlSource();
                if (Accept("("))
                {
                    src.Sub = ParseQuery();
                    Expect(")");
                }
                else src.Table = Name();
                if (IsIdent(Peek())) src.Alias = Name();
                q.From.Add(src);
            } while (Accept(","));
            if (Accept("where")) q.Where = ParseExpr();
            // GROUP BY is refused here, and HAVING fails to parse, though Oracle accepts both.
            // Aggregates always run over all matched rows as one group.
            if (PeekIs("group")) throw new SqlException("ORA-00979: 不支持 GROUP BY");
            if (Accept("order"))
            {
                Expect("by");
                do
                {
                    SqlExpr x = ParseExpr();
                    bool desc = Accept("desc");
                    if (!desc) Accept("asc");
                    q.OrderBy.Add(new KeyValuePair<SqlExpr, bool>(x, desc));
                } while (Accept(","));
            }
            return q;
        }

        private string Name()
        {
            string t = Peek();
            if (!IsIdent(t)) throw new SqlException("ORA-00903: 表名或列名无效 (" + (_pos < _tokens.Count ? _tokens[_pos] : "结尾") + ")");
            _pos++;
            return t;
        }

        private SqlExpr ParseExpr() { return ParseOr(); }

        private SqlExpr ParseOr()
        {
            SqlExpr x = ParseAnd();
            while (Accept("or")) x = new SqlBin("or", x, ParseAnd());
            return x;
        }

        private SqlExpr ParseAnd()
        {
            SqlExpr x = ParseNot();
            while (Accept("and")) x = new SqlBin("and", x, ParseNot());
            return x;
        }

        private SqlExpr ParseNot()
        {
            if (Accept("not")) return new SqlNot(ParseNot());
            return ParseCompare();
        }

        private SqlExpr ParseCompare()
        {
            if (Accept("exists"))
            {
                Expect("(");
                SqlQuery q = ParseQuery();
                Expect(")");
                return new SqlExists(q);
            }
            SqlExpr x = ParseConcat();
            string t = Peek();
            if (t == "=" || t == "<>" || t == "<" || t == ">" || t == "<=" || t == ">=")
            {
                _pos++;
                return new SqlBin(t, x, ParseConcat());
            }
            bool neg = false;
            if (PeekIs("not") && (PeekIs("in", 1) || PeekIs("like", 1) || PeekIs("between", 1))) { _pos++; neg = true; }
            if (Accept("in"))
            {
                Expect("(");
                SqlIn i = new SqlIn { X = x, Negated = neg };
                if (PeekIs("select")) i.Q = ParseQuery();
                else
                {
                    i.List = new List<SqlExpr>();
                    do i.List.Add(ParseExpr()); while (Accept(","));
                }
                Expect(")");
                return i;
            }
            if (Accept("like")) return new SqlLike { X = x, Pattern = ParseConcat(), Negated = neg };
            if (Accept("between"))
            {
                SqlExpr lo = ParseConcat();
                Expect("and");
                return new SqlBetween { X = x, Low = lo, High = ParseConcat(), Negated = neg };
            }
            if (Accept("is"))
            {
                bool not = Accept("not");
                Expect("null");
                return new SqlIsNull { X = x, Negated = not };
            }
            return x;
        }

        private SqlExpr ParseConcat()
        {
            SqlExpr x = ParseAdd();
            while (Accept("||")) x = new SqlBin("||", x, ParseAdd());
            return x;
        }

        private SqlExpr ParseAdd()
        {
            SqlExpr x = ParseMul();
            while (PeekIs("+") || PeekIs("-"))
            {
                string op = _tokens[_pos++];
                x = new SqlBin(op, x, ParseMul());
            }
            return x;
        }

        private SqlExpr ParseMul()
        {
            SqlExpr x = ParseUnary();
            while (PeekIs("*") || PeekIs("/"))
            {
                string op = _tokens[_pos++];
                x = new SqlBin(op, x, ParseUnary());
            }
            return x;
        }

        private SqlExpr ParseUnary()
        {
            if (Accept("-")) return new SqlNeg(ParseUnary());
            if (Accept("+")) return ParseUnary();
            return ParsePrimary();
        }

        private SqlExpr ParsePrimary()
        {
            if (_pos >= _tokens.Count) throw new SqlException("ORA-00936: 缺失表达式");
            if (_isString[_pos]) return new SqlLit(_tokens[_pos++]);
            string t = _tokens[_pos];
            if (char.IsDigit(t[0])) { _pos++; return new SqlLit(t); }
            if (t == "(")
            {
                _pos++;
                if (PeekIs("select"))
                {
                    SqlQuery q = ParseQuery();
                    Expect(")");
                    return new SqlSub(q);
                }
                SqlExpr x = ParseExpr();
                Expect(")");
                return x;
            }
            if (t == "null") { _pos++; return new SqlLit(null); }
            if (t == "case")
            {
                _pos++;
                SqlCase c = new SqlCase();
                if (!PeekIs("when")) c.Subject = ParseExpr();
                while (Accept("when"))
                {
                    SqlExpr w = ParseExpr();
                    Expect("then");
                    c.Whens.Add(new KeyValuePair<SqlExpr, SqlExpr>(w, ParseExpr()));
                }
                if (Accept("else")) c.Else = ParseExpr();
                Expect("end");
                return c;
            }
            if (t == "date" && _pos + 1 < _tokens.Count && _isString[_pos + 1])
            {
                _pos += 2;
                return new SqlLit(_tokens[_pos - 1]);
            }
            if (!IsIdent(t)) throw new SqlException("ORA-00936: 缺失表达式 (" + t + ")");
            _pos++;
            if (Accept("("))
            {
                List<SqlExpr> args = new List<SqlExpr>();
                bool star = false;
                string fn = t.StartsWith("zhpt.") ? t.Substring(5) : t;
                if (fn.StartsWith("pack_fun.")) fn = fn.Substring("pack_fun.".Length);
                if (Accept("*")) star = true;
                else if (!PeekIs(")"))
                {
                    // DISTINCT inside a call is accepted and dropped, so count(distinct x) counts
                    // every non-null x, unlike Oracle, which counts each distinct value once.
                    Accept("distinct");
                    do args.Add(ParseExpr()); while (Accept(","));
                }
                Expect(")");
                return new SqlFn(fn, args, star);
            }
            int dot = t.LastIndexOf('.');
            return dot < 0 ? new SqlCol(null, t) : new SqlCol(t.Substring(0, dot), t.Substring(dot + 1));
        }
    }
}
