// Stands in for SQL Server's type system and built-in functions: T-SQL types, value conversions
// (CAST/CONVERT, dates stored as ISO text) and the functions SQLite lacks.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlError : Exception
    {
        public int Number; public int State = 1; public int Class = 16;
        public SqlError(int number, string message, int state = 1, int cls = 16) : base(message) { Number = number; State = state; Class = cls; }
    }

    /// <summary>A T-SQL type: kind (int, nvarchar, decimal...), length, precision and scale.</summary>
    public class SqlType
    {
        public string Kind = "nvarchar";
        public int Length = 4000, Precision = 18, Scale;
        public bool IsMax, Identity;

        public static SqlType Parse(string decl)
        {
            var t = new SqlType();
            if (string.IsNullOrWhiteSpace(decl)) return null;
            var m = Regex.Match(decl.Trim().Trim('"', '[', ']').ToLowerInvariant(), @"^\s*([a-z0-9_ ]+?)\s*(\(\s*([a-z0-9]+)\s*(,\s*(\d+)\s*)?\))?\s*$");
            if (!m.Success) return null;
            string k = m.Groups[1].Value.Trim(), a = m.Groups[3].Value, b = m.Groups[5].Value;
            switch (k)
            {
                case "int": case "integer": t.Kind = "int"; break;
                case "bigint": case "tinyint": case "smallint": case "bit": case "float":
                case "datetime": t.Kind = k; break;
                case "datetime2": t.Kind = "datetime2"; break;
                case "time": t.Kind = "time"; break;
                case "decimal": t.Kind = "decimal"; t.Precision = a == "" ? 18 : int.Parse(a); t.Scale = b == "" ? 0 : int.Parse(b); break;
                case "nvarchar": case "nchar":
                    t.Kind = "nvarchar";
                    SetLen(t, a == "" ? (k.EndsWith("char") && !k.Contains("var") ? "1" : "4000") : a, 4000);
                    break;
                // Types this stub does not list, such as varchar, char or date, give null here,
                // while SQL Server accepts them.
                default: return null;
            }
            return t;
        }

        static void SetLen(SqlType t, string a, int limit)
        {
            if (a == "max") { t.IsMax = true; t.Length = limit; return; }
            int n = a == "" ? limit : int.Parse(a);
            if (n > limit) { t.IsMax = true; n = limit; }
            t.Length = Math.Max(1, n);
        }

        public bool IsText => Kind == "nvarchar";
        public bool IsDate => Kind == "datetime" || Kind == "datetime2";

        /// <summary>The declared type SQLite keeps for a column of this type.</summary>
        public string SqliteDecl()
        {
            switch (Kind)
            {
                case "decimal": return "decimal(" + Precision + "," + Scale + ")";
                case "nvarchar": return IsMax ? "nvarchar(1073741823)" : "nvarchar(" + Length + ")";
                default: return Kind;
            }
        }

        static readonly string[] Rank = { "nvarchar", "bit", "tinyint", "smallint", "int", "bigint", "decimal", "float", "time", "datetime", "datetime2" };
        /// <summary>The type of a + b, - b etc. by SQL Server's precedence.</summary>
        public static SqlType Wider(SqlType a, SqlType b)
        {
            if (a == null) return b;
            if (b == null) return a;
            return Array.IndexOf(Rank, a.Kind) >= Array.IndexOf(Rank, b.Kind) ? a : b;
        }
    }

    public static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static string FormatDateTime(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
        public static string FormatTime(TimeSpan t) => new DateTime(t.Ticks % TimeSpan.TicksPerDay).ToString("HH:mm:ss.fffffff", Inv);

        public static long ToLong(object v)
        {
            if (v is long l) return l;
            if (v is int i) return i;
            if (v is double d) return (long)d;
            if (v is decimal m) return (long)m;
            if (v is bool b) return b ? 1 : 0;
            string s = v.ToString().Trim();
            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
            if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
            long r; if (long.TryParse(s, NumberStyles.Integer, Inv, out r)) return r;
            // A numeric string with a fraction, such as '1.5', is truncated to 1 in this stub,
            // while SQL Server's conversion of that string to int fails with error 245.
            double x; if (double.TryParse(s, NumberStyles.Float, Inv, out x)) return (long)x;
            throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + s + "' to data type int.");
        }

        public static double ToDouble(object v)
        {
            if (v is double d) return d;
            if (v is long l) return l;
            if (v is int i) return i;
            if (v is decimal m) return (double)m;
            double x; if (double.TryParse(v.ToString().Trim(), NumberStyles.Float, Inv, out x)) return x;
            throw new SqlError(8114, "Error converting data type nvarchar to float.");
        }

        public static decimal ToDecimal(object v)
        {
            if (v is double d) return (decimal)d;
            if (v is long l) return l;
            if (v is decimal m) return m;
            decimal x; if (decimal.TryParse(v.ToString().Trim(), NumberStyles.Float, Inv, out x)) return x;
            return (decimal)ToDouble(v);
        }

        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFF",
            "yyyy-MM-dd HH:mm", "yyyy.MM.dd", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd/MM/yyyy", "yyyy/MM/dd", "HH:mm:ss.FFFFFFF" };

        public static DateTime ToDateTime(object v)
        {
            if (v is DateTime dt) return dt;
            string s = v.ToString().Trim();
            DateTime r;
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        public static TimeSpan ToTime(object v)
        {
            if (v is TimeSpan ts) return ts;
            string s = v.ToString().Trim();
            TimeSpan r;
            if (TimeSpan.TryParse(s, Inv, out r)) return r;
            return ToDateTime(s).TimeOfDay;
        }

        public static string ToText(object v)
        {
            if (v is double d) return d.ToString("R", Inv);
            if (v is byte[] b) return "0x" + BitConverter.ToString(b).Replace("-", "");
            if (v is DateTime dt) return FormatDateTime(dt);
            return System.Convert.ToString(v, Inv);
        }

        /// <summary>CAST/CONVERT to a T-SQL type, giving the value in storage form (ISO text for dates).</summary>
        public static object Convert(object v, SqlType t)
        {
            if (v == null || v is DBNull) return null;
            switch (t.Kind)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    if (v is double dd) return (long)Math.Truncate(dd);
                    return ToLong(v);
                case "bit": return ToLong(v) != 0 ? 1L : 0L;
                case "float": return ToDouble(v);
                // The result here is a double, and the declared precision is never checked, so a
                // value too large for the decimal gives no error here, while SQL Server raises an
                // arithmetic overflow.
                case "decimal": return (double)Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                // Both datetime and datetime2 are kept to milliseconds here, while SQL Server
                // keeps up to seven fractional digits for datetime2 and rounds datetime to steps
                // of about 3 ms.
                case "datetime": case "datetime2": return FormatDateTime(ToDateTime(v));
                case "time": return FormatTime(ToTime(v));
                default:
                    {
                        string s = ToText(v);
                        if (!t.IsMax && s.Length > t.Length) s = s.Substring(0, t.Length);
                        return s;
                    }
            }
        }

        /// <summary>The T-SQL type a stored value naturally has, when nothing declares one.</summary>
        public static SqlType TypeOfValue(object v)
        {
            if (v is long l) return SqlType.Parse(l > int.MaxValue || l < int.MinValue ? "bigint" : "int");
            if (v is double) return SqlType.Parse("float");
            return SqlType.Parse("nvarchar(max)");
        }

        /// <summary>T-SQL LIKE: %, _, [set], [^set], case-insensitive, optional escape character.</summary>
        public static bool Like(string s, string p, char? esc)
        {
            var re = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (esc.HasValue && c == esc.Value && i + 1 < p.Length) { re.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (c == '%') re.Append(".*");
                else if (c == '_') re.Append('.');
                else if (c == '[')
                {
                    int j = p.IndexOf(']', i + 1);
                    if (j < 0) { re.Append("\\["); continue; }
                    string set = p.Substring(i + 1, j - i - 1);
                    bool neg = set.StartsWith("^");
                    if (neg) set = set.Substring(1);
                    re.Append(neg ? "[^" : "[").Append(set.Replace("\\", "\\\\")).Append(']');
                    i = j;
                }
                else re.Append(Regex.Escape(c.ToString()));
            }
            re.Append('$');
            // Matching here is always case-insensitive, while in SQL Server that depends on the
            // collation.
            return Regex.IsMatch(s, re.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }
    }

    // ---- SQLite functions that carry T-SQL built-ins ----
    static class Arg
    {
        public static bool Null(object o) => o == null || o is DBNull;
    }

    [SqliteFunction(Name = "like", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class FnLike : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0]) || Arg.Null(a[1])) return null;
            char? esc = a.Length > 2 && !Arg.Null(a[2]) && a[2].ToString().Length > 0 ? a[2].ToString()[0] : (char?)null;
            return Values.Like(Values.ToText(a[1]), Values.ToText(a[0]), esc) ? 1L : 0L;
        }
    }

    [SqliteFunction(Name = "ts_convert", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class FnConvert : SqliteFunction
    {
        public override object Invoke(object[] a) =>
            Values.Convert(a[1], SqlType.Parse(a[0].ToString()) ?? new SqlType());
    }

    [SqliteFunction(Name = "ts_quotename", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class FnQuoteName : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0])) return null;
            string s = Values.ToText(a[0]);
            // Input of any length is quoted here, while SQL Server's QUOTENAME gives NULL for
            // input longer than 128 characters.
            return "[" + s.Replace("]", "]]") + "]";
        }
    }

    [SqliteFunction(Name = "ts_server", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class FnServer : SqliteFunction
    {
        /// <summary>Server-level functions that need the session: ts_server('DB_ID', name) and so on.</summary>
        public override object Invoke(object[] a) => Session.Current?.ServerFunction(a[0].ToString(), a.Skip(1).Select(x => Arg.Null(x) ? null : x).ToArray());
    }

    public static class Functions
    {
        public static void Register()
        {
            foreach (var t in new[] { typeof(FnLike), typeof(FnConvert),
                typeof(FnQuoteName), typeof(FnServer) })
                SqliteFunction.RegisterFunction(t);
        }
    }
}
