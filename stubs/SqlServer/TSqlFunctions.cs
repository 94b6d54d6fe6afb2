// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the T-SQL functions that EF's SQL and the program's
// SQL call and SQLite lacks, registered as SQLite functions. Dates are kept as text "yyyy-MM-dd HH:mm:ss.fff" (local
// time), so they sort and compare as SQL Server's do. TSqlRewriter quotes the date-part word of DATEADD/DATEPART/
// DATEDIFF and the type of CAST/CONVERT, which arrive here as text.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public static class TSqlFunctions
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private static readonly string[] DateFormats =
        {
            DateFormat, "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy.MM.dd",
            "yyyy/MM/dd", "yyyyMMdd", "yyyy-MM-dd HH:mm", "yyyy/MM/dd HH:mm:ss", "HH:mm:ss.FFFFFFF"
        };
        private static bool registered;

        internal static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (var type in new[] { typeof(Len), typeof(CharIndex), typeof(GetDate), typeof(SysDateTime), typeof(NewId),
                                         typeof(DateAdd), typeof(DatePart), typeof(DateDiff), typeof(ConvertTo) })
                SqliteFunction.RegisterFunction(type);
        }

        public static string FormatDate(DateTime value)
        {
            return value.ToString(DateFormat, Invariant);
        }

        public static DateTime ParseDate(string text)
        {
            DateTime value;
            text = text.Trim();
            if (DateTime.TryParseExact(text, DateFormats, Invariant, DateTimeStyles.AllowWhiteSpaces, out value)) return value;
            return DateTime.Parse(text, Invariant);
        }

        private static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        private static DateTime Date(object value)
        {
            return value is DateTime ? (DateTime)value : ParseDate(Convert.ToString(value, Invariant));
        }

        private static string Part(object value)
        {
            switch (Convert.ToString(value, Invariant).ToLowerInvariant())
            {
                case "yy": case "yyyy": return "year";
                case "qq": case "q": return "quarter";
                case "mm": case "m": return "month";
                case "dy": case "y": return "dayofyear";
                case "dd": case "d": return "day";
                case "wk": case "ww": return "week";
                case "dw": case "w": return "weekday";
                case "hh": return "hour";
                case "mi": case "n": return "minute";
                case "ss": case "s": return "second";
                case "ms": return "millisecond";
                default: return Convert.ToString(value, Invariant).ToLowerInvariant();
            }
        }

        /// <summary>LEN(text): the length without trailing blanks.</summary>
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return DBNull.Value;
                return (long)Convert.ToString(args[0], Invariant).TrimEnd(' ').Length;
            }
        }

        /// <summary>CHARINDEX(find, text[, start]): the 1-based place of find in text, 0 when absent, without case.</summary>
        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1])) return DBNull.Value;
                var text = Convert.ToString(args[1], Invariant);
                var start = args.Length > 2 && !IsNull(args[2]) ? Math.Max(0, Convert.ToInt32(args[2], Invariant) - 1) : 0;
                if (start > text.Length) return 0L;
                return (long)text.IndexOf(Convert.ToString(args[0], Invariant), start, StringComparison.OrdinalIgnoreCase) + 1;
            }
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) { return FormatDate(DateTime.Now); }
        }

        [SqliteFunction(Name = "SYSDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class SysDateTime : SqliteFunction
        {
            public override object Invoke(object[] args) { return FormatDate(DateTime.Now); }
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args) { return Guid.NewGuid().ToString(); }
        }

        /// <summary>DATEADD('part', number, date).</summary>
        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1]) || IsNull(args[2])) return DBNull.Value;
                var n = (int)Math.Truncate(Convert.ToDouble(args[1], Invariant));
                var d = Date(args[2]);
                switch (Part(args[0]))
                {
                    case "year": d = d.AddYears(n); break;
                    case "quarter": d = d.AddMonths(3 * n); break;
                    case "month": d = d.AddMonths(n); break;
                    case "week": d = d.AddDays(7 * n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    case "second": d = d.AddSeconds(n); break;
                    case "millisecond": d = d.AddMilliseconds(n); break;
                    default: d = d.AddDays(n); break;
                }
                return FormatDate(d);
            }
        }

        /// <summary>DATEPART('part', date).</summary>
        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DatePart : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1])) return DBNull.Value;
                var d = Date(args[1]);
                switch (Part(args[0]))
                {
                    case "year": return (long)d.Year;
                    case "quarter": return (long)((d.Month + 2) / 3);
                    case "month": return (long)d.Month;
                    case "dayofyear": return (long)d.DayOfYear;
                    case "week": return (long)((d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1);
                    case "weekday": return (long)d.DayOfWeek + 1;
                    case "hour": return (long)d.Hour;
                    case "minute": return (long)d.Minute;
                    case "second": return (long)d.Second;
                    case "millisecond": return (long)d.Millisecond;
                    default: return (long)d.Day;
                }
            }
        }

        /// <summary>DATEDIFF('part', start, end): the number of part boundaries crossed, as SQL Server counts.</summary>
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1]) || IsNull(args[2])) return DBNull.Value;
                var a = Date(args[1]);
                var b = Date(args[2]);
                switch (Part(args[0]))
                {
                    case "year": return (long)(b.Year - a.Year);
                    case "quarter": return (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3);
                    case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                    case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7);
                    case "hour": return b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour;
                    case "minute": return b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute;
                    case "second": return b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond;
                    case "millisecond": return b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond;
                    default: return (long)(b.Date - a.Date).Days;
                }
            }
        }

        /// <summary>CONVERT('type', value[, style]): CAST and CONVERT to a SQL Server type.</summary>
        [SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class ConvertTo : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                var value = args[1];
                if (IsNull(value)) return DBNull.Value;
                var style = args.Length > 2 && !IsNull(args[2]) ? Convert.ToInt32(args[2], Invariant) : 0;
                switch (Convert.ToString(args[0], Invariant).ToLowerInvariant())
                {
                    case "bit":
                        var text = value as string;
                        if (text != null) return text.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || text.Trim() == "1" ? 1L : 0L;
                        return Convert.ToDouble(value, Invariant) != 0 ? 1L : 0L;
                    case "tinyint": case "smallint": case "int": case "bigint":
                        return value is string ? long.Parse(((string)value).Trim(), Invariant) : (long)Math.Truncate(Convert.ToDouble(value, Invariant));
                    case "decimal": case "numeric": case "money": case "smallmoney": case "float": case "real":
                        return Convert.ToDouble(value, Invariant);
                    case "date":
                        return FormatDate(Date(value).Date);
                    case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset":
                        return FormatDate(Date(value));
                    case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "uniqueidentifier":
                        return ToText(value, style);
                    default:
                        return value;
                }
            }

            private static string ToText(object value, int style)
            {
                var text = value as string;
                DateTime date;
                if (style != 0 && text != null && DateTime.TryParseExact(text.Trim(), DateFormats, Invariant, DateTimeStyles.None, out date))
                {
                    switch (style)
                    {
                        case 102: return date.ToString("yyyy.MM.dd", Invariant);
                        case 111: return date.ToString("yyyy/MM/dd", Invariant);
                        case 112: return date.ToString("yyyyMMdd", Invariant);
                        case 108: return date.ToString("HH:mm:ss", Invariant);
                        case 23: return date.ToString("yyyy-MM-dd", Invariant);
                        case 120: return date.ToString("yyyy-MM-dd HH:mm:ss", Invariant);
                        default: return FormatDate(date);
                    }
                }
                if (value is double) return ((double)value).ToString("R", Invariant);
                return Convert.ToString(value, Invariant);
            }
        }
    }
}
