using ZalbeRio.Config;

namespace ZalbeRio.BLL
{
    public class MyCompany
    {
        public static string MyCompanyName
        {
            get { return ConfigManager.GetValueToString(ConfigType.CompanyName.ToString()); }
        }

        public static string MyContactUser
        {
            get { return ConfigManager.GetValueToString(ConfigType.CompanyContact.ToString()); }
        }

        public static string MyTel
        {
            get { return ConfigManager.GetValueToString(ConfigType.CompanyTel.ToString()); }
        }

        public static string MyAddress
        {
            get { return ConfigManager.GetValueToString(ConfigType.CompanyAddress.ToString()); }
        }
    }
}
