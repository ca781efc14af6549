using System.Globalization;
using System.Threading;

namespace RALSAREL.Presentation.Starter
{
    public static class AssemblyHelper
    {
        /// <summary>Runs the starter in Turkish culture (dates, numbers, casing) on every thread.</summary>
        public static void SetCultureSettings()
        {
            var culture = new CultureInfo("tr-TR");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
