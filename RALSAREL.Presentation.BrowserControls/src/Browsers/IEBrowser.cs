/*
 * Engine-independent browser API that the CEF-backed control implements. Despite their names, both
 * evaluate methods return their results synchronously, and GetHtml is the only member that returns
 * a task. Zoom can be absolute or relative to the current level, and navigation state is exposed
 * through IsLoading, Address and the CanGo methods.
 */
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg;
using System.Threading.Tasks;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public interface IEBrowser
    {
        bool IsLoading { get; }
        string Address { get; }
        bool IsDisposed { get; }

        bool CanGoForward();
        bool CanGoBack();
        void Back();
        JsResponse EvaluateScriptAsyncObject(string searchScript, int timeoutMs = 0);
        string EvaluateScriptAsync(string searchScript);
        void ExecuteScriptAsync(string script);
        void Forward();
        Task<string> GetHtml();
        void SetZoomLevel(double level, bool addLevel = false);
        void Load(string url);
        void RegisterJsObject(string callBackObjectName, object callBackObject);
        void Focus();
        void Refresh();
        void Print();
        void Cut();
        void Paste();
        
    }
}
