/*
 * Checks that a DevExpress SpinEdit has a value, treating any value of zero or below as empty.
 * When the check fails, it can show a prompt and then moves focus to the editor. The label
 * overload only turns a LabelControl into the message text and calls the string overload.
 */
namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using System.Windows.Forms;
    using ZalbeRio.Common;

    /// <summary>
    /// 数值控件辅助类
    /// </summary>
    public static class SpinEditHelper
    {
        /// <summary>
        /// 判断是否为空，为空返回True，并提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this SpinEdit txt, string msg = "")
        {
            // Zero and negative values both count as empty, so a value of 0 or -1 returns true.
            if (txt.Value <= 0)
            {
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    XtraMessageBox.Show(msg + "数据不可为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                txt.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为空，为空返回True，并提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="lbl">Label，可为NULL，取Label.Text</param>
        /// <returns></returns> 
        public static bool IsNullOrEmpty(this SpinEdit txt, LabelControl lbl = null)
        {
            var msg = "";

            // A null label gives an empty message, so the check runs silently and only focuses the
            // editor.
            if (lbl == null)
            {
                msg = string.Empty;
            }
            else
            {
                msg = lbl.Text;
            }
            return txt.IsNullOrEmpty(msg);
        }

    }
}
