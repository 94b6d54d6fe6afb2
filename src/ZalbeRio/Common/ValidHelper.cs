/*
 * Checks user-entered text against numeric, date, GUID and blank rules, and filters keystrokes
 * typed into Windows Forms controls. Each enum member selects one regex pattern from
 * GetZZValidString, which IsValidString, IsNum and IsInt then run over the whole input. The date
 * and number checks instead call the framework's Parse methods and turn any thrown exception into
 * false. The Limit* methods mark unwanted keys as handled, so the control drops them. Every method
 * is static and no state is shared, so calls can come in any order.
 */
using System;

using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace ZalbeRio.Common
{
    /// <summary>
    /// [ZZ]验证的类型的的枚举
    /// </summary>
    public enum ValidIntItem
    {
        /// <summary>
        /// 数值类型，整数或小数
        /// </summary>
        ZZValidNumeric1,
        /// <summary>
        /// 数值类型大于0    实数验证
        /// </summary>
        ZZValidNumeric2,

        /// <summary>
        /// 整数类型，小于6位 1 至 999999
        /// </summary>
        ZZValidInt1,
        /// <summary>
        /// 整数类型，仅包含数字 0 至 9
        /// </summary>
        ZZValidInt2,             //2
        /// <summary>
        /// 整数类型 正负整数
        /// </summary>
        ZZValidInt3,             //3
        /// <summary>
        /// 正整数类型 大于等于0
        /// </summary>
        ZZValidInt4,             //4

        /// <summary>
        /// 整数类型 正整数 大于0
        /// </summary>
        ZZValidInt5             //5
    }

    /// <summary>
    /// Holds only static helpers and no fields, so nothing needs to be created or set up before
    /// use.
    /// </summary>
    public class ValidHelper
    {
        /// <summary>
        /// [ZZ]弹出各个类型的验证条件
        /// </summary>
        /// <param name="zzvailditem">[ZZ]验证条件</param>
        /// <returns>[ZZ]返回指定的验证0什么验证都不符合的时候</returns>
        static private string GetZZValidString(ValidIntItem zzvailditem)
        {
            string zzvalidstr;

            // Maps each rule to a pattern anchored with ^ and $, so the whole string must match
            // and not just part of it.
            switch (zzvailditem)
            {
                case ValidIntItem.ZZValidNumeric1:
                    // Optional sign, then digits, then an optional dot that must be followed by at
                    // least one digit: "-3.5" matches, but "3." and ".5" do not.
                    zzvalidstr = "^(-|\\+)?\\d+(\\.\\d+)?$";
                    break;

                case ValidIntItem.ZZValidNumeric2:
                    // Same shape as the pattern above, except the leading sign is taken from a
                    // character class.
                    zzvalidstr = "^[\\-|\\+]?[0-9]{1,}([\\.]{1}[0-9]{1,})?$";
                    break;

                case ValidIntItem.ZZValidInt1:            //1

                    // Accepts one to five digits, leading zeros included: "00042" and "99999"
                    // match, but "123456" does not.
                    zzvalidstr = "^\\d{1,5}$";
                    break;

                case ValidIntItem.ZZValidInt2:            //2

                    // The star allows zero digits, so an empty input matches here as well as any
                    // run of digits.
                    zzvalidstr = "^[0-9]*$";
                    break;

                case ValidIntItem.ZZValidInt3:            //3

                    // Both the sign and the digits are optional, so a lone "-" or "+" also
                    // matches.
                    zzvalidstr = "^[-+]?[0-9]*$";
                    break;

                case ValidIntItem.ZZValidInt4:            //4

                    zzvalidstr = "^\\d*$";
                    break;

                case ValidIntItem.ZZValidInt5:            //5

                    // Requiring the first digit to be 1-9 rejects "0" and leading zeros such as
                    // "07", while "10" matches.
                    zzvalidstr = "^[1-9]\\d*$";
                    break;

                default:

                    zzvalidstr = "";
                    break;
            }
            return zzvalidstr;
        }
        /// <summary>
        /// [ZZ]验证str 是否是符合传入的ZZValidItem规则
        /// </summary>
        /// <param name="str">[ZZ]需要验证的str参数</param>
        /// <param name="ZZValidItem">[ZZ]规则</param>
        /// <returns>[ZZ]返回验证后的结果</returns>
        static public bool IsValidString(string str, ValidIntItem ZZValidItem)
        {
            // The chosen anchored pattern is tested against the whole of str; a null str makes
            // Regex.IsMatch throw ArgumentNullException instead of returning false.
            return Regex.IsMatch(str, GetZZValidString(ZZValidItem));
        }

        /// <summary>
        /// [ZZ]限制为英文和数字  和退格键
        /// </summary>
        /// <param name="e">[ZZ]keypress事件</param>
        static public void LimitNumAndChar(KeyPressEventArgs e)
        {
            // The empty branches let a key through, and only the final else sets Handled to drop
            // it. The third branch covers every character from 'a' up to code 127.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') { }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') { }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 127) { }
            else if (e.KeyChar == '\b') { }
            else e.Handled = true;
        }
        /// <summary>
        /// [ZZ]限制只能打数字和点[.]键 和退格键
        /// </summary>
        /// <param name="e">[ZZ]keypress事件</param>
        static public void LimitNum(KeyPressEventArgs e)
        {
            // The dot is accepted at any position and any number of times, so text like "1.2.3"
            // can be typed; IsNum can check the finished value.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') { }
            else if (e.KeyChar == '.') { }
            else if (e.KeyChar == '\b') { }
            else e.Handled = true;
        }
        /// <summary>
        /// [ZZ]限制只能打数字 和退格键
        /// </summary>
        /// <param name="e">[ZZ]keypress事件</param>
        static public void LimitInt(KeyPressEventArgs e)
        {
            // Backspace ('\b') is let through so the user can still delete what was typed.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') { }
            else if (e.KeyChar == '\b') { }
            else e.Handled = true;
        }

        /// <summary>
        /// [ZZ]验证是否是数值类型，整数或小数
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回是符合数字格式的ture  不符合的是falase</returns>
        static public bool IsNum(string value)
        {
            // A new Regex is built on each call, and because the pattern is anchored, "12a" fails.
            Regex reg = new Regex(GetZZValidString(ValidIntItem.ZZValidNumeric1));
            if (reg.Match(value).Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// [ZZ]验证是否是整数，小于6位         ///1 至 999999
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合是整数的格式的true  不符合的是falase</returns>
        static public bool IsInt(string value)
        {
            // Results follow the ZZValidInt1 pattern, so input is accepted only when it is one to
            // five digits.
            Regex reg = new Regex(GetZZValidString(ValidIntItem.ZZValidInt1));
            if (reg.Match(value).Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// [ZZ]验证是空
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合空的格式的ture  不符合的是falase</returns>
        static public bool IsNull(string value)
        {
            if (value == null)
                return true;
            // The break makes this loop run at most once, so it acts like an if that strips only
            // space characters. "   " becomes "" and returns true, while a tab or newline stays in
            // the string and gives false.
            while (string.Empty != value)
            {
                value = value.Replace(" ", "");
                break;
            }
            if (value == "")
                return true;

            return false;
        }

        /// <summary>
        /// [ZZ]验证是空
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合空的格式的ture  不符合的是falase</returns>
        static public bool IsNull(object value)
        {
            // Only null or an empty ToString counts as blank, so "  " returns false here, unlike
            // in the string overload.
            if (value == null || (value.ToString()) == "")
                return true;

            return false;
        }
        /// <summary>
        /// [ZZ]验证是否为时间格式
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合时间格式的ture  不符合的是falase</returns>
        static public bool IsDate(string value)
        {
            bool result;

            try
            {
                //为空的时候
                if (value == "")
                {
                    return false;
                }
                // DateTime.Parse follows the current culture. A null value gets past the "" check,
                // and the resulting ArgumentNullException is caught, so the method returns false.
                DateTime time001 = DateTime.Parse(value);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// [ZZ]验证是否为日期格式
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合日期格式的ture  不符合的是falase</returns>
        static public bool IsDate(object value)
        {
            bool result;

            try
            {
                if (value == null)
                {
                    return false;
                }

                if (value.ToString() == "")
                {
                    return false;
                }

                // A non-string object is judged by its ToString text, so whether it parses depends
                // on how that text is formatted.
                DateTime time001 = DateTime.Parse(value.ToString());
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// [ZZ]验证是否为int类型(32位)
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合int类型(32位)的ture  不符合的是falase</returns>
        static public bool IsInt32(string value)
        {
            bool result;

            try
            {
                if (value == "")
                {
                    return false;
                }

                // int.Parse throws OverflowException for "2147483648", and the catch turns that
                // into false. " 42 " passes because surrounding whitespace is allowed.
                int.Parse(value);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// [ZZ]验证是否为Decimal类型(28位数含小数点)
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合Decimal类型(28位数含小数点)的ture  不符合的是falase</returns>
        static public bool IsDecimal(string value)
        {
            bool result;

            try
            {
                if (value == "")
                {
                    return false;
                }

                // decimal.Parse accepts the current culture's group separators, so "1,234.5"
                // passes under en-US. A value outside decimal's range throws, and the method
                // returns false.
                decimal.Parse(value);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// [ZZ]验证是否为double类型(64位)
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合double类型(64位)的ture  不符合的是falase</returns>
        static public bool IsDouble(string value)
        {
            bool result;

            try
            {
                if (value == "")
                {
                    return false;
                }

                // double.Parse also accepts exponents and group separators, so "1e3" and "1,000"
                // pass under en-US.
                double.Parse(value);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// [ZZ]验证是否为Guid类型
        /// </summary>
        /// <param name="value">[ZZ]要验证的数值</param>
        /// <returns>[ZZ]返回符合Guid类型的ture  不符合的是falase</returns>
        static public bool IsGuid(string value)
        {
            // Requires hyphen-separated hex groups of 8, 4, 4, 4 and 12 digits, so braced forms or
            // 32 digits without hyphens fail. A null value makes Regex.Match throw.
            if (Regex.Match(value, @"^[A-Fa-f0-9]{8}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}" +
                @"-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{12}$", RegexOptions.IgnoreCase).Success)
            {
                return true;
            }
            else
                return false;
        }
    }
}
