/*
 * Extension methods that turn strings into numbers, booleans and dates, falling back to a
 * caller-supplied default, null or the current time instead of throwing. There are also helpers
 * for day boundaries, joining and filtering text, and a WinForms file picker. The two- and
 * one-argument ToDateTime overloads both call the three-argument one. That overload parses against
 * an exact format when one is given, and otherwise hands the string to DateTimeHelper.ToDateTime.
 * ToDateAndTime checks with IsDateTime before converting. No state is shared between the methods,
 * so they can be called in any order.
 */
using System;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 对象扩展
    /// </summary>
    public static class StrExt
    {
        /// <summary>
        /// 是否文件存在,如果文件存在则返回TRUE
        /// </summary>
        public static bool IsFileExists(this string value)
        {
            // File.Exists returns false rather than throwing for a null, empty or malformed path,
            // or one the caller cannot access, so this never throws on bad input.
            if (System.IO.File.Exists(value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 打开文件选项框, 选择文件并填充到文本框中.
        /// </summary>
        /// <param name="fileName"> 窗口的标题. </param>
        /// <param name="cbo"> 需要填充的文本框对象 </param>
        public static void ShowFile(this string fileName, System.Windows.Forms.Control cbo)
        {

            var fileDialog = new System.Windows.Forms.OpenFileDialog();
            // Each filter entry is a description and pattern pair separated by a bar. The dialog
            // opens on the first pair, the .doc files, unless the user picks another.
            fileDialog.Filter = "Word文档(*.doc)|*.doc|Word文档(*.docx)|*.docx|Excel文档(*.xls)|*.xls|Excel文档(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            // The control's Text is replaced only on OK; cancelling or closing the dialog leaves
            // its current text as it was.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var filePath = fileDialog.FileName;
                cbo.Text = filePath;
            }
        }

        /// <summary>
        /// 获取颜色Html的值
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <param name="color">颜色</param>
        /// <returns>返回格式化后的颜色</returns>
        public static string GetColorHtmlValue(this string value, string color)
        {
            // The value is inserted as-is, with no escaping; for example "abc" with color "red"
            // gives "<color=red>abc</color>".
            return string.Format("<color={0}>{1}</color>", color, value);
        }

        /// <summary>
        /// 拼接 字段和字段:数据及字段:数据
        /// </summary>
        /// <param name="value">已拼接好的字段,是第1个字段</param>
        /// <param name="value1">需要拼接的数据</param>
        /// <returns>返回拼接好的字段:数据</returns>
        public static string MergeString(this string value, string value1, string separate = ":")
        {
            // If either part is blank the result is an empty string rather than a dangling
            // "field:" pair; for example "Age" and "30" give "Age:30", while "Age" and " " give
            // "".
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(value1))
            {
                return string.Empty;
            }

            return string.Format("{0}{1}{2}", value, separate, value1);
        }

        /// <summary>
        /// 拼接 用户和电话
        /// </summary>
        /// <param name="user">用户信息</param>
        /// <param name="tel">电话</param>
        /// <param name="separate">分隔符</param>
        /// <returns>返回格式: 用户:电话</returns>
        public static string MergeContact(this string user, string tel, string separate = " ")
        {
            // A blank user drops the separator so the result starts directly with tel. For example
            // "user1" and "123" give "user1 123", and "" and "123" give "123". tel itself is not
            // checked.
            if (string.IsNullOrWhiteSpace(user))
            {
                separate = string.Empty;
            }

            return string.Format("{0}{1}{2}", user, separate, tel);
        }

        /// <summary>
        /// 判断字符是否超出长度
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="length">长度</param>
        /// <returns> 如果超出长度则返回TRUE否则返回FALSE</returns>
        public static bool IsLengthOverflow(this string value, int length)
        {
            // The limit is compared with the byte count under Encoding.Default, not the character
            // count, so a character that needs several bytes in that encoding counts more than
            // once. The test is strictly greater, so "ab" with length 2 is not an overflow. A null
            // value makes GetBytes throw.
            if (Encoding.Default.GetBytes(value).Length > length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取字符串长度
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>返回长度</returns>
        public static int GetLength(this string value)
        {
            // Uses the same Encoding.Default byte count as IsLengthOverflow, so a length reported
            // here matches what that check compares against its limit.
            return Encoding.Default.GetBytes(value).Length;
        }

        /// <summary>
        /// 判断字符串是否是时间格式
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <returns>如果字符串是时间格式返回true</returns>
        public static bool IsDateTime(this string str)
        {
            DateTime result;
            // TryParse uses the current culture and returns false for null, so a null string is
            // simply not a date.
            if (DateTime.TryParse(str, out result))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断是否整数字符串,如果是整数字符串,则返回true,否则返回false
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <returns>返回true代表是数字字符串,返回false代表不是数字字符串</returns>
        public static bool IsNumeric(this string str)
        {
            decimal result;
            // Anything decimal.TryParse accepts passes, including fractional and signed values
            // such as "-1.5". Values outside the decimal range fail.
            return decimal.TryParse(str, out result);
        }

        /// <summary>
        /// 判断字符串是否是小数字符串,如果是小数字符串则返回true,否则返回false
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <param name="defaultValue">如果不是数字,返回值</param>
        /// <returns>返回值,如果是字符串,则返回对应的小数值</returns>
        public static decimal ToDecimal(this string str, decimal defaultValue = 0)
        {
            decimal result;
            // A failed parse returns defaultValue, whether the input is null, has a bad format or
            // is out of range.
            if (decimal.TryParse(str, out result))
            {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// 如果字符串是数字,则转换成数字.否则转换成NULL
        /// </summary>
        /// <param name="str">需要转换的字符串</param>
        /// <param name="defaultValue">默认值,如果转换成功,则是字符串表示的数字,否则则显示该值</param>
        /// <returns>如果转换成功,则是字符串表示的数字,否则返回DEFAULTVALUE</returns>
        public static decimal? ToDecimalOrNull(this string str, decimal? defaultValue = null)
        {
            decimal result;
            // With the default argument, any failed parse gives null instead of zero, so callers
            // can tell missing input from a real 0.
            if (decimal.TryParse(str, out result))
            {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// 判断字符串是否是整数字符串,如果是整数字符串则返回true,否则返回false
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <param name="defaultValue">如果不是整数字符串,则返回该值</param>
        /// <returns>返回值,如果是整数字符串,则返回整数字符串代表的值</returns>
        public static int ToInt(this string str, int defaultValue = 0)
        {
            int result;
            // int.TryParse rejects fractions such as "1.5" and values beyond the Int32 range such
            // as "3000000000"; both yield defaultValue.
            if (int.TryParse(str, out result))
            {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// 如果字符串是整数,则转换成整数.否则转换成NULL
        /// </summary>
        /// <param name="value">需要转换的字符串</param>
        /// <param name="defaultValue">默认值,如果转换成功,则是字符串表示的整数,否则则显示该值</param>
        /// <returns>如果转换成功,则是字符串表示的整数,否则返回DEFAULTVALUE</returns>
        public static int? ToIntOrNull(this string value, int? defaultValue = null)
        {
            // Blank input returns the default without attempting a conversion.
            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }

            try
            {
                // Convert.ToInt32 throws on bad format or overflow; the catch below maps every
                // such failure to defaultValue, so "abc" returns the default.
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 判断字符串是否为bool字符串
        /// 1,是,有,true,ok等等字符串返回true
        /// 0,否,没有,false等等字符串返回false
        /// </summary>
        /// <param name="value">字符串对象</param>
        /// <param name="defaultValue">如果不是bool字符串,则返回该值</param>
        /// <returns>返回值,如果是bool字符串,则返回bool字符串代表的值</returns>
        public static bool ToBool(this string value, bool defaultValue = false)
        {
            bool result;
            // Null is kept as null so it matches no case and falls to the default branch. ToLower
            // uses the current culture and makes "TRUE", "Yes" and "OK" match.
            var trueValue = value == null ? null : value.ToLower();

            switch (trueValue)
            {
                case "1":
                case "是":
                case "有":
                case "true":
                case "ok":
                case "yes":
                case "on":
                case "启用":
                    result = true;
                    break;
                case "0":
                case "否":
                case "没有":
                case "false":
                case "no":
                case "off":
                case "n/a":
                // Only the empty string maps to false here. Null and whitespace such as " " reach
                // the default branch and return defaultValue instead.
                case "":
                case "取消":
                    result = false;
                    break;
                default:
                    result = defaultValue;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 转换可空参数为基元型参数，如果可空参数为null或者为false，则返回false,否则返回true
        /// </summary>
        /// <param name="value">参数</param>
        /// <returns>可空参数为null或者为false，则返回false,否则返回true.</returns>
        public static bool ToBool(this bool? value)
        {
            // Both null and false give false, so only an explicit true returns true.
            if (value.HasValue && value.Value == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断字符串是否是日期格式,如果是日期格式字符串则返回日期格式
        /// </summary>
        /// <param name="value">字符串对象</param>
        /// <returns>返回日期,如果不是日期返回null</returns>
        public static DateTime? ToDateAndTime(this string value)
        {
            DateTime? result;
            try
            {
                // The TryParse pre-check returns null for invalid text without going through an
                // exception; the catch below still turns any conversion exception into null.
                if (!value.IsDateTime())
                {
                    result = (DateTime?)null;
                    return result;
                }
                result = Convert.ToDateTime(value);
            }
            catch
            {
                result = (DateTime?)null;
            }

            return result;
        }

        /// <summary>
        /// 判断字符串是否是日期格式,如果是日期格式字符串则返回日期格式.否则返回Now
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <returns>返回日期,如果不是日期返回Now</returns>
        public static DateTime ToDateTime(this string str)
        {
            // The fallback is DateTime.Now taken at call time, so blank or unparsable input yields
            // the current moment.
            return ToDateTime(str, string.Empty, DateTime.Now);
        }

        /// <summary>
        /// 判断字符串是否是日期格式,如果是日期格式字符串则返回日期格式.否则返回指定日期
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <param name="defaultValue">如果不是日期,则返回该值</param>
        /// <returns>返回日期,如果不是日期返回指定日期</returns>
        public static DateTime ToDateTime(this string str, DateTime defaultValue)
        {
            return ToDateTime(str, string.Empty, defaultValue);
        }

        /// <summary>
        /// 转换字符串为日期格式
        /// </summary>
        /// <param name="str">字符串对象</param>
        /// <param name="dateformat">日期的格式</param>
        /// <param name="defaultValue">如果无法转换字符串为日期,则返回默认值</param>
        /// <returns>字符串对应的日期值</returns>
        public static DateTime ToDateTime(this string str, string dateformat, DateTime defaultValue)
        {
            // Blank input returns defaultValue before any parsing, whether or not a format is
            // given.
            if (string.IsNullOrWhiteSpace(str))
            {
                return defaultValue;
            }

            if (!string.IsNullOrEmpty(dateformat))
            {
                DateTime exact;
                // The string must match dateformat exactly under the current culture with no
                // styles, so surrounding whitespace or a different separator makes it fall back to
                // defaultValue.
                return DateTime.TryParseExact(str, dateformat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out exact) ? exact : defaultValue;
            }

            // Without a format, parsing is left to DateTimeHelper with defaultValue passed as its
            // fallback, and the nullable result's Value is returned.
            return DateTimeHelper.ToDateTime((object)str, (DateTime?)defaultValue).Value;
        }

        /// <summary>
        /// 设置为标准时间格式00:00:00
        /// </summary>
        public static DateTime SetStartTime(this DateTime dt)
        {
            // The constructor drops the time, the milliseconds and the Kind of dt; the result has
            // Kind Unspecified.
            return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
        }

        /// <summary>
        /// 设置为标准时间格式23:59:59
        /// </summary>
        public static DateTime SetEndTime(this DateTime dt)
        {
            // Milliseconds are zero, so a time such as 23:59:59.500 on the same day falls after
            // this value; GetEndDateTime uses 23:59:59.999 instead.
            return new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
        }

        /// <summary>
        /// 手动组装适用于SQL语句的日期格式
        /// </summary>
        public static DateTime? GetStartDateTime(this DateTime value)
        {
            // "0001-01-01" parses to DateTime.MinValue, so only the default or minimum date
            // returns null; every other date gets a day start.
            if (value <= DateTime.Parse("0001-01-01"))
                return null;
            // 获取年月日部分（自动保留）
            DateTime baseDate = DateTime.Parse(value.ToString("yyyy-MM-dd"));
            // Formatting to "yyyy-MM-dd" and parsing back keeps only the date part, giving
            // midnight of the same day.
            return baseDate;
        }

        /// <summary>
        /// 手动组装适用于SQL语句的日期格式
        /// </summary>
        public static DateTime? GetEndDateTime(this DateTime value)
        {
            if (value <= DateTime.Parse("0001-01-01"))
                return null;
            // 获取年月日部分（自动保留）
            DateTime baseDate = DateTime.Parse(value.ToString("yyyy-MM-dd"));
            // Adding 23:59:59.999 to midnight gives the last millisecond of the day, so the start
            // and end values bound a whole day for an inclusive range.
            return baseDate.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999);
        }


        /// <summary>
        /// Convert a string to long.
        /// </summary>
        /// <param name="str"> Source string. </param>
        /// <param name="defaultValue"> Default value. </param>
        /// <returns> The converted value, or the default value. </returns>
        public static long ToLong(string str, long defaultValue = 0)
        {
            long result;
            // Values outside the long range or with a bad format return defaultValue, as do null
            // and empty strings.
            if (long.TryParse(str, out result))
            {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// 将对象转换成字符串
        /// </summary>
        /// <param name="obj"> Source object. </param>
        /// <param name="defaultValue"> Default value. </param>
        /// <returns> The string of the source object, or the default value if it is null. </returns>
        public static string ToStringEx(this object obj, string defaultValue = "")
        {
            // Only null is replaced by defaultValue; any other object goes through its own
            // ToString.
            if (obj == null)
            {
                return defaultValue;
            }

            return obj.ToString();
        }

        /// <summary>
        /// 拼接字符串数据,以指定的字符串分隔开来
        /// </summary>
        /// <param name="src"> 源字符串. </param>
        /// <param name="splitChar"> 分割字符串. </param>
        /// <returns> 分割之后的字符串. </returns>
        public static string JoinToString(this System.Collections.Generic.IEnumerable<string> src, char splitChar)
        {
            // A null sequence gives an empty string rather than throwing.
            if (src == null)
            {
                return "";
            }
            var result = "";
            foreach (var r in src)
            {
                // Each element is followed by the separator, and a null element adds nothing
                // before it; for example ["a","b"] with ',' builds "a,b,".
                result = string.Format("{0}{1}{2}", result, r, splitChar);
            }

            // Trim removes the trailing separator, and also any separators at either end that come
            // from the elements themselves. For example ["", "b"] builds ",b," and returns "b".
            return result.Trim(splitChar);
        }

        /// <summary>
        /// 去除字符串中的中文字符，只保留阿拉伯数字
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>去除中文后，所有阿拉伯数字组成的字符串</returns>
        public static string GetNumber(this string value)
        {
            string strTemp = string.Empty;
            int length = 0;
            if (!string.IsNullOrWhiteSpace(value))
            {
                length = value.Length;
                for (int i = 0; i < length; i++)
                {
                    // char.IsNumber accepts any Unicode numeric character, not only 0-9, so
                    // full-width digits are kept too. For example "A1B2" gives "12".
                    if (char.IsNumber(value, i))
                    {
                        strTemp = string.Concat(strTemp, value.Substring(i, 1));
                    }
                }
            }
            return strTemp;
        }

        #region 获取HasValue扩展

        /// <summary>
        /// 判断字符串和数字类型格式是否有效.
        /// </summary>
        /// <param name="value"> 源对象. </param>
        /// <returns> 如果空则返回false,否则则返回true. </returns>
        public static bool HasValue(this object value)
        {
            if (value == null)
            {
                return false;
            }

            // Numbers never format as blank, so any numeric value, including zero, counts as
            // having a value. Only null, empty or whitespace text returns false.
            if (string.IsNullOrWhiteSpace(value.ToString()))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
