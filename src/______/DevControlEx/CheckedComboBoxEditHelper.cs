using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Common;
using CheckState = System.Windows.Forms.CheckState;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 多选下拉框扩展
    /// </summary>
    public static class CheckedComboBoxEditHelper
    {
        /// <summary>
        /// 取得勾选项的值（整数ID）
        /// </summary>
        /// <param name="cbo">多选下拉框</param>
        /// <param name="allIfNone">没有勾选任何项时是否返回全部项的值</param>
        public static List<int> GetCheckedValueList(this CheckedComboBoxEdit cbo, bool allIfNone = true)
        {
            List<int> checkedValues = new List<int>();
            List<int> allValues = new List<int>();
            foreach (CheckedListBoxItem item in cbo.Properties.Items)
            {
                int value;
                if (item.Value == null || !int.TryParse(item.Value.ToString(), out value))
                {
                    continue;
                }
                allValues.Add(value);
                if (item.CheckState == CheckState.Checked)
                {
                    checkedValues.Add(value);
                }
            }
            if (checkedValues.Count == 0 && allIfNone)
            {
                return allValues;
            }
            return checkedValues;
        }
    
        /// <summary>
        /// 加载下拉项
        /// </summary>
        /// <param name="cbo">多选下拉框</param>
        /// <param name="items">下拉项（值为ID）</param>
        /// <param name="clear">是否先清空原有项</param>
        /// <param name="nullText">没有勾选时显示的文字</param>
        /// <param name="hideTextEditor">是否只能选择，不能输入</param>
        /// <param name="checkAll">是否勾选全部项</param>
        public static void LoadData(this CheckedComboBoxEdit cbo, List<MyListItem> items, bool clear = true, string nullText = "", bool hideTextEditor = true, bool checkAll = false)
        {
            if (clear)
            {
                cbo.Properties.Items.Clear();
            }
            foreach (MyListItem item in items)
            {
                CheckedListBoxItem checkItem = new CheckedListBoxItem(item.Value, item.Name);
                checkItem.CheckState = checkAll ? CheckState.Checked : CheckState.Unchecked;
                cbo.Properties.Items.Add(checkItem);
            }
            cbo.Properties.NullText = nullText;
            cbo.Properties.TextEditStyle = hideTextEditor ? TextEditStyles.HideTextEditor : TextEditStyles.Standard;
        }
    }
}
