// Stand-in for DevExpress WinForms: namespaces DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins
// (skin names and look-and-feel settings). Skins change nothing visible here: the controls keep the WinForms look;
// the chosen skin name is kept so that the program can read and save it.
using System.Collections.Generic;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        private string skinName = Skins.SkinManager.DefaultSkinName;

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get { return skinName; } }

        /// <summary>Chooses a skin by name (an empty name: the default skin).</summary>
        public void SetSkinStyle(string name)
        {
            skinName = string.IsNullOrEmpty(name) ? Skins.SkinManager.DefaultSkinName : name;
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public const string DefaultSkinName = "DevExpress Style";

        /// <summary>The names of the skins registered (the bonus skins add theirs).</summary>
        internal static readonly List<string> SkinNames = new List<string> { DefaultSkinName };

        internal static bool FormSkinsEnabled { get; private set; }

        public static void EnableFormSkins()
        {
            FormSkinsEnabled = true;
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The extra skins: registers their names with the skin manager.</summary>
    public static class BonusSkins
    {
        public static void Register()
        {
            foreach (var name in new[] { "Caramel", "Coffee", "Liquid Sky", "Lilian", "Money Twins", "Pumpkin", "Springtime", "Summer 2008", "Valentine", "Xmas 2008 Blue" })
            {
                if (!Skins.SkinManager.SkinNames.Contains(name)) Skins.SkinManager.SkinNames.Add(name);
            }
        }
    }
}
