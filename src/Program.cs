/*
 * Starts the desktop application by checking registration, setting up the Chinese culture, skins
 * and logging, and picking a database connection from the product type. It then shows a login
 * dialog, and only a confirmed login opens the main window. The private properties read the
 * default database credentials and server from the JSON database settings.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using ZalbeRio.Data;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using ZalbeRio.BLL;

namespace RaldeRel
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // If registration fails, Main exits before any UI, skin or database setup runs.
            if (!RegHelper.IsReg())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both UI and formatting culture are fixed to zh-CN, whatever the machine's locale.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            string isSkinStyle = BaseFrm.CurrentSkinName;
            UserLookAndFeel.Default.SetSkinStyle(isSkinStyle);
            log4net.Config.XmlConfigurator.Configure();
            // The base connection is initialised first. The branches below then adjust it per
            // product type, where Development shares Local's default and Cloud gets no further
            // call.
            CommonHelper.InitDBConnect();
            if (ProductItem.Type == ProductType.Trial)
            {
                CommonHelper.SetDBTrialConnect();
            }
            else if (ProductItem.Type == ProductType.Local)
            {
                CommonHelper.SetDBLocalDefaultConnect();
            }
            else if (ProductType.Cloud != ProductItem.Type)
            {
                if (ProductItem.Type == ProductType.Development)
                {
                    CommonHelper.SetDBLocalDefaultConnect();
                }
                else if (ProductItem.Type == ProductType.Beta)
                {
                    CommonHelper.SetDBBetaConnect();
                }
            }
            Form login = new LoginFrm();
            login.ShowDialog();
            // Closing or cancelling the login dialog ends the program without opening MainFrm.
            if (login.DialogResult != DialogResult.OK)
            {
                return;
            }
            Application.Run(new MainFrm());
        }
        /// <summary>
        /// Casts the stored setting to string, so a non-string value throws.
        /// </summary>
        private static string DBUserName
        {
            get
            {
                return (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBUser);
            }
        }
        private static string DBPassword
        {
            get
            {
                return (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBPassword);
            }
        }
        private static string Server
        {
            get
            {
                return (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBServer);
            }
        }
    }
}
