using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg
{
    /// <summary>
    /// Ralsarel sayfan yükleme hata ayıklaması
    /// </summary>
    public class EBrowserLoadErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Dönen Url
        /// </summary>
        public string FailedUrl { get; set; }

        ///<summary>
        /// Hata Kodu.
        /// <see cref="CefSharp.CefErrorCode"/> , <seealso cref="https://magpcss.org/ceforum/apidocs3/projects/(default)/cef_errorcode_t.html"/>
        /// </summary>                                 
        public int ErrorCode { get; set; }

        /// <summary>
        /// hata mesajı
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
