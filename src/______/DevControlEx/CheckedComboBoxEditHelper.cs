namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using ZalbeRio.Common;
    using System.Collections.Generic;
    using System.Linq;

    public static partial class CheckedComboBoxEditHelper
    {
        /// <summary>
        /// 绑定多选数据
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="items"></param>
        /// <param name="checkAll">是否全部选中</param>
        /// <param name="nullText">未选择时的提示文字</param>
        /// <param name="clearItems">是否先清除原有选项</param>
        /// <param name="displayValue">是否显示为“值:名称”</param>
        public static void LoadData(this CheckedComboBoxEdit cbo, List<MyListItem> items, bool checkAll, string nullText, bool clearItems, bool displayValue)
        {
            if (clearItems)
            {
                cbo.Properties.Items.Clear();
            }
            foreach (MyListItem item in items)
            {
                cbo.Properties.Items.Add(item.Value, displayValue ? item.Value + ":" + item.Name : item.Name);
            }
            cbo.Properties.NullText = nullText;
            cbo.EditValue = checkAll ? string.Join(", ", items.Select(m => m.Value)) : null;
        }
    }
}
