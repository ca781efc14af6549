/*
 * Base for request handlers that supplies do-nothing defaults: empty filter and header lists,
 * false from OnBeforeBrowse and OnResourceResponse, and ignored response data. Subclasses override
 * only what they need, and each list call returns a new list.
 */
using System.Collections.Generic;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public abstract class BrowserRequestHandler : IBrowserRequestHandler
    {
        public virtual List<EResponseDataFilter> GetResponseDataFilters()
        {
            return new List<EResponseDataFilter>();
        }


        public virtual bool OnBeforeBrowse(ERequest request)
        {

            return false;
        }

        public virtual bool OnResourceResponse(ERequest request)
        {
            return false;
        }

        public virtual void ResponseDataReceived(EBrowserResponseDataReceivedEventArgs dataReceivedEventArg)
        {

        }

        public virtual List<EHttpHeader> OnBeforeResourceLoadHeaders()
        {
            return new List<EHttpHeader>();
        }
    }
}
