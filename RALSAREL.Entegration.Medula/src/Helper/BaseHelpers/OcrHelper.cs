using System;
using System.IO;
using System.Net;
using System.Reflection;
using RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Entegration.Medula.Helper.BaseHelpers
{
    public static class OcrHelper
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Opens the Medula login page in a new session. OcrCode stays empty: no reader of the
        /// security image is in this program, so the user types it. Returns null when the page
        /// can't be had.
        /// </summary>
        public static MedulaOcrObject MedulaLogin()
        {
            var ocr = new MedulaOcrObject();
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(new Uri(MedulaUrls.loginPageDirect));
                req.CookieContainer = ocr.CookieCont;
                using (var sr = new StreamReader(req.GetResponse().GetResponseStream()))
                {
                    ocr.ResPageData = sr.ReadToEnd();
                }
                ocr.ResUrl = MedulaUrls.loginPageDirect;
                ocr.HtmlForViewState = ocr.ResPageData;
                return ocr;
            }
            catch (Exception ex)
            {
                log.Error("[OcrHelper] Medula giriş sayfası açılamadı.", ex);
                return null;
            }
        }
    }
}
