// Stand-in for DevExpress WinForms: namespaces DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins
// (skin names and look-and-feel settings). Skins change nothing visible here: the controls keep the WinForms look;
// the chosen skin name is kept so that the program can read and save it.
using System;
using System.Collections.Generic;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel { UseDefaultLookAndFeel = false };
        private string skinName = Skins.SkinManager.DefaultSkinName;

        public event EventHandler StyleChanged;

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        /// <summary>The skin in effect: the default one's unless this look and feel has its own.</summary>
        public string ActiveSkinName
        {
            get { return UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : skinName; }
        }

        public string SkinName
        {
            get { return skinName; }
            set { SetSkinStyle(value); }
        }

        public void SetSkinStyle(string name)
        {
            if (string.IsNullOrEmpty(name)) name = Skins.SkinManager.DefaultSkinName;
            if (name == skinName && Style == LookAndFeelStyle.Skin) return;
            skinName = name;
            Style = LookAndFeelStyle.Skin;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string name)
        {
            SkinName = name;
        }

        public string SkinName { get; private set; }
    }

    public class SkinManager
    {
        public const string DefaultSkinName = "DevExpress Style";
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer>();

        private SkinManager()
        {
            foreach (var name in new[] { DefaultSkinName, "Office 2007 Blue", "Office 2010 Blue", "Office 2013", "Seven Classic" })
            {
                skins.Add(new SkinContainer(name));
            }
        }

        public static SkinManager Default { get { return defaultManager; } }
        public static bool AllowFormSkins { get; private set; }
        public IList<SkinContainer> Skins { get { return skins; } }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        public static void DisableFormSkins()
        {
            AllowFormSkins = false;
        }

        internal void Register(string name)
        {
            if (!skins.Exists(s => s.SkinName == name)) skins.Add(new SkinContainer(name));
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
                Skins.SkinManager.Default.Register(name);
            }
        }
    }
}
