/*
 * Turns a string into uppercase initial letters. GetSpellCode walks the input one char at a time
 * and appends whatever GetCharSpellCode returns for each char. GetCharSpellCode encodes the char
 * with Encoding.Default and returns a single-byte result uppercased. For a multi-byte result it
 * combines the first two bytes into one number and looks it up in an ascending chain of contiguous
 * ranges, each giving one letter, or "?" when no range matches.
 */
using System;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 获取拼音码
    /// </summary>
    public class PinYinHelper
    {
		 /// <summary>
		 /// An empty input skips the loop and returns an empty string, while a null input throws on
		 /// Length.
		 /// </summary>
		 public static  string  GetSpellCode(string CnStr)
        {                    
            string Tstr = "";
            int Clen, n;
            Clen = CnStr.Length;
            for (n = 0; n <= Clen - 1; n++)
            {
                // Substring(n, 1) takes one UTF-16 char, so a surrogate pair is passed as two
                // separate halves.
                Tstr = Tstr + GetCharSpellCode(CnStr.Substring(n, 1));
            }

            return Tstr;
        }      
        private static  string  GetCharSpellCode(object CnChar)
        {
            long iCnChar;
		    byte[] ZW;
            int i1, i2;

            // How many bytes come back depends on the code page behind Encoding.Default.
            ZW = System.Text.Encoding.Default.GetBytes((string)CnChar);

            //如果是字母，则直接返回
            if (ZW.Length == 1)
            {
                return ((string)CnChar).ToUpper();
            }

            // Casting a byte to short keeps it in 0–255, so the first byte is the high part and
            // the second the low part. Any bytes past the second are ignored.
            i1 = (short)(ZW[0]);
            i2 = (short)(ZW[1]);


            // For example, bytes 176 and 161 give 176*256+161 = 45217, the lower bound of the
            // first range, so the result is "A".
            iCnChar = i1 * 256 + i2;

            // The ranges run contiguously from 45217 to 55289 without overlapping, so exactly one
            // branch matches inside that span and anything outside it falls through to "?".
            if ((iCnChar >= 45217 && iCnChar <= 45252))
            {
                return "A";
            }
            else if ((iCnChar >= 45253 && iCnChar <= 45760))
            {
                return "B";
            }
            else if ((iCnChar >= 45761 && iCnChar <= 46317))
            {
                return "C";
            }
            else if ((iCnChar >= 46318 && iCnChar <= 46825))
            {
                return "D";
            }
            else if ((iCnChar >= 46826 && iCnChar <= 47009))
            {
                return "E";
            }
            else if ((iCnChar >= 47010 && iCnChar <= 47296))
            {
                return "F";
            }
            else if ((iCnChar >= 47297 && iCnChar <= 47613))
            {
                return "G";
            }
            else if ((iCnChar >= 47614 && iCnChar <= 48118))
            {
                return "H";
            }
            else if ((iCnChar >= 48119 && iCnChar <= 49061))
            {
                return "J";
            }
            else if ((iCnChar >= 49062 && iCnChar <= 49323))
            {
                return "K";
            }
            else if ((iCnChar >= 49324 && iCnChar <= 49895))
            {
                return "L";
            }
            else if ((iCnChar >= 49896 && iCnChar <= 50370))
            {
                return "M";
            }
            else if ((iCnChar >= 50371 && iCnChar <= 50613))
            {
                return "N";
            }
            else if ((iCnChar >= 50614 && iCnChar <= 50621))
            {
                return "O";
            }
            else if ((iCnChar >= 50622 && iCnChar <= 50905))
            {
                return "P";
            }
            else if ((iCnChar >= 50906 && iCnChar <= 51386))
            {
                return "Q";
            }
            else if ((iCnChar >= 51387 && iCnChar <= 51445))
            {
                return "R";
            }
            else if ((iCnChar >= 51446 && iCnChar <= 52217))
            {
                return "S";
            }
            else if ((iCnChar >= 52218 && iCnChar <= 52697))
            {
                return "T";
            }
            else if ((iCnChar >= 52698 && iCnChar <= 52979))
            {
                return "W";
            }
            else if ((iCnChar >= 52980 && iCnChar <= 53688))
            {
                return "X";
            }
            else if ((iCnChar >= 53689 && iCnChar <= 54480))
            {
                return "Y";
            }
            else if ((iCnChar >= 54481 && iCnChar <= 55289))
            {
                return "Z";
            }

            else
                return ("?");
        }
    }
}
