/*
 * Builds an uppercase initial-letter string from text: ASCII letters are uppercased, and CJK
 * characters are looked up in a static table of strings. Each character of the input is handled
 * independently in a single pass. Matches are appended to a StringBuilder in input order. Any
 * character that is neither a letter nor found in the table is dropped. The table is only read, so
 * concurrent calls share no mutable state.
 */
using System;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    ///     拼音帮助类
    /// </summary>
    public class PinYinTWHelper
    {
        /// <summary>
        /// The first character of each entry is what GetChinSpell appends, and the rest of the
        /// entry is the set searched. Entries are scanned in array order and the first match wins,
        /// so reordering changes results.
        /// </summary>
        private static readonly string[] strChinese =
        {
            "0936CA", "0A7460", "0AF090", "0B6AD0", "0BE000", "0C5540", "0CCA80", "0D3FB0", "0E120", "0E88F0",
            "0E8BCA", "195AA1", "29DC62", "3ADD8A", "403191", "4A10E9", "54FB71", "5F9818", "69E290", "7451B6",
            "7EBE76", "8931AF", "93E126", "9E794F", "A91E77", "B3ECAC", "BEB912", "C9B930", "D4AF7F", "DF62DC",
            "EA99DF", "F5053D", "F5132F", "2F18E91", "301F518", "30D30EA", "318776F", "323BFE9", "32EC49A", "339B047",
            "3440BB5", "34F46C4", "3579CB9", "36250E7", "36CC1DD", "376A25C", "3802D5C", "38C94C5", "39832AB",
            "3A18E51", "3AC68E1", "3B60C20", "3BF5154", "3C937C3", "3D2C1E6", "3DAA339", "3E21C13", "3E8B115",
            "3EE8F14", "3F3A81A", "3F880CF", "3FCCB35", "4008CD5", "40385C0", "4059324", "4070EB4", "407E49D",
            "40830FF", "4080F29", "408F107", "40883AA", "406E73B", "404C588", "4024373", "3FF2C89", "3FAF4ED",
            "3F5F67F", "3F00961", "3E98A09", "3E287A5", "3DA9712", "3D1D6D9", "3C82EE6", "3BE23B7", "3B3172D",
            "3A79170", "3986485", "3883826", "376CFD6", "36471D3", "350BC45", "33BAFAE", "325CA19", "30EB72A",
            "2F69094", "2DD33FB", "2BEB771", "29F43CE", "27D4C85", "25A050C", "235D07D", "20F1841", "1E6FAFB", "1B8F47A"
        };

        #region 中文转拼音

        /// <summary>
        /// 得到一个汉字的拼音第一个字母，如果是一个英文字母则直接返回大写字母
        /// </summary>
        /// <param name="strText">汉字（姓名）</param>
        /// <returns>拼音首字母</returns>
        public static string GetChinSpell(string strText)
        {
            // Null input returns null, and empty input yields an empty string.
            if (strText == null)
                return strText;
            var mystr = new StringBuilder();
            var iLen = strText.Length;
            int i;
            char ch;
            for (i = 0; i < iLen; i++)
            {
                // Digits, spaces and punctuation fall through every branch below and are not
                // appended.
                ch = strText[i];
                //利用Ascill码表进行比较，65-90为A-Z
                if (ch >= 65 && ch <= 90)
                {
                    mystr.Append(ch);
                    continue;
                }

                //利用Ascill码表进行比较，97-122为a-z
                if (ch >= 97 && ch <= 122)
                {
                    mystr.Append(char.ToUpper(ch));
                    continue;
                }
                //中文字符范围
                if (ch >= 19968 && ch <= 40869)
                {
                    // The local copy has the same name as the static field and points to the same
                    // array.
                    var strChinese = PinYinTWHelper.strChinese;
                    for (var j = 0; j < strChinese.Length; j++)
                    {
                        var charTemp = strChinese[j];
                        // IndexOf returns -1 when the character is absent and 0 for the leading
                        // character, so both are skipped. Only a hit after index 0 counts.
                        if (charTemp.IndexOf(ch) <= 0) continue;
                        mystr.Append(charTemp[0]);
                        break;
                    }
                }
            }
            // The output can be shorter than the input. For example, "a1B" gives "AB", because '1'
            // matches nothing.
            return mystr.ToString();
        }

        #endregion
    }
}
