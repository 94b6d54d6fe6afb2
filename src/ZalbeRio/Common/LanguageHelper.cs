using System.Collections.Generic;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 界面文字：按编号取得提示文字（中文界面）
    /// </summary>
    public static class LanguageHelper
    {
        private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
        {
            { 554, "提示" },
            { 570, "不能为空【必填" },
        };

        /// <summary>
        /// 按编号取得文字，没有时返回空字符串
        /// </summary>
        public static string GetText(int id)
        {
            string text;
            return Texts.TryGetValue(id, out text) ? text : string.Empty;
        }

        /// <summary>
        /// 当前界面语言的文字（界面只有中文，原样返回）
        /// </summary>
        public static string GetLang(this string text)
        {
            return text;
        }
    }
}
