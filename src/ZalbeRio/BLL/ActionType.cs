using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum ActionType
    {
        [ZalbeRio.Common.ListItem(0, "未知")]
        Unknow = 0,

        [ZalbeRio.Common.ListItem(1, "查看")]
        View = 1,

        [ZalbeRio.Common.ListItem(2, "新增")]
        New = 2,

        [ZalbeRio.Common.ListItem(3, "修改")]
        Modify = 3,

        [ZalbeRio.Common.ListItem(4, "删除")]
        Delete = 4,    

        [ZalbeRio.Common.ListItem(5, "查询")]
        Query = 5,

        [ZalbeRio.Common.ListItem(6, "导入")]
        Import = 6,

        [ZalbeRio.Common.ListItem(7, "导出")]
        OutXls = 7,

        [ZalbeRio.Common.ListItem(8, "打印")]
        Print = 8,

        [ZalbeRio.Common.ListItem(9, "审核")]
        CheckYes = 9,

        [ZalbeRio.Common.ListItem(10, "弃审")]
        CheckNo = 10,

        [ZalbeRio.Common.ListItem(11, "授权")]
        Authorize = 11,

        [ZalbeRio.Common.ListItem(12, "停用")]
        Stoped = 12,        

        [ZalbeRio.Common.ListItem(13, "备份数据")]
        BackUp = 13,

        [ZalbeRio.Common.ListItem(14, "恢复数据")]
        Restore = 14,

        [ZalbeRio.Common.ListItem(15, "登录")]
        Login = 15,

        [ZalbeRio.Common.ListItem(16, "登出")]
        LogOut = 16,

        [ZalbeRio.Common.ListItem(17, "修改密码")]
        ModifyPassword = 17,

        [ZalbeRio.Common.ListItem(18, "表格")]
        Table = 18,

        [ZalbeRio.Common.ListItem(19, "设置")]
        Setting = 19,

        [ZalbeRio.Common.ListItem(20, "提醒")]
        Remind = 20,

        [ZalbeRio.Common.ListItem(21, "统计")]
        Summary = 21,

        [ZalbeRio.Common.ListItem(22, "导入打印模板")]
        ImportPrintTemp = 22,

        [ZalbeRio.Common.ListItem(23, "删除打印模板")]
        DeletePrintTemp = 23,

        [ZalbeRio.Common.ListItem(24, "启用打印模板")]
        EnabledPrintTemp = 24,

        [ZalbeRio.Common.ListItem(25, "换货")]
        Exchange = 25,

        [ZalbeRio.Common.ListItem(26, "打印商品号")]
        PrintProductGuid = 26,

        [ZalbeRio.Common.ListItem(27, "打印全部商品号")]
        PrintAllProductGuid = 27,

        [ZalbeRio.Common.ListItem(28, "收件")]
        Receive = 28,

        [ZalbeRio.Common.ListItem(29, "快递单")]
        PrintExpressOrder = 29,
    }
}
