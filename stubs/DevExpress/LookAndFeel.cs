// Stand-in for DevExpress.LookAndFeel and DevExpress.Skins (not served): skin names are kept,
// painting is left to WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;
        public string ActiveSkinName => ActiveLookAndFeel.SkinName;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
        }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>
        /// The colour is returned unchanged, whereas DevExpress looks it up in the active skin.
        /// </summary>
        public static Color GetSystemColor(object lookAndFeel, Color color) => color;
    }
}

namespace DevExpress.Skins
{
    /// <summary>Keeps the assemblies that hold skins; Program registers its own skin assembly here.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        private readonly List<Assembly> _assemblies = new List<Assembly>();
        public IList<Assembly> RegisteredAssemblies => _assemblies;

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !_assemblies.Contains(assembly)) _assemblies.Add(assembly);
        }

        /// <summary>
        /// This does nothing here, so forms keep their plain WinForms frame.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}
