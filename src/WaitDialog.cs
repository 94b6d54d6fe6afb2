/*
 * Wraps a DevExpress WaitDialogForm so callers can show a busy message and close it through a
 * using block. One constructor takes free text and fills in a blank message or title from
 * localized strings. The other picks a localized message key per DialogType, with the system name
 * as title. Close and Dispose both close and then dispose the same form.
 */
using ZalbeRio.Common;
using DevExpress.Utils;

namespace RaldeRel
{
    /// <summary>
    /// 等待对话框
    /// </summary>
    public class WaitDialog : System.IDisposable
    {
        /// <summary>
        /// Created by either constructor and released by Close; every member below acts on this one
        /// form.
        /// </summary>
        private WaitDialogForm dlg;

        /// <summary>
        /// 初始化等待程度对话框
        /// </summary>
        /// <param name="msg">显示的提示</param>
        /// <param name="title">对话框标题</param>
        public WaitDialog(string msg = "", string title = "")
        {
            // IsNullOrEmpty does not treat whitespace as empty, so a message of " " is shown as
            // given rather than replaced by the default.
            if (string.IsNullOrEmpty(msg))
            {
                msg = ExStr.Get("WaitDialog_Dealing");
            }

            if (string.IsNullOrEmpty(title))
            {
                title = ExStr.Get("SysName");
            }
            dlg = new WaitDialogForm(msg, title);
        }

        /// <summary>
        /// 初始化默认的等待程度提示对话框
        /// </summary>
        /// <param name="dgt">等待对话框类型</param>
        public WaitDialog(DialogType dgt)
        {
            // The cases differ only in the message key; every case uses the same SysName title
            // key.
            switch (dgt)
            {
                case DialogType.Authorization:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_Authorization"), ExStr.Get("SysName"));
                    break;
                case DialogType.AutoCheck:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_AutoCheckBegin"), ExStr.Get("SysName"));
                    break;
                case DialogType.Counting:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_Counting"), ExStr.Get("SysName"));
                    break;
                case DialogType.NoCheck:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_NoCheckBegin"), ExStr.Get("SysName"));
                    break;
                case DialogType.QueryShippingOrder:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_Query"), ExStr.Get("SysName"));
                    break;
                case DialogType.Check:
                    dlg = new WaitDialogForm(ExStr.Get("WaitDialog_CheckBegin"), ExStr.Get("SysName"));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            // The form is closed before it is disposed; Dispose below routes here, so a using
            // block does both steps.
            dlg.Close();
            dlg.Dispose();
        }

        /// <summary>
        /// 用完即关闭对话框
        /// </summary>
        public void Dispose()
        {
            Close();
        }
    }
}
