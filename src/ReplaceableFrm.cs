using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace RaldeRel
{
    /// <summary>
    /// 主界面的可替换标识
    /// </summary>
    public static class ReplaceableFrm
    {
        /// <summary>
        /// 在功能区所在窗体的标题上标出版本（再次设置时替换原来的标识）
        /// </summary>
        /// <param name="ribbon">功能区</param>
        /// <param name="text">版本标识</param>
        public static void SetBitch(RibbonControl ribbon, string text)
        {
            Form form = ribbon.FindForm();
            if (form == null)
            {
                return;
            }
            string title = form.Text;
            int i = title.LastIndexOf(" [");
            if (i >= 0 && title.EndsWith("]"))
            {
                title = title.Substring(0, i);
            }
            form.Text = string.IsNullOrEmpty(text) ? title : string.Format("{0} [{1}]", title, text);
        }
    }
}
