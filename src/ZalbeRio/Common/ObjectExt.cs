/*
 * Extension methods that turn loosely typed values into dates, strings, ints, decimals and joined
 * text, each falling back to a default instead of throwing. Key-press filters hand a WinForms
 * KeyPressEventArgs on to ValidHelper. Most converters first test the value with HasValue or
 * render it as text through ObjToString or StrExt.ToStringEx, then parse that text. The int
 * converters skip the text step when the object is already a boxed int.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    public static class ObjectExt
    {

        /// <summary>
        /// 判断是否日期
        /// </summary>
        /// <param name="value"></param>
        /// <returns>判断Object是否为日期</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDate(this object value)
        {
            if (!value.HasValue())
            {
                return false;
            }
            try
            {
                //Object对象转换成 System.DateTime类型  
                DateTime ss = Convert.ToDateTime(value);
                // A value that converts is still rejected when it falls on or before 1 January
                // 1900, and conversion errors land in the catch and also give false.
                if (ss <= DateTime.Parse("1900-01-01"))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 转换成string类型，如果为null或DBNull类型则返回 特定内容
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ObjToString(this object value, string defaultValue = "")
        {
            if (!value.HasValue())
            {
                // Values that HasValue rejects never reach ToString, so the caller's default
                // stands in for them.
                return defaultValue;
            }
            return value.ToString();
        }

        /// <summary>
        /// 窗体中的文本框等只能输入整数
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LimitInt(this KeyPressEventArgs value)
        {
            // The three Limit methods add nothing of their own, and ValidHelper alone decides how
            // keys are filtered.
            ValidHelper.LimitInt(value);
        }
        /// <summary>
        /// 窗体中的文本框等只能输入数值
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LimitNum(this KeyPressEventArgs value)
        {
            ValidHelper.LimitNum(value);
        }
        /// <summary>
        /// 窗体中的文本框等只能输入数值和字符
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LimitNumAndChar(this KeyPressEventArgs value)
        {
            ValidHelper.LimitNumAndChar(value);
        }
        /// <summary>
        /// 将字符串转换成int型
        /// </summary>
        /// <param name="obj">带转换的字符串</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>转换后的int类型结果,无法正确转换则返回0</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this object obj, int defaultValue = 0)
        {
            if (obj is int)
            {
                // A boxed int is unboxed directly, skipping the string round trip, while anything
                // else, including a boxed long or short, goes through text parsing with
                // defaultValue as the fallback.
                return (int)obj;
            }
            return StrExt.ToInt(StrExt.ToStringEx(obj, ""), defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? ToNullInt(this object obj, int? defaultValue = null)
        {
            if (obj is int)
            {
                return (int)obj;
            }

            // Follows the same shape as ToInt, with the nullable parse and its fallback left to
            // Utils.ToNullInt.
            return Utils.ToNullInt(StrExt.ToStringEx(obj, ""), defaultValue);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal(this object str, decimal defaultValue = 0)
        {
            decimal result;

            // Parses the ObjToString text with decimal.TryParse, and any text it rejects yields
            // defaultValue rather than an exception.
            if (decimal.TryParse(ObjToString(str), out result))
            {
                return result;
            }
            else
            {
                return defaultValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal? ToDecimalOrNull(this object str, decimal? defaultValue = null)
        {
            decimal result;

            // Matches ToDecimal except that the result is nullable, so with the default argument
            // an unparsable value comes back as null.
            if (decimal.TryParse(ObjToString(str), out result))
            {
                return result;
            }
            else
            {
                return defaultValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JoinToString(this IEnumerable<object> src, char splitChar)
        {
            if (src == null)
            {
                return "";
            }
            var strLst = "";
            foreach (var item in src)
            {
                // StrExt.ToStringEx renders each item with an empty default and splitChar follows
                // it, then Trim removes the separator left after the last item.
                strLst += StrExt.ToStringEx(item, "") + splitChar;
            }
            return strLst.Trim(splitChar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JoinToString<T>(this IEnumerable<T> src, char splitChar)
        {
            if (src == null)
            {
                return "";
            }
            var strLst = "";
            foreach (var item in src)
            {
                // Runs the same loop as the object overload, for any element type.
                strLst += StrExt.ToStringEx(item, "") + splitChar;
            }
            return strLst.Trim(splitChar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToCheckState(this bool? value)
        {
            // null and false both map to "0" and only true gives "1", so (bool?)null yields "0".
            string result = "0";
            if (value.HasValue)
            {
                if (value == true)
                {
                    result = "1";
                }
                else
                {
                    result = "0";
                }
            }
            return result;
        }
    }
}
