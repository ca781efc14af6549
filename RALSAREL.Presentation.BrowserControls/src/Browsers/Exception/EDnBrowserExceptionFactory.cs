/*
 * Maps each listed EDnBrowserType to user-facing message text that EBrowserException reads.
 * Several types map to empty text.
 */
using RALSAREL.Common.Helpers;
using System.Collections.Generic;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception
{
    public static class EDnBrowserExceptionFactory
    {
        public static Dictionary<EDnBrowserType, string> GetExceptionDictionary()
        {

            // A new dictionary is built on every call, so RegHelper.AppPath is read afresh each
            // time. Callers can change the returned dictionary without affecting later calls.
            return new Dictionary<EDnBrowserType, string>
            {
                {EDnBrowserType.None,""},
                {EDnBrowserType.NoLicenseException,"Lisansınız bulunmamaktadır. Lütfen lisansınızı alınız."},
                {EDnBrowserType.InvalidLicenseException,"Lisansınız geçerli değil. Lütfen lisansınızı yenileyiniz."},
                {EDnBrowserType.ChromiumBinariesMissingException,RegHelper.AppPath+ "\\Resources dizin altındaki DotNetBrowser.Chromium.Win-x86.dll dosyasına erişilemiyor. Lütfen mevcut dizindeki dosyayı kontrol ediniz."},
                {EDnBrowserType.EngineInitializationException,""},
                {EDnBrowserType.ObjectDisposedException,""},
                {EDnBrowserType.ConnectionClosedException,""}


            };

        }


    }
}
