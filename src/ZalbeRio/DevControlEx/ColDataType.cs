namespace ZalbeRio.DevControlEx
{
    //列数据类型
    public enum ColDataType
    {
        字符 = 0,
        数字 = 1,
        日期 = 3,
        布尔 = 4
    }
}
