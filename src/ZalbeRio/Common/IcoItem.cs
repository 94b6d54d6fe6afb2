namespace ZalbeRio.Common
{
    public enum IcoItem
    {
        [IcoInfoAttribute("新增", "/images/icon/add.gif")]
        Add = 0,
        /// <summary>
        /// 编辑
        /// </summary>
        [IcoInfoAttribute("编辑", "/images/icon/edit.gif")]
        Edit = 1,
        /// <summary>
        /// 删除
        /// </summary>
        [IcoInfoAttribute("删除", "/images/icon/delete.gif")]
        Delete = 2,
        /// <summary>
        /// 查找
        /// </summary>
        [IcoInfoAttribute("搜索", "/images/icon/search.gif")]
        Search = 3,
        [IcoInfoAttribute("回收", "/images/icon/recycle.gif")]
        Recycle = 4,
        /// <summary>
        /// 还原
        /// </summary>
        [IcoInfoAttribute("还原", "/images/icon/reback.gif")]
        Reback = 5,
        /// <summary>
        /// 审核
        /// </summary>
        [IcoInfoAttribute("审核通过", "/images/icon/checkyes.gif")]
        CheckYes = 6,
        /// <summary>
        /// 反审
        /// </summary>
        [IcoInfoAttribute("审核拒绝", "/images/icon/checkno.gif")]
        CheckNo = 7,
        /// <summary>
        /// 报价
        /// </summary>
        [IcoInfoAttribute("提交报价", "/images/icon/submitquote.gif")]
        SubmitQuote = 8,

        /// <summary>
        /// 生成价格
        /// </summary>
        [IcoInfoAttribute("生成价格", "/images/icon/createprice.gif")]
        CreatePrice = 9,

        [IcoInfoAttribute("查看历史", "/images/icon/viewhistory.gif")]
        ViewHistory = 10,

        [IcoInfoAttribute("修改角色", "/images/icon/editrole.gif")]
        EditRole = 11,

        [IcoInfoAttribute("修改权限", "/images/icon/editauthority.gif")]
        EditAuthority = 12,

        [IcoInfoAttribute("属性列表", "/images/icon/propitem.gif")]
        PropItemList = 13,

        [IcoInfoAttribute("属性值列表", "/images/icon/propvalue.gif")]
        PropValueList = 14,

        [IcoInfoAttribute("商品组", "/images/icon/group.gif")]
        Group = 15,

        [IcoInfoAttribute("权限", "/images/icon/authority.gif")]
        Authority = 16,

        [IcoInfoAttribute("启用", "/images/icon/yes.gif")]
        Yes = 17,

        [IcoInfoAttribute("停用", "/images/icon/no.gif")]
        No = 18,

        [IcoInfoAttribute("信息", "/images/icon/info.gif")]
        Info = 19,

        [IcoInfoAttribute("提示", "/images/icon/info32.gif")]
        Info32 = 20,

        [IcoInfoAttribute("设置", "/images/icon/set.gif")]
        Set = 21,

        [IcoInfoAttribute("明细", "/images/icon/detail.gif")]
        Detail = 22

    }
}
