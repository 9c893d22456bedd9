// Stands in for SQL Server's type system and built-in functions: T-SQL types, value conversions
// (CAST/CONVERT with styles, dates stored as ISO text) and the functions SQLite lacks.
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
                case "bigint": case "tinyint": case "smallint": case "bit": case "float": case "real": case "date":
                case "datetime": case "uniqueidentifier": t.Kind = k; break;
                case "double": case "double precision": t.Kind = "float"; break;
                case "smalldatetime": t.Kind = "datetime"; break;
                case "datetime2": case "datetimeoffset": t.Kind = "datetime2"; break;
                case "time": t.Kind = "time"; break;
                case "decimal": case "numeric": t.Kind = "decimal"; t.Precision = a == "" ? 18 : int.Parse(a); t.Scale = b == "" ? 0 : int.Parse(b); break;
                case "money": t.Kind = "decimal"; t.Precision = 19; t.Scale = 4; break;
                case "smallmoney": t.Kind = "decimal"; t.Precision = 10; t.Scale = 4; break;
                case "varbinary": case "binary": case "image": case "blob": case "rowversion": case "timestamp":
                    t.Kind = "varbinary"; SetLen(t, k == "image" || k == "blob" ? "max" : a, 8000); break;
                case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext": case "sysname": case "xml": case "sql_variant":
                    t.Kind = "nvarchar";
                    SetLen(t, k == "text" || k == "ntext" || k == "xml" ? "max" : k == "sysname" ? "128" : k == "sql_variant" ? "4000" : a == "" ? (k.EndsWith("char") && !k.Contains("var") ? "1" : "4000") : a, 4000);
                    break;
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
        public bool IsDate => Kind == "datetime" || Kind == "datetime2" || Kind == "date";
        public bool IsNumeric => Kind == "int" || Kind == "bigint" || Kind == "smallint" || Kind == "tinyint" || Kind == "bit" || Kind == "float" || Kind == "real" || Kind == "decimal";

        /// <summary>The declared type SQLite keeps for a column of this type.</summary>
        public string SqliteDecl()
        {
            switch (Kind)
            {
                case "decimal": return "decimal(" + Precision + "," + Scale + ")";
                case "nvarchar": return IsMax ? "nvarchar(1073741823)" : "nvarchar(" + Length + ")";
                case "varbinary": return IsMax ? "varbinary(1073741823)" : "varbinary(" + Length + ")";
                default: return Kind;
            }
        }

        static readonly string[] Rank = { "nvarchar", "varbinary", "uniqueidentifier", "bit", "tinyint", "smallint", "int", "bigint", "decimal", "real", "float", "time", "date", "datetime", "datetime2" };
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
            if (v is double || v is long) return new DateTime(1900, 1, 1).AddDays(ToDouble(v));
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
        public static object Convert(object v, SqlType t, int style)
        {
            if (v == null || v is DBNull) return null;
            switch (t.Kind)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    if (v is double dd) return (long)Math.Truncate(dd);
                    return ToLong(v);
                case "bit": return ToLong(v) != 0 ? 1L : 0L;
                case "float": case "real": return ToDouble(v);
                case "decimal": return (double)Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                case "datetime": case "datetime2": return FormatDateTime(ParseStyled(v, style));
                case "date": return FormatDateTime(ParseStyled(v, style).Date);
                case "time": return FormatTime(ToTime(v));
                case "varbinary": return v as byte[] ?? Encoding.Unicode.GetBytes(v.ToString());
                default:
                    {
                        string s;
                        if (v is string str && style >= 0 && LooksLikeDate(str)) s = FormatStyled(ToDateTime(str), style);
                        else s = ToText(v);
                        if (!t.IsMax && s.Length > t.Length) s = s.Substring(0, t.Length);
                        return s;
                    }
            }
        }

        public static bool LooksLikeDate(string s) => Regex.IsMatch(s, @"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d+)?)?$");

        static DateTime ParseStyled(object v, int style)
        {
            if (v is string s)
            {
                s = s.Trim();
                string f = style == 102 ? "yyyy.MM.dd" : style == 103 ? "dd/MM/yyyy" : style == 104 ? "dd.MM.yyyy" : style == 112 ? "yyyyMMdd" : null;
                DateTime r;
                if (f != null && DateTime.TryParseExact(s, f, Inv, DateTimeStyles.None, out r)) return r;
            }
            return ToDateTime(v);
        }

        static string FormatStyled(DateTime d, int style)
        {
            switch (style)
            {
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 108: return d.ToString("HH:mm:ss", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            }
        }

        /// <summary>The T-SQL type a stored value naturally has, when nothing declares one.</summary>
        public static SqlType TypeOfValue(object v)
        {
            if (v is long l) return SqlType.Parse(l > int.MaxValue || l < int.MinValue ? "bigint" : "int");
            if (v is double) return SqlType.Parse("float");
            if (v is byte[]) return SqlType.Parse("varbinary(max)");
            return SqlType.Parse("nvarchar(max)");
        }

        public static DateTime DateAdd(string part, long n, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        public static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
                case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
                case "week": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours);
                case "minute": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes);
                case "second": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds);
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static DateTime Trunc(DateTime d, long unit) => new DateTime(d.Ticks - d.Ticks % unit);

        public static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        public static string Part(string p)
        {
            switch (p.ToLowerInvariant().Trim('\'', '"'))
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: return "day";
            }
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

    [SqliteFunction(Name = "ts_convert", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class FnConvert : SqliteFunction
    {
        public override object Invoke(object[] a) =>
            Values.Convert(a[1], SqlType.Parse(a[0].ToString()) ?? new SqlType(), Arg.Null(a[2]) ? -1 : (int)Values.ToLong(a[2]));
    }

    [SqliteFunction(Name = "ts_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class FnDateAdd : SqliteFunction
    {
        public override object Invoke(object[] a) =>
            Arg.Null(a[1]) || Arg.Null(a[2]) ? null : Values.FormatDateTime(Values.DateAdd(a[0].ToString(), Values.ToLong(a[1]), Values.ToDateTime(a[2])));
    }

    [SqliteFunction(Name = "ts_datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class FnDateDiff : SqliteFunction
    {
        public override object Invoke(object[] a) =>
            Arg.Null(a[1]) || Arg.Null(a[2]) ? null : (object)Values.DateDiff(a[0].ToString(), Values.ToDateTime(a[1]), Values.ToDateTime(a[2]));
    }

    [SqliteFunction(Name = "ts_datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class FnDatePart : SqliteFunction
    {
        public override object Invoke(object[] a) => Arg.Null(a[1]) ? null : (object)Values.DatePart(a[0].ToString(), Values.ToDateTime(a[1]));
    }

    [SqliteFunction(Name = "ts_now", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class FnNow : SqliteFunction { public override object Invoke(object[] a) => Values.FormatDateTime(DateTime.Now); }

    [SqliteFunction(Name = "ts_utcnow", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class FnUtcNow : SqliteFunction { public override object Invoke(object[] a) => Values.FormatDateTime(DateTime.UtcNow); }

    [SqliteFunction(Name = "ts_charindex", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class FnCharIndex : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0]) || Arg.Null(a[1])) return null;
            int start = a.Length > 2 && !Arg.Null(a[2]) ? Math.Max(1, (int)Values.ToLong(a[2])) : 1;
            string s = Values.ToText(a[1]);
            if (start > s.Length) return 0L;
            return (long)(s.IndexOf(Values.ToText(a[0]), start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }
    }

    [SqliteFunction(Name = "ts_len", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class FnLen : SqliteFunction
    {
        public override object Invoke(object[] a) => Arg.Null(a[0]) ? null : (object)(long)Values.ToText(a[0]).TrimEnd(' ').Length;
    }

    [SqliteFunction(Name = "ts_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class FnLeft : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0]) || Arg.Null(a[1])) return null;
            string s = Values.ToText(a[0]); int n = (int)Math.Max(0, Values.ToLong(a[1]));
            return s.Length <= n ? s : s.Substring(0, n);
        }
    }

    [SqliteFunction(Name = "ts_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class FnRight : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0]) || Arg.Null(a[1])) return null;
            string s = Values.ToText(a[0]); int n = (int)Math.Max(0, Values.ToLong(a[1]));
            return s.Length <= n ? s : s.Substring(s.Length - n);
        }
    }

    [SqliteFunction(Name = "ts_quotename", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class FnQuoteName : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0])) return null;
            string q = a.Length > 1 && !Arg.Null(a[1]) ? a[1].ToString() : "[";
            string s = Values.ToText(a[0]);
            if (q == "'") return "'" + s.Replace("'", "''") + "'";
            if (q == "\"") return "\"" + s.Replace("\"", "\"\"") + "\"";
            return "[" + s.Replace("]", "]]") + "]";
        }
    }

    [SqliteFunction(Name = "ts_str", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class FnStr : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.Null(a[0])) return null;
            int len = a.Length > 1 ? (int)Values.ToLong(a[1]) : 10, dec = a.Length > 2 ? (int)Values.ToLong(a[2]) : 0;
            return Values.ToDouble(a[0]).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft(len);
        }
    }

    [SqliteFunction(Name = "ts_newid", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class FnNewId : SqliteFunction { public override object Invoke(object[] a) => Guid.NewGuid().ToString().ToUpperInvariant(); }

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
            foreach (var t in new[] { typeof(FnLike), typeof(FnConvert), typeof(FnDateAdd), typeof(FnDateDiff), typeof(FnDatePart), typeof(FnNow), typeof(FnUtcNow),
                typeof(FnCharIndex), typeof(FnLen), typeof(FnLeft), typeof(FnRight), typeof(FnQuoteName), typeof(FnStr), typeof(FnNewId), typeof(FnServer) })
                SqliteFunction.RegisterFunction(t);
        }
    }
}
