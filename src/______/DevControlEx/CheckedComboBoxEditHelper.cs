namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ZalbeRio.Common;
    using System.Collections.Generic;
    using CheckState = System.Windows.Forms.CheckState;

    /// <summary>
    /// 多选下拉框辅助类
    /// </summary>
    public static class CheckedComboBoxEditHelper
    {
        /// <summary>
        /// 绑定多选项
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items">选项</param>
        /// <param name="checkAll">是否全部选中</param>
        /// <param name="nullText">未选中时显示的文字</param>
        /// <param name="clearOld">是否清除原有选项</param>
        /// <param name="displayValue">是否显示编号</param>
        public static void LoadData(this CheckedComboBoxEdit cbo, List<MyListItem> items, bool checkAll, string nullText, bool clearOld, bool displayValue)
        {
            if (clearOld)
                cbo.Properties.Items.Clear();
            foreach (MyListItem item in items)
            {
                CheckedListBoxItem listItem = new CheckedListBoxItem(item.Value, displayValue ? item.Value + ":" + item.Name : item.Name);
                if (checkAll)
                    listItem.CheckState = CheckState.Checked;
                cbo.Properties.Items.Add(listItem);
            }
            cbo.Properties.NullText = nullText;
            List<string> values = new List<string>();
            foreach (CheckedListBoxItem item in cbo.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                    values.Add(item.Value.ObjToString());
            }
            cbo.EditValue = values.Count > 0 ? string.Join(", ", values) : null;
        }

        /// <summary>
        /// 选中项的编号列表
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="allWhenNoneChecked">没有选中项时是否返回全部选项的编号</param>
        public static List<int> GetCheckedValueList(this CheckedComboBoxEdit cbo, bool allWhenNoneChecked = true)
        {
            List<int> checkedIds = new List<int>();
            List<int> allIds = new List<int>();
            foreach (CheckedListBoxItem item in cbo.Properties.Items)
            {
                int id = item.Value.ToInt(-1);
                allIds.Add(id);
                if (item.CheckState == CheckState.Checked)
                    checkedIds.Add(id);
            }
            if (checkedIds.Count == 0 && allWhenNoneChecked)
                return allIds;
            return checkedIds;
        }
    }
}
