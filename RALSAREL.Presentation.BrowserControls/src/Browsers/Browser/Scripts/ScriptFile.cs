/*
 * Holds a script file name, which ScriptLibraries uses to name bundled scripts.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.Scripts
{
    public class ScriptFile
    {
        public string Name { get; set; }
    }
}
