/*
 * Exposes the company's own name, contact person, telephone and address as static read-only
 * properties, each read from configuration through ConfigManager.GetValueToString with its own
 * SettingName key on every access.
 */
using ZalbeRio.Config;

namespace ZalbeRio.BLL
{
    public class MyCompany
    {
        public static string MyCompanyName
        {
            get { return ConfigManager.GetValueToString(SettingName.CompanyName); }
        }

        public static string MyContactUser
        {
            get { return ConfigManager.GetValueToString(SettingName.ContactUser); }
        }

        public static string MyTel
        {
            get { return ConfigManager.GetValueToString(SettingName.Tel); }
        }

        public static string MyAddress
        {
            get { return ConfigManager.GetValueToString(SettingName.Address); }
        }
    }
}
