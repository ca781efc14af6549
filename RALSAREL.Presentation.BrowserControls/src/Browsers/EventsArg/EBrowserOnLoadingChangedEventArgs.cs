/*
 * Loading-state event data. IsLoading is fixed at construction and Browser stays settable. Unlike
 * the address-changed args, this class does not derive from EventArgs.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg
{
    public class EBrowserOnLoadingChangedEventArgs
    {
        public EBrowserOnLoadingChangedEventArgs(IEBrowser browser, bool isLoading)
        {
            Browser = browser;
            IsLoading = isLoading;
        }

        public IEBrowser Browser { get; set; }
        /// <summary>
        /// Browser loading mı
        /// </summary>
        public bool IsLoading { get; }
    }
}
