namespace ZalbeRio.Common
{
    /// <summary>
    /// 记录位置定位
    /// </summary>
    public enum Direction
    {
        First = 1,
        Previous =2,
        Next =3,
        Last =4
    }
}
