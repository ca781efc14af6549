/*
 * Lists the two browser engines a browser control can be built on.
 */
namespace RALSAREL.Presentation.BrowserControls.Components
{
    public enum BrowserModel
    {
        DotNetBrowser,
        CefSharp
    }

}
