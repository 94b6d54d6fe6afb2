using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum ObjectType
    {
        [ListItem(8,"仓库")]
        Warehouse = 8,

        [ListItem(2,"客户")]
        Customer = 2,

        [ListItem(4,"厂商")]
        Supplier = 4,

        [ListItem(0,"其他")]
        Others = 0,

        [ListItem(16,"内部人员")]
        Employee = 16,

    }
}
