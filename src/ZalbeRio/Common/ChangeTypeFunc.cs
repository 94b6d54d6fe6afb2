namespace ZalbeRio.Common
{
    /// <summary>
    /// 类型转换委托
    /// </summary>
    public delegate TResult ChangeTypeFunc<TSource, TResult>(TSource src);
}
