/*
 * Static helpers for scraping web pages. They detect a page's character encoding from a meta
 * charset tag or the HTTP response, read meta keywords and description, and pull fragments out by
 * tag pairs or by regex. They also strip markup to plain text, convert images to and from byte
 * arrays, and test strings against a MatchType. The methods share no state, but several chain:
 * GetEncodingByHtml ends in GetEncoder(string), and the body-text GetDescription overload runs
 * GetRegValues, GetNumberOfChineseCharacters, NoHTML and Utils.CutString in turn. Every regex
 * extractor returns the group named "value", so patterns passed in must define it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 网页解析辅助类
    /// </summary>
    public class ParseHelper
    {
        #region 成员方法

        /// <summary>
        /// 获取网络页面编码
        /// </summary>
        /// <param name="response"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        public static Encoding GetEncodingByHtml(HttpWebResponse response, string html)
        {
            Regex regex;
            string charSet;
            // Group 2 captures the charset value up to a quote, whitespace, slash or '>', so <meta
            // charset="utf-8"> yields "utf-8".
            regex = new Regex("<meta(.+?)charset=[\"']?([^\"'\\s/>]+)");
            // A charset declared in the markup takes priority over the HTTP header; only the first
            // matching meta tag counts.
            if (regex.IsMatch(html))
            {
                charSet = regex.Match(html).Groups["2"].Value;
            }
            else if (response.CharacterSet != string.Empty)
            {
                charSet = response.CharacterSet;
            }
            else
            {
                // Used when neither the markup nor the header names a charset.
                charSet = Encoding.Default.BodyName;
            }
            // GetEncoder only recognises gb2312, utf-8 and gbk, so any other detected name still
            // ends up as Encoding.Default.
            return GetEncoder(charSet);
        }

        /// <summary>
        /// 截取一个字符串的一部分,并返回包含有起始位置和结束位置的字符串
        /// </summary>
        /// <param name="input">输入的字符串</param>
        /// <param name="startTag">起始字符</param>
        /// <param name="endTag">结束字符</param>
        /// <returns></returns>
        public static string GetContent(string input, string startTag, string endTag)
        {
            StringReader sr = new StringReader(input);
            // intBegin counts '<' characters not yet closed by '>', and intEnd holds the position
            // of the most recent '<', so each '>' closes the tag text that began there.
            int intBegin = 0, intEnd = 0;
            // Start positions of opening tags wait here until a closing tag pops the latest one,
            // which pairs nested tags innermost first.
            Stack<int> begArr = new Stack<int>();
            int pos = 0, cur, begin;
            char c;
            string start, current;
            string str = "";
            while ((cur = sr.Read()) != -1)
            {
                c = Convert.ToChar(cur);
                // A '>' with no pending '<' is treated as text and ignored.
                if (intBegin > 0 && c == '>')
                {
                    intBegin -= 1;
                    start = input.Substring(intEnd, pos - intEnd + 1);
                    // The push is checked before the pop, so a tag text containing both startTag
                    // and endTag is pushed and popped at once and contributes only itself.
                    if (start.Contains(startTag)) begArr.Push(intEnd);
                    // A closing tag with an empty stack is dropped. Example with startTag "<p" and
                    // endTag "</p" on "<p>ab</p>": 0 is pushed at the first '>', then popped at
                    // position 8, appending "<p>ab</p>".
                    if (start.Contains(endTag) && begArr.Count >= 1)
                    {
                        begin = begArr.Pop();
                        current = input.Substring(begin, pos - begin + 1);
                        // Matched fragments are concatenated with no separator; no matches or
                        // empty input give "".
                        str += current;
                    }
                }
                if (c == '<')
                {
                    intBegin += 1;
                    intEnd = pos;
                }
                pos++;
            }
            return str;
        }

        /// <summary>
        /// 判断网页是否存在敏感词语、下流词语
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string[] GetKeyWordsList(string html)
        {
            // Full-width commas, spaces and the enumeration comma all become ',' before splitting,
            // and empty entries are kept, so "a, b" gives "a", "", "b" and a page with no keywords
            // gives one empty string.
            return GetKeyWords(html).Replace("，", ",").Replace(" ", ",").Replace("、", ",").Split(',');
        }

        /// <summary>
        /// 判断网页是否存在敏感词语、下流词语
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string GetKeyWords(string html)
        {
            string str;
            // Matches only when the word keywords followed by a quote comes before content="...",
            // and the tag must end in "/>"; case is ignored.
            Regex reg = new Regex("<meta(.+?)keywords\"(.+?)content=\"(?<value>(.*?))\"(.*?)/>", RegexOptions.IgnoreCase);
            str = "";
            Match match = reg.Match(html);
            if (match.Success)
            {
                str = match.Groups["value"].Value;
            }
            return str;
        }

        /// <summary>
        /// 获取编码方式
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetEncoding(string url)
        {
            HttpWebRequest HttpWReq = null;
            HttpWebResponse HttpWResp = null;
            StreamReader mystreamreader = null;
            try
            {
                HttpWReq = (HttpWebRequest)WebRequest.Create(url);
                // Timeout is in milliseconds, so 20 seconds; redirects are not followed, so a 3xx
                // response skips the body and returns the default name.
                HttpWReq.Timeout = 20000;
                HttpWReq.AllowAutoRedirect = false;
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                // The body is read only for 200 responses whose ContentLength is under 1 MiB
                // (1048576 bytes). An absent Content-Length reports -1 and also passes.
                if (HttpWResp.StatusCode == HttpStatusCode.OK && HttpWResp.ContentLength < 1048576L)
                {
                    if (HttpWResp.ContentEncoding != null && HttpWResp.ContentEncoding.Equals("gzip", StringComparison.InvariantCultureIgnoreCase))
                    {
                        mystreamreader = new StreamReader(new GZipStream(HttpWResp.GetResponseStream(), CompressionMode.Decompress));
                    }
                    else
                    {
                        // Reading as ASCII is enough to find a meta charset tag, whose text is
                        // ASCII; other bytes decode to replacement characters.
                        mystreamreader = new StreamReader(HttpWResp.GetResponseStream(), Encoding.ASCII);
                    }
                    string strResponse = mystreamreader.ReadToEnd();
                    // Same detection order as GetEncodingByHtml, but this method returns the
                    // charset name rather than an Encoding, so callers pass it to
                    // GetEncoder(string).
                    Regex regex = new Regex("<meta(.+?)charset=[\"']?([^\"'\\s/>]+)");
                    if (regex.IsMatch(strResponse))
                    {
                        return regex.Match(strResponse).Groups["2"].Value;
                    }
                    else if (HttpWResp.CharacterSet != string.Empty)
                    {
                        return HttpWResp.CharacterSet;
                    }
                    return Encoding.Default.BodyName;
                }
            }
            catch
            {
            }
            finally
            {
                if (HttpWResp != null)
                {
                    HttpWResp.Close();
                    HttpWResp = null;
                }
                if (mystreamreader != null)
                {
                    mystreamreader.Close();
                }
                if (HttpWReq != null)
                {
                    HttpWReq = null;
                }
            }
            return Encoding.Default.BodyName;
        }

        /// <summary>
        /// 获取指定编码的Encoder
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Encoding GetEncoder(string value)
        {
            // Names are compared after trimming and lower-casing, so " UTF-8 " maps to
            // Encoding.UTF8.
            value = value.Trim().ToLower();
            if (value == "gb2312")
            {
                return Encoding.GetEncoding("GB2312");
            }
            else if (value == "utf-8")
            {
                return Encoding.UTF8;
            }
            else if (value == "gbk")
            {
                return Encoding.GetEncoding("gbk");
            }
            return Encoding.Default;
        }

        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string GetDescription(string html)
        {
            string str;
            // Same shape as the keywords pattern: the word description followed by a quote before
            // content="...", a self-closing "/>" and case ignored; the first match wins.
            Regex reg = new Regex("<meta(.+?)description\"(.+?)content=\"(?<value>(.*?))\"(.*?)/>", RegexOptions.IgnoreCase);
            str = "";
            Match match = reg.Match(html);
            if (match.Success)
            {
                str = match.Groups["value"].Value;
            }
            return str;
        }

        /// <summary>
        /// 获取匹配的字符串
        /// </summary>
        /// <param name="regexStr"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string GetRegValue(string regexStr, string content)
        {
            string str;
            // CRLF pairs become spaces, and only the exact forms "<script>" and "</script>" are
            // removed, not tags with attributes. Scripts without attributes therefore leave their
            // inner text in the searched content.
            content = content.Replace("\r\n", " ");
            content = content.Replace("<script>", string.Empty).Replace("</script>", string.Empty);
            str = "";
            Regex regex = new Regex(regexStr, RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match match = regex.Match(content);
            if (match.Success)
            {
                // A pattern without a "value" group yields "", the same as no match.
                str = match.Groups["value"].Value;
            }
            return str;
        }

        /// <summary>
        /// 获取匹配的字符串
        /// </summary>
        /// <param name="regexStr"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string[] GetRegValues(string regexStr, string content)
        {
            string[] strs;
            // Unlike GetRegValue, the content is not flattened and Multiline is not set. Because
            // '.' does not cross line breaks, a match cannot span lines.
            Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
            MatchCollection matchs = regex.Matches(content);
            int i = 0;
            // One entry per match, in document order; no match gives an empty array.
            strs = new string[matchs.Count];
            for (; i < matchs.Count; i++)
            {
                strs[i] = matchs[i].Groups["value"].Value;
            }
            return strs;
        }

        /// <summary>
        /// 获取网页正文
        /// </summary>
        /// <param name="content"></param>
        /// <param name="minLength"></param>
        /// <param name="startTag"></param>
        /// <param name="endTag"></param>
        /// <returns></returns>
        public static string GetDescription(string content, int minLength = 50, string startTag = "", string endTag = "")
        {
            string[] strArr, divArr;
            string text;
            int start;
            // A non-positive minLength falls back to 50.
            if (minLength <= 0) minLength = 50;
            if (string.IsNullOrWhiteSpace(startTag)) startTag = "p"; //如果为空默认取p
            if (string.IsNullOrWhiteSpace(endTag)) endTag = @"\/p"; //如果为空默认赋值/p
            // Builds a pattern around startTag (default "p") whose value group runs from after the
            // opening tag through the closing "</p", so each entry is one paragraph-like fragment.
            strArr = GetRegValues(string.Format(@"<{0}(.+?)>(?<value>(?<!<{0}(.+?)>)(.+?)(<\/{0}))", startTag, endTag), content);
            divArr = strArr;
            for (int i = 0; i < divArr.Length; i++)
            {
                text = divArr[i];
                // Returns the first fragment with at least minLength double-byte characters, not
                // the longest one.
                if (GetNumberOfChineseCharacters(text) >= minLength)
                {
                    text = NoHTML(text);
                    // Only the text after the last '>' still present is kept, dropping any markup
                    // prefix that survived.
                    start = text.LastIndexOf(">");
                    if (start >= 0)
                    {
                        text = text.Substring(start + 1);
                    }
                    return Utils.CutString(text, 200); //截取总共200个字符
                }
            }
            // When no fragment is long enough, the longest by raw length is used; with no
            // fragments at all the result is empty.
            text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OrderByDescending(strArr, e => e.Length)); //按长度倒序
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            start = text.LastIndexOf(">");
            if (start >= 0)
            {
                text = text.Substring(start + 1);
            }
            // In this fallback the text after the last '>' is cut before NoHTML runs, the reverse
            // of the order in the loop above.
            return Utils.CutString(NoHTML(text), 200); //截取总共200个字符
        }

        /// <summary>
        /// 获取中文字符个数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetNumberOfChineseCharacters(string value)
        {
            // In GB2312 each double-byte character encodes to 2 bytes, so bytes minus characters
            // counts them: "ab中文" is 6 bytes minus 4 characters = 2. Single-byte characters such
            // as ASCII add nothing.
            return Encoding.GetEncoding("GB2312").GetBytes(value).Length - value.Length;
        }

        /// <summary>
        /// 图片转换成Byte数组
        /// </summary>
        /// <param name="Image">显示的图像</param>
        /// <param name="imageFormat">指定的System.Drawing.Imaging.ImageFormat</param>
        /// <returns> Byte[]</returns>
        public static Byte[] ImageToBuffer(Image Image, ImageFormat imageFormat)
        {
            Byte[] Buffer = null;

            // A null image gives null rather than an exception.
            if (Image == null) { return null; }

            using (MemoryStream ms = new MemoryStream())
            {
                // The image is copied into a new Bitmap, and that copy is encoded in the requested
                // format.
                using (Bitmap Bitmap = new Bitmap(Image))
                {
                    Bitmap.Save(ms, imageFormat);
                    Buffer = new Byte[ms.Length];
                    ms.Position = 0;
                    // The stream is rewound before the read so the whole encoded image is copied
                    // into Buffer.
                    ms.Read(Buffer, 0, Convert.ToInt32(ms.Length));
                    ms.Flush();
                }
            }
            return Buffer;
        }

        /// <summary>
        /// Byte数组转图片
        /// </summary>
        /// <param name="Buffer"></param>
        /// <returns></returns>
        public static Image BufferToImage(Byte[] Buffer)
        {
            // Null or empty input yields null, so callers must handle a missing image.
            if (Buffer == null || Buffer.Length == 0) { return null; }
            Bitmap oBitmap = null;
            try
            {
                MemoryStream oMemoryStream = new MemoryStream(Buffer);
                oMemoryStream.Position = 0;
                // Image.FromStream decodes the bytes, and the result is copied into a new Bitmap,
                // which is what gets returned. Decoding errors are rethrown unchanged.
                oBitmap = new Bitmap(Image.FromStream(oMemoryStream));
            }
            catch
            {
                throw;
            }
            return oBitmap;
        }

        /// <summary>
        /// 过滤HTML吗
        /// </summary>
        /// <param name="Htmlstring"></param>
        /// <returns></returns>
        public static string NoHTML(string Htmlstring)
        {
            if (string.IsNullOrWhiteSpace(Htmlstring)) return string.Empty;
            // Scripts are removed before tags so their code does not survive as text. Without
            // Singleline, '.' stops at line breaks, so only single-line scripts go entirely; for
            // others just the tags are removed by the next step.
            Htmlstring = Regex.Replace(Htmlstring, "<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"<(.[^>]*)>", "", RegexOptions.IgnoreCase);
            // A line break together with the whitespace run after it is deleted, which joins lines
            // without a space.
            Htmlstring = Regex.Replace(Htmlstring, @"([\r\n])[\s]+", "", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, "-->", "", RegexOptions.IgnoreCase);
            // Removes from any remaining comment opener to the end of that line.
            Htmlstring = Regex.Replace(Htmlstring, "<!--.*", "", RegexOptions.IgnoreCase);
            // Entities are decoded after tag stripping, so "&lt;b&gt;" ends up as the literal text
            // "<b>".
            Htmlstring = Regex.Replace(Htmlstring, @"&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(amp|#38);", "&", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(lt|#60);", "<", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(gt|#62);", ">", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(iexcl|#161);", "\xa1", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(cent|#162);", "\xa2", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(pound|#163);", "\xa3", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(copy|#169);", "\xa9", RegexOptions.IgnoreCase);
            // Any numeric entity not decoded above is dropped.
            Htmlstring = Regex.Replace(Htmlstring, @"&#(\d+);", "", RegexOptions.IgnoreCase);
            return Htmlstring;
        }

        /// <summary>
        /// 过滤非文本内容元素
        /// </summary>
        /// <param name="Htmlstring"></param>
        /// <returns></returns>
        public static string DelHTML(string Htmlstring)
        {
            //删除js
            Htmlstring = Regex.Replace(Htmlstring, @"<script(.+?)script>", "", RegexOptions.IgnoreCase);
            //删除css
            Htmlstring = Regex.Replace(Htmlstring, @"<style(.+?)style><span style=""display: none;"" class=""js_send_fail""><br></span>", "", RegexOptions.IgnoreCase);
            // These block patterns use (.+?) without Singleline, so each block is removed only
            // when it sits on a single line and matches the exact attribute text.
            Htmlstring = Regex.Replace(Htmlstring, @"<style(.+?)style><span style=""display: none;"" class=""js_send_fail""><br></span>", "", RegexOptions.IgnoreCase);
            //删除页脚
            Htmlstring = Regex.Replace(Htmlstring, @"<div id=""footer"">(.+?)<div id=""footer__shadow""></div></div>", "", RegexOptions.IgnoreCase);
            //删除广告
            Htmlstring = Regex.Replace(Htmlstring, @"<div class=""ad fn-clear"">(.+?)</a></div>", "", RegexOptions.IgnoreCase);
            //删除广告
            Htmlstring = Regex.Replace(Htmlstring, @"<div class=""adL fn-fl"">(.+?)</a>", "", RegexOptions.IgnoreCase);
            //删除广告
            Htmlstring = Regex.Replace(Htmlstring, @"<div class=""ad_icon fn-fl"">(.+?)</a>", "", RegexOptions.IgnoreCase);
            //删除脚本
            Htmlstring = Regex.Replace(Htmlstring, "<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);
            //删除HTML
            Htmlstring = Regex.Replace(Htmlstring, "<(.[^>]*)>", "", RegexOptions.IgnoreCase);
            // From here the steps match NoHTML, so a change to one pipeline usually belongs in
            // both.
            Htmlstring = Regex.Replace(Htmlstring, "([\r\n])[\\s]+", "", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, "-->", "", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, "<!--.*", "", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(amp|#38);", "&", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(lt|#60);", "<", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(gt|#62);", ">", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(iexcl|#161);", "\xa1", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(cent|#162);", "\xa2", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(pound|#163);", "\xa3", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&(copy|#169);", "\xa9", RegexOptions.IgnoreCase);
            Htmlstring = Regex.Replace(Htmlstring, @"&#(\d+);", "", RegexOptions.IgnoreCase);
            // Unlike NoHTML, every remaining '<' and '>' is removed, including ones just decoded
            // from &lt; and &gt;, and leftover CRLF pairs go too.
            Htmlstring = Htmlstring.Replace("<", "");
            Htmlstring = Htmlstring.Replace(">", "");
            Htmlstring = Htmlstring.Replace("\r\n", "");
            return Htmlstring;
        }

        /// <summary>
        /// 根据值获取编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Encoding GetEncoder(int value)
        {
            // Numeric counterpart of GetEncoder(string): 1 selects GB2312, 2 selects UTF-8, and
            // any other value selects Encoding.Default.
            switch (value)
            {
                case 1:
                    return Encoding.GetEncoding("GB2312");
                case 2:
                    return Encoding.UTF8;
                default:
                    return Encoding.Default;
            }
        }

        /// <summary>
        /// 去页面头部信息类型
        /// </summary>
        /// <param name="content"></param>
        /// <param name="matchContent"></param>
        /// <param name="matchType"></param>
        /// <returns></returns>
        public static bool ExceptType(string content, string matchContent, MatchType matchType)
        {
            bool flag;
            // Only content is trimmed; matchContent is used as passed, so leading or trailing
            // spaces in it can prevent a match.
            content = content.Trim();
            switch (matchType)
            {
                case MatchType.Equals:
                    // Only Equals ignores case; the StartsWith, EndsWith and Contains branches
                    // below are case-sensitive.
                    flag = content.Trim().Equals(matchContent, StringComparison.OrdinalIgnoreCase);
                    break;
                case MatchType.StartsWith:
                    flag = content.StartsWith(matchContent);
                    break;
                case MatchType.EndsWith:
                    flag = content.EndsWith(matchContent);
                    break;
                case MatchType.Contains:
                    flag = content.Contains(matchContent);
                    break;
                default:
                    // An unrecognised MatchType never matches.
                    flag = false;
                    break;
            }
            return flag;
        }
        #endregion
    }
}
