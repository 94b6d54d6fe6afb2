namespace ZalbeRio.Common
{
    public enum SortType
    {
        [ListItemAttribute(0,"从多到少")]
        Desc =0,

        [ListItemAttribute(1,"从少到多")]
        Asc =1
    }
}
