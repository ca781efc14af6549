/*
 * Request description passed to OnBeforeBrowse and OnResourceResponse. Its fields are public and
 * mutable, and the empty constructor leaves the strings null and IsForwardBack false.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public class ERequest
    {
        public string Url;
        public string Method;
        public string ReferrerUrl;
        public bool IsForwardBack;

        public ERequest(string url, string method, string referrerUrl, bool isForwardBack)
        {
            Url = url;
            Method = method;
            ReferrerUrl = referrerUrl;
            IsForwardBack = isForwardBack;
        }

        public ERequest()
        {
        }
    }
}
