namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 文本框限制输入类型
    /// </summary>
    public enum LimitType
    {
        //是否是整数
        LimitInt = 1,

        //是否是数字
        LimitNumber = 2,//数字

        //数字和字母
        LimitNumberAndChar = 3
    }
}
