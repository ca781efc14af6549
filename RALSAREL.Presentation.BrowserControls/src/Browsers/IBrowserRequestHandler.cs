/*
 * Host callbacks for network events. The filters choose which responses to capture, and their
 * bytes come back through ResponseDataReceived. The listed headers are added to resource requests,
 * and the bool answers decide on navigations and responses.
 */
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using System.Collections.Generic;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public interface IBrowserRequestHandler
    {


        void ResponseDataReceived(EBrowserResponseDataReceivedEventArgs dataReceivedEventArg);

        List<EResponseDataFilter> GetResponseDataFilters();

        List<EHttpHeader> OnBeforeResourceLoadHeaders();

        bool OnBeforeBrowse(ERequest request);

        bool OnResourceResponse(ERequest request);

    }
}
