using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
    public enum ExcelStyle
    {

        [ZalbeRio.Common.ListItem(1, "Excel2003(xls)")]
        Excel2003 = 1,

        [ZalbeRio.Common.ListItem(2, "Excel2007(xlsx)")]
        Excel2007 = 2,
    }
}
