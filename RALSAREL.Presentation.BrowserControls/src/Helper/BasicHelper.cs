using System.IO;
using System.Linq;

namespace RALSAREL.Entegration.Medula.Helper.BaseHelpers
{
    /// <summary>
    /// Path helper for the Medula resource files (scripts under Resources/MedulaFiles).
    /// </summary>
    public static class BasicHelper
    {
        /// <summary>
        /// Joins the parts onto the current working directory, as RalsarelJqBrowser.GetDirectory
        /// does; e.g. "Resources/MedulaFiles/Script" and "a.js" give "&lt;cwd&gt;/Resources/MedulaFiles/Script/a.js".
        /// </summary>
        public static string GetDirectory(params string[] paths)
        {
            return Path.Combine(new[] { Directory.GetCurrentDirectory() }.Concat(paths).ToArray());
        }
    }
}
