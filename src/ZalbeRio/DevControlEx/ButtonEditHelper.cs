/*
 * Fills a ButtonEdit's text and keeps an optional integer id in Tag; null clears it.
 */
using DevExpress.XtraEditors;

namespace ZalbeRio.DevControlEx
{
    public static class ButtonEditHelper
    {
        public static void SetTextValue(this ButtonEdit txt, string text, int? tag)
        {
            txt.Text = text;
            txt.Tag = tag;
        }
    }
}
