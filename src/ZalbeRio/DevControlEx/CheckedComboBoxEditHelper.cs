namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ZalbeRio.Common;
    using System.Collections.Generic;
    using CheckState = System.Windows.Forms.CheckState;

    /// <summary>
    /// 多选下拉框（CheckedComboBoxEdit）的数据绑定与取值
    /// </summary>
    public static partial class CheckedComboBoxEditHelper
    {
        /// <summary>
        /// 绑定多选项
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items">选项</param>
        /// <param name="checkAll">是否全部勾选</param>
        /// <param name="nullText">未勾选任何项时显示的文字</param>
        /// <param name="clearOld">是否先清除原有选项</param>
        /// <param name="displayValue">是否显示为“值:名称”</param>
        public static void LoadData(this CheckedComboBoxEdit cbo, List<MyListItem> items, bool checkAll, string nullText = "", bool clearOld = true, bool displayValue = false)
        {
            if (clearOld)
            {
                cbo.Properties.Items.Clear();
            }
            cbo.Properties.NullText = nullText;
            foreach (MyListItem item in items)
            {
                CheckedListBoxItem listItem = new CheckedListBoxItem(item.Value, displayValue ? item.Value + ":" + item.Name : item.Name);
                listItem.CheckState = checkAll ? CheckState.Checked : CheckState.Unchecked;
                cbo.Properties.Items.Add(listItem);
            }
            cbo.EditValue = checkAll ? string.Join(",", items.ConvertAll(e => e.Value.ToString())) : null;
        }

        /// <summary>
        /// 取得勾选项的值
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="allWhenNone">未勾选任何项时是否返回全部项的值</param>
        public static List<int> GetCheckedValueList(this CheckedComboBoxEdit cbo, bool allWhenNone = true)
        {
            List<int> result = new List<int>();
            List<int> all = new List<int>();
            foreach (CheckedListBoxItem item in cbo.Properties.Items)
            {
                int value = item.Value.ToInt(0);
                all.Add(value);
                if (item.CheckState == CheckState.Checked)
                {
                    result.Add(value);
                }
            }
            return result.Count == 0 && allWhenNone ? all : result;
        }
    }
}
