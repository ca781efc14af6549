/*
 * Shared ScriptFile instances for two script files. Name stays settable, so renaming one affects
 * every user.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.Scripts
{
    public class ScriptLibraries
    {
        public static readonly ScriptFile Jquery = new ScriptFile { Name = "jquery-3.2.1.js" };

        public static readonly ScriptFile RalsarelCommon = new ScriptFile { Name = "ralsarel-common.js" };
    }
}
