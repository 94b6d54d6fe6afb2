namespace ZalbeRio.Number
{
    /// <summary>
    /// 编号的格式
    /// </summary>
    public enum NumberFormat
    {
        Date = 2,
        DateAndTime = 4,
        AutoIncrement = 8,
        GUID = 16,
        Custom = 32,
        DateAndAutoIncrement = 64,
        DateAndRandom = 128,
        DateTimeAndNumber = 256
    }
}
