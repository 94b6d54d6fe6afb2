using System.Data.SqlTypes;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum BusinessType
    {
        [ListItem(1, "收款")]
        Income = 1,


        [ListItem(0, "付款")]
        Expenses = 0
    }
}
