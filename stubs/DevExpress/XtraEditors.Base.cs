// Stand-in for DevExpress.XtraEditors base classes (not served): XtraForm, XtraUserControl,
// RibbonForm and the global WindowsFormsSettings, handed on to Form and UserControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ScrollUIMode { Default, Desktop, Touch, Fluent }
    public enum ColumnFilterPopupMode { Default, Classic, Excel }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    public static class WindowsFormsSettings
    {
        public static UserLookAndFeel DefaultLookAndFeel => UserLookAndFeel.Default;
        public static DefaultBoolean AllowPixelScrolling { get; set; }
        public static ScrollUIMode ScrollUIMode { get; set; }
        public static DevExpress.Utils.Controls.SnapMode CustomizationFormSnapMode { get; set; }
        public static ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public static bool FormSkinsEnabled { get; private set; }
        /// <summary>
        /// Only records the flag in this stub, while in DevExpress this call turns on skinned title
        /// bars and borders for every XtraForm.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
        public static Font DefaultFont
        {
            get { return AppearanceObject.DefaultFont; }
            set { AppearanceObject.DefaultFont = value; }
        }
    }

    /// <summary>A skinned form: a WinForms Form whose Appearance colours are copied to it.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Font = AppearanceObject.DefaultFont;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormBorderEffect FormBorderEffect { get; set; }
        public bool AllowFormSkin { get; set; } = true;
        public bool CloseBox { get { return ControlBox; } set { ControlBox = value; } }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Adds nothing to XtraForm in this stub, while the DevExpress RibbonForm merges a ribbon
    /// control into its title bar.
    /// </summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
