using System.Collections.Generic;

namespace RaldeRel
{
    /// <summary>
    /// 字符串表：窗体按编号读取的界面文字和控件名称
    /// </summary>
    public static class StringTable
    {
        private static readonly Dictionary<int, string> Items = new Dictionary<int, string>
        {
            { 4110, "全部商品" },
            { 4648, "cboCategory" },
            { 14792, "$this.Icon" },
            { 18000, "lblCategory" },
            { 18420, "spcMain" },
            { 18438, "Panel1" },
            { 18454, "Panel2" },
            { 18470, "spcMain" },
            { 18626, "工具栏" },
            { 19460, "tbtnClose" },
            { 19562, "pnlQuery" },
            { 20366, "pnlMain" },
            { 25908, "新建" },
            { 42036, "全选" },
            { 48210, "gcAll" },
            { 48412, "repositoryItemSpinEdit1" },
            { 49244, "选择" },
            { 51212, "表格" },
            { 62896, "lblProduct" },
            { 62920, "关闭" },
            { 65140, "lblQuantity" },
            { 65166, "数量：" },
            { 65212, "txtQuantity" },
            { 66474, "已选商品（{0}），还可添加 {1} 个" },
            { 66520, "全部商品（{0}）" },
            { 66542, "已达到单据商品数量上限，还可添加 {0} 个。" },
            { 66636, "gpAll" },
            { 66650, "dgvAll" },
            { 66666, "gridView2" },
            { 66740, "repositoryItemComboBox1" },
            { 66790, "repositoryItemTextEdit1" },
            { 66870, "txtQuery" },
            { 66890, "btnQueryAll" },
            { 66916, "全部" },
            { 66950, "商品：" },
            { 66962, "gpSelected" },
            { 66986, "已选商品" },
            { 67000, "gcSelected" },
            { 67024, "dgvSelected" },
            { 67112, "确定" },
            { 67494, "请先选择商品！" },
            { 67548, "tbtnNew.ImageOptions.Image" },
            { 67604, "tbtnNew.ImageOptions.LargeImage" },
            { 67670, "tbtnNew" },
            { 67688, "tbtnTable.ImageOptions.LargeImage" },
            { 67758, "tbtnTable" },
            { 67780, "resource.Image" },
            { 67812, "resource.Image1" },
            { 67862, "表格设置" },
            { 67878, "数量" },
            { 67894, "resource.Image2" },
            { 67928, "resource.Image3" },
            { 67978, "数量" },
            { 67994, "每次选择时加入的数量" },
            { 68134, "tbtnSelect.ImageOptions.LargeImage" },
            { 68206, "tbtnSelect" },
            { 68230, "加入选中的商品" },
            { 68246, "移除" },
            { 68254, "tbtnRemove.ImageOptions.LargeImage" },
            { 68326, "tbtnRemove" },
            { 68350, "移除选中的已选商品" },
            { 68368, "tbtnSelectAll.ImageOptions.LargeImage" },
            { 68446, "tbtnSelectAll" },
            { 68476, "加入全部商品" },
            { 68492, "全部移除" },
            { 68500, "tbtnRemoveAll.ImageOptions.LargeImage" },
            { 68578, "tbtnRemoveAll" },
            { 68608, "移除全部已选商品" },
            { 68630, "tbtnOK" },
            { 68646, "把已选商品加入单据" },
            { 68668, "tbtnQuery" },
            { 68690, "repositoryItemTextEdit2" },
            { 68740, "分类：" },
            { 68752, "ProductSelectHelperFrm" },
        };

        /// <summary>
        /// 按编号读取字符串，没有时返回空字符串
        /// </summary>
        public static object Get(int id)
        {
            string value;
            return Items.TryGetValue(id, out value) ? value : string.Empty;
        }
    }
}
