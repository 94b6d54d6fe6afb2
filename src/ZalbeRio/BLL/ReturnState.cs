namespace ZalbeRio.BLL
{
    /// <summary>
    /// 操作返回状态（ReturnInfo.Code）
    /// </summary>
    public enum ReturnState
    {
        [ZalbeRio.Common.ListItem(1, "成功")]
        Success = 1,

        [ZalbeRio.Common.ListItem(-1, "失败")]
        Fail = -1,

        [ZalbeRio.Common.ListItem(-2, "异常")]
        HasException = -2,

        [ZalbeRio.Common.ListItem(-3, "数据库连接失败")]
        DBConnectionFail = -3
    }
}
