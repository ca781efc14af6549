using System.Net;

namespace RALSAREL.Entegration.Medula.Helper.BaseHelpers
{
    /// <summary>
    /// One page that came back from Medula.
    /// </summary>
    public class RalsarelMedulaResponse
    {
        public string ResPageData { get; set; }
        public string ResUrl { get; set; }
    }

    /// <summary>
    /// The opened login page: its cookies carry the session, its HTML the view state, and OcrCode
    /// the security code read from its image.
    /// </summary>
    public class MedulaOcrObject : RalsarelMedulaResponse
    {
        public CookieContainer CookieCont { get; set; } = new CookieContainer();
        public string HtmlForViewState { get; set; }
        public string OcrCode { get; set; }
    }
}
