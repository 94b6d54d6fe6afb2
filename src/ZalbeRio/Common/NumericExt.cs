/*
 * Extension helpers for numbers: one counts the digits after the decimal point of a decimal, the
 * other joins an int array into one separated string.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 数值类型扩展方法
    /// </summary>
    public static class NumericExt
    {
        /// <summary>
        /// 获取小数位数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetFactor(this decimal num)
        {
            // Works on the text form, so trailing zeros count: 12.50m gives "12.50", which splits
            // into "12" and "50", so the result is 2.
            var nums = num.ToString().Split('.');
            if (nums.Length == 1)
            {
                return 0;
            }
            return nums[1].Length;
        }

        /// <summary>
        /// 数组连接
        /// </summary>
        /// <param name="srcLst"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JoinToString(this int[] srcLst, char splitChar = ',')
        {
            if (srcLst == null)
            {
                return string.Empty;
            }
            if (srcLst.Length == 0)
            {
                return string.Empty;
            }
            var result = "";
            for (var i = 0; i < srcLst.Length; i++)
            {
                // Each number gets a separator after it, and Trim then strips the last one, so
                // {1,2,3} gives "1,2,3".
                result += srcLst[i].ToString() + splitChar;
            }
            return result.Trim(splitChar);
        }
    }
}
