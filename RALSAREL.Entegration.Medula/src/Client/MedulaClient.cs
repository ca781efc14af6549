/*
 * Drives HTTP exchanges with the Medula web site through one CookieContainer. That container is
 * taken from the MedulaOcrObject passed to the constructor, so cookies set at login are sent with
 * every later request. LoginProcess posts the credentials to the form-login endpoint and then
 * fetches the main page. RalsarelMedulaRequest performs any later GET or POST, and ListToString
 * builds the form bodies those posts send. Both request methods store what they fetch in
 * LatestPage and return null after a caught error.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.XML;
using RALSAREL.Entegration.Medula.Parser.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace RALSAREL.Entegration.Medula.Client
{
    public class MedulaClient
    {
        private RalsarelMedulaResponse LatestPage;
        public string Referrer = "";
        /// <summary>
        /// This holds the same container instance as the OCR object, not a copy, so cookies
        /// received on any request are sent on the next.
        /// </summary>
        private CookieContainer LatestCookieContainer;
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public MedulaClient(MedulaOcrObject medulaOcrObject)
        {
            LatestCookieContainer = medulaOcrObject.CookieCont;
        }
        /// <summary>
        /// Runs in two steps: a POST of the formatted credentials with redirects off, then a GET of
        /// the main page with the same cookies. It returns null if the login reply has no
        /// Set-Cookie header, or if the second request throws.
        /// </summary>
        public RalsarelMedulaResponse LoginProcess(string username, string userpass, string securityCode, string viewState)
        {
            string data = "";
            HttpWebRequest WebReq = (HttpWebRequest)HttpWebRequest.Create(new Uri(MedulaUrls.MainUrlWithEczane + "/j_security_check"));
            WebReq.Referer = MedulaUrls.MainUrlWithEczane;
            WebReq.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            WebReq.KeepAlive = true;
            WebReq.CookieContainer = LatestCookieContainer;
            // With redirects off, the login reply itself, and its Set-Cookie header, is what gets
            // inspected below, not the page it points to.
            WebReq.AllowAutoRedirect = false;
            WebReq.Method = "POST";
            WebReq.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

            // Kayıtlı kullanıcı bilgisi ile login ol
            WebResponse Resp;
            using (StreamWriter sw = new StreamWriter(WebReq.GetRequestStream()))
            {
                userpass = FixUserPass(userpass);
                string pData = string.Format(MedulaConstants.SecurityRaw, username, userpass, securityCode);
                sw.Write(pData);
            }
            // This call is outside any try, so a WebException from this first exchange, such as a
            // 4xx or 5xx status, reaches the caller.
            Resp = WebReq.GetResponse();

            using (StreamReader sr = new StreamReader(Resp.GetResponseStream()))
            {
                data = sr.ReadToEnd();
            }
            // A reply that sets no cookie is treated as a failed login.
            if (Resp.Headers["Set-Cookie"] == null || Resp.Headers["Set-Cookie"] == "")
            {
                return null;
            }

            // İlk sayfa requesti
            HttpWebRequest WebReq2 = (HttpWebRequest)HttpWebRequest.Create(new Uri(MedulaUrls.MainUrlWithEczane));
            WebReq2.CookieContainer = LatestCookieContainer;
            
            try
            {
                using (StreamReader sr = new StreamReader(WebReq2.GetResponse().GetResponseStream()))
                {
                    data = sr.ReadToEnd();
                }
                RalsarelMedulaResponse getData = new RalsarelMedulaResponse();
                getData.ResPageData = data;
                getData.ResUrl = "";
                LatestPage = getData;
                return getData;
            }
            catch (Exception ex)
            {

                log.Error("[MedulaClient] LoginProcess metodunda bir hata oluştu.", ex);

                return null;
            }

        }
        /// <summary>
        /// In a form-urlencoded body a raw '+' decodes as a space, so it is sent as %2B. Every other
        /// reserved character is percent-encoded as well.
        /// </summary>
        private string FixUserPass(string userpass){

            // For example, "a+b c" becomes "a%2Bb%20c".
            return Uri.EscapeDataString(userpass);
        }
        /// <summary>
        /// Returns the response body, or null after logging any exception. A null or empty postData
        /// sends no body, which is how GET calls are made.
        /// </summary>
        public RalsarelMedulaResponse RalsarelMedulaRequest(string url, string referrer, string postData, string requestMethod, string requestAccept, bool autoDirect)
        {
            // This is a process-wide setting that affects every HttpWebRequest. POST bodies go out
            // with the headers instead of waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            RalsarelMedulaResponse getData = new RalsarelMedulaResponse();
            HttpWebRequest WebReq = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            WebReq.Referer = referrer;
            WebReq.Accept = requestAccept;
            WebReq.AllowAutoRedirect = autoDirect;
            WebReq.KeepAlive = true;
            WebReq.CookieContainer = LatestCookieContainer;
            WebReq.ContentType = "application/x-www-form-urlencoded";
            WebReq.Method = requestMethod;
            WebReq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.31 (KHTML, like Gecko) Chrome/26.0.1410.64 Safari/537.31";
            try
            {
                if (postData != null && postData != "")
                {
                    // postData is expected to be ASCII already, as ListToString with isHtml true
                    // produces. ASCIIEncoding turns any other character into '?'.
                    byte[] postBytes = new ASCIIEncoding().GetBytes(postData);
                    WebReq.ContentLength = postBytes.Length;
                    Stream stOut = WebReq.GetRequestStream();
                    stOut.Write(postBytes, 0, postBytes.Length);
                    stOut.Close();
                }
                string data;
                using (WebResponse resp = WebReq.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    data = sr.ReadToEnd();
                }
                getData.ResPageData = data;
                LatestPage = getData;
                referrer = url;
                return getData;

             }
            catch (Exception ex)
            {
                log.Error("[MedulaClient] RalsarelMedulaRequest metodunda bir hata oluştu.", ex);

                return null;
            }
        }
        /// <summary>
        /// With isHtml true, names are UTF-8 percent-encoded. Values are first turned into Turkish
        /// ISO-8859-9 bytes and then URL-encoded, so in "İleri" the İ is sent as the single byte
        /// 0xDD.
        /// </summary>
        public string ListToString(List<NameValue> dList, string seperator, bool isHtml)
        {
            string pMessageBody = "";
            for (int i = 0; i < dList.Count; i++)
            {
                NameValue nV = new NameValue(dList[i].Name, dList[i].Value);
                if (isHtml)
                {
                    nV.Name = Uri.EscapeDataString(nV.Name);
                    byte[] bytes = Encoding.GetEncoding("ISO-8859-9").GetBytes(nV.Value);
                    nV.Value = System.Web.HttpUtility.UrlEncode(bytes);
                }
                var pair = nV.Name + "=" + nV.Value;
                pMessageBody += pair + seperator;
            }
            // Drops the trailing separator, which assumes a one-character separator and at least
            // one pair. For a=1 and b=2 with "&", the result is "a=1&b=2".
            pMessageBody = pMessageBody.Substring(0, pMessageBody.Length - 1);
            return pMessageBody;
        }
    }
}
