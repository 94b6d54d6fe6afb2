using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum JsonConfigType
    {
        [JsonFileInfo(1, "config", "SelfCompany.config")]
        ShippingCompany = 1,

        [JsonFileInfo(2, "config", "DataListType.config")]
        DataListType = 2,

        [JsonFileInfo(3, "config", "Setting.config")]
        Setting = 3,

        [JsonFileInfo(4, "config", "db.config")]
        Database = 4,

        [JsonFileInfo(5, "config", "PageSize.config")]
        PageSize = 5
    }
}
