/*
 * Extension methods for DevExpress DateEdit controls. One sets a custom display and edit format. A
 * pair toggles read-only through a private helper. The rest fill the editor with a date taken from
 * the current local time.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZalbeRio.Common;
using System;
using System.Windows.Forms;

namespace ZalbeRio.DevControlEx
{
    public static class DateEditHelper
    {
        #region 方法
        /// <summary>
        /// 设置dateedit的显示格式
        /// </summary>
        public static void SetFormatDate(this DateEdit dt, string format = "yyyy-MM-dd")
        {
            dt.Properties.DisplayFormat.FormatString = format;
            dt.Properties.DisplayFormat.FormatType = FormatType.Custom;

            dt.Properties.EditFormat.FormatString = format;
            dt.Properties.EditFormat.FormatType = FormatType.Custom;

            // The mask stays "yyyy-MM-dd" whatever format is passed.
            dt.Properties.EditMask = "yyyy-MM-dd";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetReadonly(this object dt, bool read)
        {
            ((DevExpress.XtraEditors.DateEdit)dt).Properties.ReadOnly = read;
        }
        #endregion

        #region 生成快捷设置
        public static void SetReadonlyOn(this DateEdit dt)
        {
            dt.SetReadonly(true);
        }
        public static void SetReadonlyOff(this DateEdit dt)
        {
            dt.SetReadonly(false);
        }
        public static void SetThisMonthFirstDay(this DateEdit dt)
        {
            var num = System.DateTime.Now;
            // Moves back to day 1 but keeps the time of day, e.g. the 15th at 14:30 becomes the
            // 1st at 14:30.
            dt.DateTime = num.AddDays(1 - num.Day);
        }
        public static void SetToday(this DateEdit dt)
        {
            var num = DateTime.Now;
            dt.DateTime = ZalbeRio.Common.DateTimeHelper.ToEndDateTime(num.ToString("yyyy/MM/dd")).Value;
        }

        public static void SetThisWeekFirstDay(this DateEdit dt)
        {
            var num = DateTime.Now;
            // Format "d" gives 0 for Sunday through 6 for Saturday, and (d + 6) % 7 counts days
            // since Monday: Monday 0, Wednesday 2, Sunday 6.
            dt.DateTime = num.AddDays(-((Convert.ToInt32((num.DayOfWeek).ToString("d")) + 6) % 7));
        }

        public static void SetThisYearFirstDay(this DateEdit dt)
        {
            var num = DateTime.Now;
            // Unlike the other first-day setters, this one yields midnight.
            dt.DateTime = new DateTime(num.Year, 1, 1);
        }

        public static void SetThisSeasonFirstDay(this DateEdit dt)
        {
            var num = DateTime.Now;
            // Goes to day 1, then back (Month - 1) % 3 months, e.g. May gives 1, so April 1.
            dt.DateTime = num.AddDays(1 - num.Day).AddMonths(0 - ((num.Month - 1) % 3));
        }

        public static void SetNow(this DateEdit dt)
        {
            DateTime num = DateTime.Now;
            dt.DateTime = num;
        }

		#endregion
    }
}
