/*
 * Declares one callback that maps a URL string to a script string.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler
{
    public interface IBrowserRenderProcessMessageHandler
    {
        string OnContextCreatedScript(string url);
    }
}
