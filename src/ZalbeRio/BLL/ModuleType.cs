using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum ModuleType
    {
        BaseInfo = 1,

        BaseCategoryInfo = 2,

        Employee,

        User,

        Product,

        Supplier,

        Customer


    }
}
