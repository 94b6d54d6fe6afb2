using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Common;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 多选下拉框
    /// </summary>
    public static class CheckedComboBoxEditHelper
    {
        /// <summary>
        /// 取得勾选项的值
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="allWhenNone">没有勾选时是否返回全部项的值（否则返回空列表）</param>
        public static List<int> GetCheckedValueList(this CheckedComboBoxEdit cbo, bool allWhenNone = true)
        {
            List<CheckedListBoxItem> items = cbo.Properties.Items.Cast<CheckedListBoxItem>().ToList();
            List<int> values = items.Where(i => i.CheckState == System.Windows.Forms.CheckState.Checked).Select(i => i.Value.ToInt(0)).ToList();
            if (values.Count == 0 && allWhenNone)
            {
                values = items.Select(i => i.Value.ToInt(0)).ToList();
            }
            return values;
        }

        /// <summary>
        /// 加载多选下拉框的项
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items">项</param>
        /// <param name="clear">是否先清空原有的项</param>
        /// <param name="nullText">没有勾选时显示的文字</param>
        /// <param name="checkAll">是否全部勾选</param>
        /// <param name="readOnly">是否只读</param>
        public static void LoadData(this CheckedComboBoxEdit cbo, List<MyListItem> items, bool clear, string nullText, bool checkAll, bool readOnly)
        {
            if (clear)
            {
                cbo.Properties.Items.Clear();
            }
            foreach (MyListItem item in items)
            {
                CheckedListBoxItem listItem = new CheckedListBoxItem(item.Value, item.Name);
                listItem.CheckState = checkAll ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                cbo.Properties.Items.Add(listItem);
            }
            cbo.Properties.NullText = nullText;
            cbo.Properties.ReadOnly = readOnly;
        }
    }
}
