/*
 * Chooses and builds the concrete browser control. BrowserModelConverter turns a stored setting
 * string into a BrowserModel, and CreateBrowser builds the matching EBrowser subclass, rewrapping
 * construction failures as browser exception types. The factory's static constructor installs the
 * assembly resolver before any of this runs.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception;
using System;
using System.Reflection;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    public class BrowserModelConverter
    {
        /// <summary>
        /// Null or blank input yields defaultModel; otherwise CefSharp is chosen only when the
        /// value converts to 1. So "0" or "2" give DotNetBrowser even when defaultModel is
        /// CefSharp.
        /// </summary>
        public static BrowserModel Convert(string value, BrowserModel defaultModel = BrowserModel.DotNetBrowser)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultModel;
            }

            if (ConvertHelper.StringToInt(value) == 1)
            {
                return BrowserModel.CefSharp;
            }
            return BrowserModel.DotNetBrowser;
        }


    }

    public class BrowserFactory
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This runs before the first instance or static member is used, so the resolver is in
        /// place before CreateBrowser touches either browser type.
        /// </summary>
        static BrowserFactory()
        {
            BrowserBootstrapper.Initialize();
        }
        public EBrowser CreateBrowser(BrowserModel browserModel, string url, bool isShowPopup)
        {
            Log.Debug($"[CreateBrowser]{browserModel}:{url}");
            EBrowser eBrowser = null;
            try
            {
                // There is no default case: a model outside these two leaves eBrowser null, and
                // null is returned.
                switch (browserModel)
                {
                    case BrowserModel.DotNetBrowser:
                        eBrowser = new EDotNetBrowser(url, isShowPopup);
                        break;
                    case BrowserModel.CefSharp:
                        eBrowser = new ECefSharpBrowser(url, isShowPopup);
                        break;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // An access denial during construction becomes a user-facing message that includes
                // the Chromium binaries path from DnbEngine.
                throw new EBrowserException(
                    $"Tarayıcı işlemlerinizi antivirüs engelliyor olabilir.\nLütfen antivirüs uygulamasında {DnbEngine.GetChromiumBinariesPath()} dosya yolunu 'İstisna' olarak ekleyin ve dosya izinlerini kontrol edin.",
                    ex);
            }
            catch (ObjectDisposedException ex)
            {
                throw new EBrowserObjectDisposedException("Tarayıcı kapatılırken hata oluştu veya düzgün kapanamamış olabilir." +
                    "İlgili hata teknik birime raporlandı.Lütfen uygulamayı yeniden başlatıp tekrar deneyiniz.Hata devam ederse teknik destek ile iletişime geçiniz."
                    , ex);
            }
            catch (Exception ex)
            {
                // Any other failure is rewrapped, keeping its message and its inner exception.
                throw new EBrowserException(ex.Message, ex);
            }

            return eBrowser;
        }
        public static void InitChromiumDirectory()
        {
            // Failures are logged and swallowed, so a failed extraction does not stop the caller.
            try
            {
                DnbEngine.ExtractChromium();
            }
            catch (Exception ex)
            {
                Log.Error("InitChromiumDirectory  işleminde beklenmedik hata oluştu.", ex);
            }
        }

    }
}
