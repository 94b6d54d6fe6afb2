using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 日期时间帮助类
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// 最小有效日期（1900-01-01）
        /// </summary>
        public static DateTime MinDate()
        {
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// 是否有效的日期字符串
        /// </summary>
        public static bool IsDateString(string value)
        {
            DateTime dt;
            return DateTime.TryParse(value, out dt) && dt > MinDate();
        }

        /// <summary>
        /// 转换成日期时间，空值或无法转换则返回默认值
        /// </summary>
        public static DateTime? ToDateTime(this object value, DateTime? defaultValue)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            DateTime dt;
            if (value != null && value != DBNull.Value && DateTime.TryParse(value.ToString(), out dt))
            {
                return dt;
            }
            return defaultValue;
        }

        /// <summary>
        /// 日期当天的结束时间（23:59:59），无法转换则返回null
        /// </summary>
        public static DateTime? ToEndDateTime(string value)
        {
            DateTime? dt = ToDateTime(value, null);
            if (!dt.HasValue)
            {
                return null;
            }
            return dt.Value.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// 倒计时文本：距离指定时间还有多久（X天X小时X分），已过则为超时多久
        /// </summary>
        /// <param name="dt">到期时间</param>
        /// <param name="noStartMessage">没有到期时间时显示的文本</param>
        /// <param name="isOvertime">是否已超时</param>
        public static string GetCountDownDateString(DateTime? dt, string noStartMessage, out bool isOvertime)
        {
            isOvertime = false;
            if (!dt.HasValue)
            {
                return noStartMessage;
            }
            TimeSpan span = dt.Value - DateTime.Now;
            if (span < TimeSpan.Zero)
            {
                isOvertime = true;
                span = span.Negate();
            }
            string text = span.Days > 0
                ? string.Format("{0}天{1}小时{2}分", span.Days, span.Hours, span.Minutes)
                : string.Format("{0}小时{1}分", span.Hours, span.Minutes);
            return isOvertime ? "超时" + text : text;
        }

        /// <summary>
        /// 本周（周一）的开始时间
        /// </summary>
        public static DateTime? ThisWeekStartDt
        {
            get
            {
                DateTime today = DateTime.Today;
                int offset = ((int)today.DayOfWeek + 6) % 7;
                return today.AddDays(-offset);
            }
        }

        /// <summary>
        /// 本月的开始时间
        /// </summary>
        public static DateTime? ThisMonthStartDt
        {
            get { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1); }
        }

        /// <summary>
        /// 本季的开始时间
        /// </summary>
        public static DateTime? ThisSeasonStartDt
        {
            get { return new DateTime(DateTime.Today.Year, (DateTime.Today.Month - 1) / 3 * 3 + 1, 1); }
        }

        /// <summary>
        /// 本年的开始时间
        /// </summary>
        public static DateTime? ThisYearStartDt
        {
            get { return new DateTime(DateTime.Today.Year, 1, 1); }
        }
    }
}
