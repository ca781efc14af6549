/*
 * Decides how popups open in a DotNetBrowser browser. If there is no LifeSpanHandler, or its
 * OnBeforePopup returns false, the popup is created as usual. Otherwise the target URL is loaded
 * into the existing browser and the popup is suppressed.
 */
using DotNetBrowser.Browser;
using DotNetBrowser.Browser.Handlers;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    class DnbPopupHandler
    {
        public readonly IBrowser Browser;
        public readonly EBrowser ABrowser;

        public DnbPopupHandler(EBrowser ralsarelBrowser, IBrowser browser)
        {
            Browser = browser;
            ABrowser = ralsarelBrowser;
        }

        public CreatePopupResponse CreateAndOpen(CreatePopupParameters p)
        {
            if (ABrowser.LifeSpanHandler?.OnBeforePopup() == null || !ABrowser.LifeSpanHandler.OnBeforePopup())
            {
                return CreatePopupResponse.Create();
            }

            var popupResponse = CreatePopupResponse.Create();

            Browser.Navigation.LoadUrl(p.TargetUrl);

            return CreatePopupResponse.Suppress();
        }
    }
}
