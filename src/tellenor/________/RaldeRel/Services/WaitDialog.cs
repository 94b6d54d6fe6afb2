using ZalbeRio.Common;
using DevExpress.Utils;

namespace RaldeRel
{
    /// <summary>
    /// 等待对话框
    /// </summary>
    public class WaitDialog : System.IDisposable
    {
        private WaitDialogForm dlg;

        /// <summary>
        /// 初始化等待程度对话框
        /// </summary>
        /// <param name="msg">显示的提示</param>
        /// <param name="title">对话框标题</param>
        public WaitDialog(string msg = "", string title = "")
        {
            if (string.IsNullOrEmpty(msg))
            {
                msg = Resources.GetString("WaitDialog_Dealing");
            }

            if (string.IsNullOrEmpty(title))
            {
                title = Resources.GetString("SysName");
            }
            dlg = new WaitDialogForm(msg, title);
        }

        /// <summary>
        /// 初始化默认的等待程度提示对话框
        /// </summary>
        /// <param name="dgt">等待对话框类型</param>
        public WaitDialog(DialogType dgt)
        {
            switch (dgt)
            {
                case DialogType.Authorization:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_Authorization"), Resources.GetString("SysName"));
                    break;
                case DialogType.AutoCheck:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_AutoCheckBegin"), Resources.GetString("SysName"));
                    break;
                case DialogType.Counting:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_Counting"), Resources.GetString("SysName"));
                    break;
                case DialogType.NoCheck:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_NoCheckBegin"), Resources.GetString("SysName"));
                    break;
                case DialogType.QueryShippingOrder:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_Query"), Resources.GetString("SysName"));
                    break;
                case DialogType.Check:
                    dlg = new WaitDialogForm(Resources.GetString("WaitDialog_CheckBegin"), Resources.GetString("SysName"));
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
