/*
 * Extension methods that fill a DevExpress ComboBoxEdit with MyListItem entries, select an entry
 * by integer value or by code, and read the selection back as an int, string, code, text or bool.
 * The prompt-style loaders clear the item list, copy in the caller's items, optionally insert a
 * prompt item at index 0, and then hand off to SetSelectItem, so the items must be loaded before
 * any selection or read makes sense. The readers cast SelectedItem to MyListItem and fall back to
 * a caller default when the list is empty or nothing suitable is selected. SetTextValue, SetBool
 * and the IsNullOrEmpty validators work on the control's Text and Tag directly rather than on the
 * item list.
 */
namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using ZalbeRio.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class ComboBoxEditHelper
    {
        /// <summary>
        /// Takes object and casts it to ComboBoxEdit, so any other argument throws
        /// InvalidCastException. ReadOnly and TextEditStyle are always changed together: read-only
        /// switches to HideTextEditor, and clearing it restores Standard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetReadonly(this object cbo, bool read)
        {
            ((RepositoryItem)((ComboBoxEdit)cbo).Properties).ReadOnly = read;
            if (read)
                ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = TextEditStyles.HideTextEditor;
            else
                ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = TextEditStyles.Standard;
        }

        /// <summary>
        /// 设置text只读,保留下拉框功能
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadonlyOn(this ComboBoxEdit cbo)
        {
            // Both public toggles route through the private object-typed SetReadonly with a fixed
            // flag.
            cbo.SetReadonly(true);
        }

        /// <summary>
        /// 设置text不只读
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadonlyOff(this ComboBoxEdit cbo)
        {
            cbo.SetReadonly(false);

        }

        /// <summary>
        /// 绑定数据 包括枚举型与非枚举型
        /// 默认提示可选项
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items"></param>
        /// <param name="firstSelectText">指定一个显示项</param>
        /// <param name="firstSelectValue">指定一个显示值</param>
        /// <param name="defaultSelectValue">选中的显示值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this ComboBoxEdit cbo, List<MyListItem> items, string firstSelectText = "", int firstSelectValue = -1,
            int defaultSelectValue = -1, bool displayValue = false)
        {
            ((ComboBoxEdit)cbo).Properties.Buttons.Clear();
            // Every existing button is cleared and replaced by a single Glyph-kind button on each
            // call, so calling this again does not accumulate buttons.
            EditorButton datePickerClear = new EditorButton();
            datePickerClear.Kind = ButtonPredefines.Glyph;
            ((ComboBoxEdit)cbo).Properties.Buttons.Add(datePickerClear);

            // Any exception while filling or selecting drops to the catch, which selects
            // firstSelectValue instead; items added before the failure stay in the list.
            try
            {
                ((ComboBoxEdit)cbo).Properties.Items.Clear();
                foreach (MyListItem item in items)
                {
                    // With displayValue the caption gets the value as a prefix, e.g. Value 3 and
                    // Name "A" become "3:A". In both branches a new item is built from Value and
                    // Name only.
                    if (displayValue)
                        ((ComboBoxEdit)cbo).Properties.Items.Add(new MyListItem(item.Value, item.Value + ":" + item.Name));
                    else
                        ((ComboBoxEdit)cbo).Properties.Items.Add(new MyListItem(item.Value, item.Name));
                }
                // The prompt item is inserted only for a non-empty firstSelectText, and it always
                // goes to index 0, ahead of the loaded items.
                if (firstSelectText != "")
                {
                    ((ComboBoxEdit)cbo).Properties.Items.Insert(0, new MyListItem(firstSelectValue, firstSelectText));
                }

                // With the default -1 and no item holding -1, SetSelectItem falls back to index 0.
                // Example: LoadEnabledData passes prompt value 0 and default 0, so the prompt is
                // selected.
                cbo.SetSelectItem(defaultSelectValue, 0);
            }
            catch
            {
                cbo.SetSelectItem(firstSelectValue, 0);
            }
        }

        /// <summary>
        /// 绑定数据 通过item的value属性
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items"></param>
        /// <param name="styles">文本编辑方式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this ComboBoxEdit cbo, List<MyListItem> items, bool defaultSelectFirst, TextEditStyles styles = TextEditStyles.HideTextEditor)
        {
            // Unlike the prompt overload, this one also applies the caller's TextEditStyle
            // (HideTextEditor by default), adds no prompt item, and selects index 0 only when
            // defaultSelectFirst is set and at least one item was loaded.
            try
            {
                ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = styles;
                ((ComboBoxEdit)cbo).Properties.Buttons.Clear();
                EditorButton datePickerClear = new EditorButton();
                datePickerClear.Kind = ButtonPredefines.Glyph;
                ((ComboBoxEdit)cbo).Properties.Buttons.Add(datePickerClear);
                ((ComboBoxEdit)cbo).Properties.Items.Clear();
                foreach (MyListItem item in items)
                {
                    ((ComboBoxEdit)cbo).Properties.Items.Add(new MyListItem(item.Value, item.Name));
                }
                ((ComboBoxEdit)cbo).Refresh();
                if (defaultSelectFirst && cbo.Properties.Items.Count > 0)
                    cbo.SelectedIndex = 0;
            }
            catch (System.InvalidOperationException ioe)
            {
                // Exceptions reach the caller here, whereas the prompt overload catches them and
                // falls back to a selection.
                throw (ioe);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// 绑定数据 包括枚举型与非枚举型
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items"></param>
        /// <param name="firstSelectText">指定一个显示项</param>
        /// <param name="firstSelectValue">指定一个显示值</param>
        /// <param name="defaultSelectValue">选中的显示值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadTreeData(this ComboBoxEdit cbo, List<MyListItem> items, string firstSelectText = "", int firstSelectValue = -1,
            int defaultSelectValue = -1, bool displayValue = false)
        {
            // Unlike LoadData, the button list is left unchanged and no caption prefix is applied.
            try
            {
                ((ComboBoxEdit)cbo).Properties.Items.Clear();
                // The caller's own MyListItem instances go into the list as they are, instead of
                // new items built from Value and Name.
                foreach (MyListItem item in items)
                {
                    ((ComboBoxEdit)cbo).Properties.Items.Add(item);
                }
                if (firstSelectText != "")
                {
                    ((ComboBoxEdit)cbo).Properties.Items.Insert(0, new MyListItem(firstSelectValue, firstSelectText));
                }
                cbo.SetSelectItem(defaultSelectValue, 0);
            }
            catch
            {
                cbo.SetSelectItem(firstSelectValue, 0);
            }
        }

        /// <summary>
        /// Appends without clearing first, so any existing items stay; each new caption has the
        /// form "Value:Name".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LoadLevelData(this object cbo, List<MyListItem> items)
        {
            foreach (MyListItem item in items)
            {
                ((ComboBoxEdit)cbo).Properties.Items.Add(new MyListItem(item.Value, item.Value + ":" + item.Name));
            }
        }

        /// <summary>
        /// 选中value
        /// 如果value==null,下拉中无null选项，以及value==-1，下拉框无-1选项 则选择第一个
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSelectItem(this ComboBoxEdit cbo, int? value, int defaultSelectedIndex = 0)
        {
            // Linear scan in which the first item whose Value matches wins. The foreach casts each
            // entry to MyListItem, so an entry of another type throws InvalidCastException.
            foreach (MyListItem item in cbo.Properties.Items)
            {
                // A null value never matches, so it always ends in the fallback below. Example:
                // value 5 against items valued 0, 1 and 2 matches nothing and selects index 0.
                if (value != null && item.Value == value)
                {
                    cbo.SelectedItem = item;
                    return;
                }
            }

            // The fallback is index 0 when items exist and -1, meaning no selection, when the list
            // is empty.
            if (cbo.Properties.Items.Count > 0)
                cbo.SelectedIndex = 0;
            else
                cbo.SelectedIndex = -1;
        }

        /// <summary>
        /// 选中code所对应的项
        /// 如果code为空或下拉中无此code 则选择第一个
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="code"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSelectItem(this ComboBoxEdit cbo, string code, int defaultSelectedIndex = 0)
        {
            // Matches on Code with the ordinal, case-sensitive string ==. A code that fails
            // HasValue matches nothing and takes the same index 0 / -1 fallback as the int
            // overload.
            foreach (MyListItem item in cbo.Properties.Items)
            {
                if (code.HasValue() && item.Code == code)
                {
                    cbo.SelectedItem = item;
                    return;
                }
            }

            if (cbo.Properties.Items.Count > 0)
                cbo.SelectedIndex = 0;
            else
                cbo.SelectedIndex = -1;
        }

        /// <summary>
        /// 设置selectedtext对应的值赋给tag
        /// 同时设置text的值
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="text">可输入的内容</param>
        /// <param name="tag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextValue(this ComboBoxEdit cbo, string text, int tag)
        {
            ((Control)cbo).Text = text;
            ((Control)cbo).Tag = tag;
        }

        /// <summary>
        /// 设置selectedtext对应的值为空
        /// 同时设置text的值
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextValueEmpty(this ComboBoxEdit cbo)
        {
            ((Control)cbo).Text = string.Empty;
            ((Control)cbo).Tag = null;
        }

        /// <summary>
        /// 获取下拉框所有有效value的list
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetAllValueList(this ComboBoxEdit cbo)
        {
            // Collects only the items that count as real choices: a non-blank Name and a Value
            // above zero. Example: items 0:"全部", 1:"是", 2:"否" give [1, 2], because the prompt's 0
            // is filtered out.
            List<int> result = new List<int>();
            for (int i = 0; i < cbo.Properties.Items.Count; i++)
            {
                // Direct cast, so a non-MyListItem entry throws rather than being skipped.
                MyListItem item = (MyListItem)cbo.Properties.Items[i];
                if (item != null && !string.IsNullOrWhiteSpace(item.Name) && item.Value > 0)
                    result.Add(item.Value);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetAutoValue(this ComboBoxEdit cbo)
        {
            List<int> result = new List<int>();
            MyListItem item = cbo.SelectedItem as MyListItem;
            // Expands to every valid value when nothing is selected, when the selected Value is
            // zero or negative, or when the text is blank, "*" or "null" in any case. Example:
            // with the LoadEnabledData list and the prompt selected, the result is [1, 2]; with
            // "是" selected, it is [1].
            if (item == null || item.Value <= 0 || string.IsNullOrWhiteSpace(cbo.Text) || cbo.Text == "*" || cbo.Text.ToLower() == "null")
                result = cbo.GetAllValueList();
            else
                result.Add(item.Value);
            return result;
        }

        /// <summary>
        /// selectedItem
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetValueToInt(this ComboBoxEdit cbo, int? defaultValue = null)
        {
            int? result = null;
            if (cbo.Properties.Items.Count == 0)
                return defaultValue;
            // Value is an int, so result is set whenever a MyListItem is selected. The default
            // therefore applies only to an empty list or a selection of another type. A selected
            // prompt valued -1 returns -1.
            if (cbo.SelectedItem is MyListItem item)
            {
                result = item.Value;
            }
            if (result != null)
                return result;
            else
                return defaultValue;
        }

        /// <summary>
        /// selectedItem
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValueToString(this ComboBoxEdit cbo, string defaultValue = "")
        {
            string result = "";
            MyListItem item;
            if (cbo.Properties.Items.Count == 0)
                return defaultValue;
            item = cbo.SelectedItem as MyListItem;
            // Negative values count as unset, so a prompt valued -1 yields defaultValue, while a
            // value of 0 yields "0".
            if (item != null && item.Value >= 0)
                result = item.Value.ToString();

            if (result != "")
                return result.Trim();
            else
                return defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCodeToString(this ComboBoxEdit cbo, string defaultValue = "")
        {
            string result = "";
            MyListItem item;
            if (cbo.Properties.Items.Count == 0)
                return defaultValue;
            item = cbo.SelectedItem as MyListItem;
            // An item without a usable Code returns defaultValue at once; otherwise the trimmed
            // code is returned.
            if (item != null && item.Code.HasValue())
                result = item.Code.ToString();
            else
                return defaultValue;

            if (result != "")
                return result.Trim();
            else
                return defaultValue;
        }

        /// <summary>
        /// 防止因错误操作选中其他选项将text的值改变
        /// 当selectedItem==null时取defaValue
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetText(this ComboBoxEdit cbo, string defaultValue = "")
        {
            MyListItem item;
            if (cbo.Properties.Items.Count == 0)
                return defaultValue;
            // Returns the selected item's Name rather than the control's Text, so text typed or
            // altered in the editor does not change the result.
            item = cbo.SelectedItem as MyListItem;
            if (item != null)
                return item.Name.ToString();
            else
                return defaultValue;
        }

        /// <summary>
        /// 加载是否选项
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadEnabledData(this ComboBoxEdit cbo)
        {
            // Value 1 means yes and 2 means no, which matches GetValueToBool, where only Value 1
            // reads as true.
            List<MyListItem> items = new List<MyListItem>()
            {
                new MyListItem(1,"是"),
                new MyListItem(2,"否")
            };
            // Inserts prompt "全部" with value 0 and selects it, so GetAutoValue first reports [1,
            // 2] and GetValueToBool reports false.
            cbo.LoadData(items, "全部", 0, 0, false);
        }

        /// <summary>
        /// 复制过来的个性逻辑
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetTextToBool(this ComboBoxEdit cbo, bool? defaultValue = null)
        {
            // Reads the control's Text, not the selected item. Trimming and lowercasing let " YES
            // " and "On" match the cases below.
            string str = ((Control)cbo).Text.Trim().ToLower();
            bool? result;
            switch (str)
            {
                case "是":
                case "启用":
                case "yes":
                case "on":
                // "1" maps to true, but "0" is not listed, so it falls to defaultValue like any
                // other unlisted text.
                case "1":
                case "有效":
                case "已通过":
                case "通过":
                    result = true;
                    break;
                case "否":
                case "禁用":
                case "no":
                case "off":
                case "无效":
                case "取消":
                case "未通过":
                    result = false;
                    break;
                default:
                    result = defaultValue;
                    break;
            }
            return result;
        }

        /// <summary>
        /// select当前项是否开启
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetValueToBool(this ComboBoxEdit cbo, bool? defaultValue = null)
        {
            bool? result = null;
            if (cbo.Properties.Items.Count <= 0)
                return defaultValue;
            if (cbo.SelectedItem is MyListItem item)
            {
                // Only Value 1 gives true; 2, the prompt's 0 and any other value give false. When
                // items exist but the selection is not a MyListItem, the method returns null
                // rather than defaultValue.
                result = item.Value == 1;
            }
            return result;
        }

        /// <summary>
        /// selectItem.Code
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetCodeToBool(this ComboBoxEdit cbo, bool? defaultValue = null)
        {
            bool? result = null;
            if (cbo.Properties.Items.Count <= 0)
                return defaultValue;
            // Blank text returns defaultValue before the selected item is looked at.
            if (!((Control)cbo).Text.HasValue())
                return defaultValue;
            if (cbo.SelectedItem is MyListItem item && item.Code.HasValue())
            {
                // The Code must be exactly "true" or "false" in lowercase; any other code falls
                // through to null.
                switch (item.Code)
                {
                    case "true":
                        return true;
                    case "false":
                        return false;
                }
            }
            return result;
        }

        /// <summary>
        /// 复制过来的个性逻辑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBool(this ComboBoxEdit cbo, bool? value, bool defalutValue = false)
        {
            bool enabled = true;
            // With an empty list nothing is written. Otherwise only Text is set, to "是" for true
            // and to "否" for false or null.
            if (cbo.Properties.Items.Count <= 0)
                return;
            if (value != null)
            {
                if ((bool)value)
                {
                    if (enabled == ((bool)value))
                        ((Control)cbo).Text = "是";
                }
                else
                    ((Control)cbo).Text = "否";
            }
            else
                ((Control)cbo).Text = "否";
        }

        /// <summary>
        /// failed返回true
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this ComboBoxEdit cbo, string msg = "")
        {
            // Both while loops act as if statements: the outer body always returns on its first
            // pass, and the inner one always breaks after one message.
            while (string.IsNullOrWhiteSpace(((Control)cbo).Text))
            {
                while (!string.IsNullOrWhiteSpace(msg))
                {
                    // The message is the field name followed by "不能为空"; a blank msg skips the box,
                    // but the control still gets focus and true is returned.
                    XtraMessageBox.Show(msg + "不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                }
                cbo.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// failed返回true
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this ComboBoxEdit cbo, LabelControl lbl)
        {
            // The label's caption serves as the field name; a null label yields an empty msg, so
            // no message box is shown.
            string msg;
            if (lbl != null)
                msg = ((Control)lbl).Text;
            else
                msg = string.Empty;
            return cbo.IsNullOrEmpty(msg);
        }
    }
}
