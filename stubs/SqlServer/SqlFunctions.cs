// Stand-in for Microsoft SQL Server: value conversions, dates and the T-SQL functions registered on each SQLite connection.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    static class Fn
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Zero = new DateTime(1900, 1, 1);
        static readonly string[] Formats =
        {
            "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy-M-d'T'H:m:s.FFFFFFF", "yyyy-M-d'T'H:m:s",
            "yyyy/M/d H:m:s.FFFFFFF", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy/M/d", "yyyy/M/d tt h:m:s",
            "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt", "M/d/yyyy H:m:s", "M/d/yyyy H:m", "M/d/yyyy",
            "yyyyMMdd", "yyyyMMdd H:m:s", "yyyy.M.d", "yyyy.M.d H:m:s",
        };

        public static string Canon(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
        }

        public static bool IsCanon(string s)
        {
            return s.Length == 23 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && s[16] == ':' && s[19] == '.'
                && DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss.fff", Inv, DateTimeStyles.None, out _);
        }

        // Date text as SQL Server takes it: ISO, zh-CN (2024/3/5 10:00:05), en-US (3/5/2024 10:00:05 AM), yyyyMMdd.
        public static bool TryDate(string s, out DateTime d)
        {
            s = s.Trim().Replace("上午", "AM").Replace("下午", "PM");
            return DateTime.TryParseExact(s, Formats, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        public static DateTime? ToDate(object v)
        {
            if (v is string s)
            {
                if (s.Trim() == "") return Zero;
                if (TryDate(s, out DateTime d)) return d;
                throw new Exception("Conversion failed when converting date and/or time from character string.");
            }
            if (v is long || v is double) return Zero.AddDays(ToDouble(v));
            return null;
        }

        public static long ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (long)d;
                case string s:
                    s = s.Trim();
                    if (s == "") return 0;
                    if (long.TryParse(s, NumberStyles.Integer, Inv, out long r)) return r;
                    // A string of true or false converts to 1 or 0 here even for int columns,
                    // unlike SQL Server, which raises a conversion error when such text is cast to
                    // int and accepts it only for bit.
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                    throw new Exception("Conversion failed when converting the nvarchar value '" + s + "' to data type int.");
            }
            return 0;
        }

        public static double ToDouble(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return d;
                case string s:
                    if (s.Trim() == "") return 0;
                    if (double.TryParse(s, NumberStyles.Float, Inv, out double r)) return r;
                    throw new Exception("Error converting data type nvarchar to float.");
            }
            return 0;
        }

        public static decimal ToDecimal(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (decimal)d;
                case string s:
                    if (decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out decimal r)) return r;
                    throw new Exception("Error converting data type nvarchar to numeric.");
            }
            return 0;
        }

        public static string ToText(object v)
        {
            switch (v)
            {
                case string s: return s;
                case double d: return d.ToString("R", Inv);
                case byte[] b: return "0x" + Convert.ToHexString(b);
            }
            return Convert.ToString(v, Inv);
        }

        static bool Null(object v)
        {
            return v == null || v is DBNull;
        }

        // Converts a value to a declared type (text in an int column, a date string in a datetime column, 'True' in a bit column).
        public static object Cv(object v, string decl)
        {
            var c = ColType.FromDecl(decl);
            if (Null(v) || c == null) return v;
            switch (c.K)
            {
                case 'i': return ToLong(v);
                case 'b': return ToLong(v) != 0 ? 1L : 0L;
                case 'f': return ToDouble(v);
                case 'd': return (double)Math.Round(ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                case 't':
                    bool dateOnly = decl.Trim().Equals("date", StringComparison.OrdinalIgnoreCase);
                    if (v is string s && IsCanon(s) && !dateOnly) return s;
                    var d = ToDate(v);
                    return d == null ? v : Canon(dateOnly ? d.Value.Date : d.Value);
            }
            return v;
        }

        // CONVERT(type, value[, style]) and CAST(value AS type).
        static object Convert3(string type, object v, object style)
        {
            if (Null(v)) return null;
            var c = ColType.FromDecl(type);
            if (c.K != 's') return Cv(v, type);
            string s = ToText(v);
            if (v is string && IsCanon(s))
            {
                var d = DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss.fff", Inv);
                switch (Null(style) ? 0 : ToLong(style))
                {
                    case 20: case 120: s = d.ToString("yyyy-MM-dd HH:mm:ss", Inv); break;
                    case 21: case 121: s = d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); break;
                    case 23: s = d.ToString("yyyy-MM-dd", Inv); break;
                    case 101: s = d.ToString("MM/dd/yyyy", Inv); break;
                    case 102: s = d.ToString("yyyy.MM.dd", Inv); break;
                    case 103: s = d.ToString("dd/MM/yyyy", Inv); break;
                    case 108: s = d.ToString("HH:mm:ss", Inv); break;
                    case 111: s = d.ToString("yyyy/MM/dd", Inv); break;
                    case 112: s = d.ToString("yyyyMMdd", Inv); break;
                    // Any style not listed, such as 104 or 105, falls back to the style 0 layout
                    // (month name, day, year, 12-hour time) in this stub, unlike SQL Server, which
                    // formats each supported style its own way.
                    default: s = d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + d.ToString("h:mmtt", Inv).PadLeft(7); break;
                }
            }
            int n = type.Contains('(') ? (c.Size < 0 ? int.MaxValue : c.Size) : 30;
            return s.Length > n ? s.Substring(0, n) : s;
        }

        static DateTime Date(object v)
        {
            return ToDate(v) ?? throw new Exception("Conversion failed when converting date and/or time from character string.");
        }

        static long DateDiff(string part, object a, object b)
        {
            var x = Date(a);
            var y = Date(b);
            switch (part)
            {
                case "year": case "yy": case "yyyy": return y.Year - x.Year;
                case "month": case "mm": case "m": return (y.Year - x.Year) * 12 + y.Month - x.Month;
                case "day": case "dd": case "d": return (long)(y.Date - x.Date).TotalDays;
                case "hour": case "hh": return (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours;
                case "minute": case "mi": case "n": return (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": case "ss": case "s": return (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds;
            }
            // Only year, month, day, hour, minute and second parts are accepted here, so quarter,
            // week, dayofyear or millisecond throw, unlike SQL Server, which supports those date
            // parts in DATEDIFF and DATEADD.
            throw new Exception("'" + part + "' is not a recognized datediff option.");
        }

        static DateTime Trunc(DateTime d, long unit)
        {
            return new DateTime(d.Ticks - d.Ticks % unit);
        }

        static string DateAdd(string part, object n, object v)
        {
            var d = Date(v);
            double k = ToDouble(n);
            switch (part)
            {
                case "year": case "yy": case "yyyy": return Canon(d.AddYears((int)k));
                case "month": case "mm": case "m": return Canon(d.AddMonths((int)k));
                case "day": case "dd": case "d": return Canon(d.AddDays((int)k));
                case "hour": case "hh": return Canon(d.AddHours((int)k));
                case "minute": case "mi": case "n": return Canon(d.AddMinutes((int)k));
                case "second": case "ss": case "s": return Canon(d.AddSeconds((int)k));
            }
            throw new Exception("'" + part + "' is not a recognized dateadd option.");
        }

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("tsql_cv", (object v, string decl) => Cv(v, decl));
            c.CreateFunction("tsql_dt", (object v) => v is string s && TryDate(s, out DateTime d) ? Canon(d) : v);
            c.CreateFunction("tsql_convert", (object[] a) => Convert3((string)a[0], a[1], a.Length > 2 ? a[2] : null));
            c.CreateFunction("tsql_len", (object v) => Null(v) ? null : (object)(long)ToText(v).TrimEnd(' ').Length);
            c.CreateFunction("tsql_datediff", (string p, object a, object b) => Null(a) || Null(b) ? null : (object)DateDiff(p, a, b));
            c.CreateFunction("tsql_dateadd", (string p, object n, object v) => Null(n) || Null(v) ? null : DateAdd(p, n, v));
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        }
    }
}
