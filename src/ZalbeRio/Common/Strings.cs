namespace ZalbeRio.Common
{
    /// <summary>
    /// 工具栏按钮的名称（由TToolBar生成的按钮名为 barItem_+名称）
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// 新增
        /// </summary>
        public const string Item_New = "barItem_Add";

        /// <summary>
        /// 批量新增
        /// </summary>
        public const string Item_NewBatch = "barItem_AddBatch";

        /// <summary>
        /// 修改
        /// </summary>
        public const string Item_Modify = "barItem_Modify";

        /// <summary>
        /// 查看
        /// </summary>
        public const string Item_View = "barItem_ViewOrder";
    }
}
