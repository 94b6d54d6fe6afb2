/*
 * Times successive code sections with one Stopwatch, and each Stop appends the title and elapsed
 * milliseconds to a shared log text that Stop and Message return.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace ZalbeRio.BLL
{
    public class TimeHelper
    {
        Stopwatch sw;
        StringBuilder sb;

        public TimeHelper()
        {
            sw = new Stopwatch();
            sb = new StringBuilder();
        }

        public void Start(bool clearInfo = false)
        {
            if (clearInfo)
            {
                // Only a true flag discards earlier entries; otherwise new timings accumulate
                // after them.
                sb = new StringBuilder();
            }

            sw.Restart();
        }

        public String Stop(String title, Boolean newLine = true)
        {
            sw.Stop();
            sb.AppendFormat("{0} 共用时:{1}毫秒{2}", title, sw.ElapsedMilliseconds, newLine ? "\r\n" : string.Empty);
            return sb.ToString();
        }

        public String Message()
        {
            return sb.ToString();
        }
    }
}
