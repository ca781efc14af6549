/*
 * Sets up logging, the DevExpress look and network defaults, reads optional auto-login arguments
 * into shared starter state, and then runs the start window on this single-threaded apartment
 * thread. The order matters: skins and settings must be in place before the first form is created,
 * and the argument values must be stored before the window's login step reads them.
 */
namespace RALSAREL.Presentation.Starter
{
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.Logs;
    using RALSAREL.Common.StaticData;
    using EukSession = RALSAREL.Presentation.Starter.Object.DataSession;
    using System;
    using System.Net;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.UserSkins;
    using DevExpress.XtraEditors;
    using System.Security.Principal;
    using System.ServiceProcess;
    using DevExpress.LookAndFeel;

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            #region DevExpress Theme

            WindowsFormsSettings.EnableFormSkins();
            // The skin assembly is registered before SetSkinStyle, so the name "RalsarelSkin" can
            // be resolved to a loaded skin.
            var asm = typeof(RalsarelSkin).Assembly;
            SkinManager.Default.RegisterAssembly(asm);
            WindowsFormsSettings.DefaultLookAndFeel.SetSkinStyle("RalsarelSkin");
            WindowsFormsSettings.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            AppearanceObject.DefaultFont = new System.Drawing.Font("Verdana", 8);

            WindowsFormsSettings.ScrollUIMode = DevExpress.XtraEditors.ScrollUIMode.Desktop;
            WindowsFormsSettings.CustomizationFormSnapMode = DevExpress.Utils.Controls.SnapMode.OwnerControl;

            WindowsFormsSettings.ColumnFilterPopupMode = DevExpress.XtraEditors.ColumnFilterPopupMode.Classic;
            #endregion

            // Any failure while changing these process-wide settings is swallowed, and startup
            // goes on with the framework defaults.
            try
            {
                ServicePointManager.Expect100Continue = true;
                // The flags are OR-ed, so a connection may negotiate any of the three TLS
                // versions.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
               ServicePointManager.DefaultConnectionLimit = 9999;
            }
            catch { }

            // Only exactly three arguments turn on auto-login, read as user name, password and
            // update flag; for example "ali 1234 true". Any other count leaves the static data
            // untouched, and the login page is shown.
            if (args.Length.Equals(3))
            {
                Object.StarterStaticData.AutoLogin = true;
                Object.StarterStaticData.UserName = args[0];
                Object.StarterStaticData.UserPassword = args[1];
                Object.StarterStaticData.IsInited = true;
                // Only the exact lowercase string "true" sets the flag, so "True" or "1" leave it
                // unset.
                if ("true".Equals(args[2]))
                {
                    EukSession.ApplicationUpdated = true;
                }
            }
            AssemblyHelper.SetCultureSettings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the start window closes, which ends Main.
            Application.Run(new RalsarelMainWindow());
        }
    }
}
