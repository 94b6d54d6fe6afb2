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
    }
}
