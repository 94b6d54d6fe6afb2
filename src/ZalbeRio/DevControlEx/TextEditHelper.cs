/*
 * Extension methods for the DevExpress TextEdit that switch read-only on and off, set horizontal
 * text alignment, attach a SuperToolTip, check for blank text with an optional prompt, and
 * restrict keyboard input. The read-only pair goes through a private helper that casts its
 * argument to TextEdit. The input limit attaches one of three static KeyPress handlers, and each
 * handler hands the key event to ValidHelper.
 */
namespace ZalbeRio.DevControlEx
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using ZalbeRio.Common;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 文字框控件辅助类
    /// </summary>
    public static class TextEditHelper
    {
        /// <summary>
        /// 设置只读属性
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="read"></param>
        private static void SetReadonly(this object txt, bool read = true)
        {
            (((TextEdit)txt).Properties as RepositoryItem).ReadOnly = read;
        }

        /// <summary>
        /// 设置控件为仅可读取状态
        /// </summary>
        /// <param name="txt"></param>
        public static void SetReadonlyOn(this TextEdit txt)
        {
            // Calls the private helper, which casts the argument back to TextEdit and sets
            // Properties.ReadOnly.
            SetReadonly(txt, true);
        }

        /// <summary>
        /// 设置控件为可编辑状态
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="value"></param>
        public static void SetReadonlyOff(this TextEdit txt, bool value = true)
        {
            // Passes false so the editor accepts input again.
            SetReadonly(txt, false);
        }

        /// <summary>
        /// 设置文本的对齐方式
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="alignment">对齐方式</param>
        public static void SetTextAlignment(this TextEdit txt, HorzAlignment alignment)
        {
            (txt.Properties as RepositoryItem).Appearance.TextOptions.HAlignment = alignment;
        }

        /// <summary>
        /// 设置文字提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        public static void SetToolTipText(this TextEdit txt, string title, params string[] content)
        {
            //空值直接返回
            if (string.IsNullOrWhiteSpace(title))
            {
                // A blank or whitespace-only title returns early and leaves any SuperTip already
                // on the control unchanged.
                return;
            }
            //创建ToolTip控件
            var tooltip = new SuperToolTip();
            tooltip.Items.Add(title);
            //设置内容
            if (content.Length != 0)
            {
                // The separator is added only when there is body text, so for title "Save" and
                // content {"a","b"} the items are Save, separator, a, b.
                tooltip.Items.AddSeparator();
                foreach (var item in content)
                {
                    tooltip.Items.Add(item);
                }
            }
            //设置到控件上
            txt.SuperTip = tooltip;
        }

        /// <summary>
        /// 判断是否为空，为空返回True，并提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this TextEdit txt, string msg = "")
        {
            // Text made only of whitespace, such as "   ", counts as empty, as do null and
            // zero-length text.
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                // The prompt appears only when a non-blank field name is given, and the message
                // adds a fixed suffix after that name.
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    XtraMessageBox.Show(msg + "数据不可为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Select puts the cursor in the failing editor so the user can correct the value
                // straight away.
                txt.Select();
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
        public static bool IsNullOrEmpty(this TextEdit txt, LabelControl lbl = null)
        {
            var msg = "";

            // A null label means no prompt is shown, so the check only selects the editor and
            // returns its result.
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

        /// <summary>
        /// 设置输入限制
        /// </summary>
        /// <param name="txt">控件</param>
        /// <param name="limitType">输入类型</param>
        public static void SetLimitEdit(this TextEdit txt, LimitType limitType)
        {
            // Each call adds another KeyPress subscription and no handler is removed here, so
            // calling this twice with the same type attaches the handler twice.
            switch (limitType)
            {
                case LimitType.LimitNumber:
                    txt.KeyPress += new KeyPressEventHandler(LimitNumber_KeyPress);
                    break;
                case LimitType.LimitInt:
                    txt.KeyPress += new KeyPressEventHandler(LimitInt_KeyPress);
                    break;
                case LimitType.LimitNumberAndChar:
                    txt.KeyPress += new KeyPressEventHandler(LimitNumberAndChar_KeyPress);
                    break;
                // Any other LimitType value attaches nothing and leaves input unrestricted.
                default:
                    break;
            }
        }

        /// <summary>
        /// The handlers are static and keep no state, and each one only passes the key event
        /// arguments to the matching ValidHelper method.
        /// </summary>
        private static void LimitInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitInt(e);
        }

        private static void LimitNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitNum(e);
        }

        private static void LimitNumberAndChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitNumAndChar(e);
        }
    }
}
