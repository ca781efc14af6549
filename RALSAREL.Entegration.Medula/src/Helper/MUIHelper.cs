/*
 * Sorts a Medula web page into login, form, listing-confirm or manual types. It parses the
 * document, picks one verification node and compares its value with values stored in page
 * definitions from MedulaStatic.Objects. Each checkPage overload builds a MainParser over the
 * document, resolves a target and tests only the first result node. getRxPageType calls these
 * checks in a fixed order and returns the first match. GetFaturaTuru maps a reciept-type value to
 * a name from XmlHelper's list.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.XML;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Entegration.Medula.Helper
{
    public class MUIHelper
    {
        /// <summary>
        /// Uses the value stored in the page's own verification entry as the expected value.
        /// </summary>
        public static bool checkPage(page pageInfo, string webDocument, bool lookEqual)
        {
            var value = pageInfo.pageVerification.value;
            return checkPage(pageInfo.pageVerification.target,value, webDocument, lookEqual);
        }

        /// <summary>
        /// Ignores the page's stored verification value and compares against lookUpvalue instead. A
        /// missing, null or empty node gives false.
        /// </summary>
        public static bool checkPage(page pageInfo, string webDocument, string lookUpvalue)
        {
            var res = false;

            var parser = new MainParser(webDocument, RalsarelEnum.LoadType.file);
            var addressList = parser.getTarget(pageInfo.pageVerification.target);

            if (addressList != null && addressList.Count != 0)
            {
                // Only the first result node is compared; any further matches are ignored.
                var nodeItem = parser.getResult()[0];
                if (nodeItem != null && nodeItem.Value != null && nodeItem.Value != "")
                {
                    if (nodeItem.Value == lookUpvalue)
                    {
                        res = true;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// With lookEqual true, a match needs the node value to equal targetValue; with false, any
        /// other value counts, including null or empty. If the target resolves to no addresses, the
        /// result is false in both modes.
        /// </summary>
        public static bool checkPage(target target,string targetValue, string webDocument, bool lookEqual)
        {
            var res = false;

            var parser = new MainParser(webDocument, RalsarelEnum.LoadType.file);
            var addressList = parser.getTarget(target);

            if (addressList != null && addressList.Count != 0)
            {
                var nodeItem = parser.getResult()[0];
                if (nodeItem != null && nodeItem.Value != null && nodeItem.Value != "")
                {
                    if (lookEqual && nodeItem.Value == targetValue)
                    {
                        res = true;
                    }
                    else if (!lookEqual && nodeItem.Value != targetValue)
                    {
                        res = true;
                    }
                }
                else if(!lookEqual)
                {
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// A string is used as-is. Any other object is read through documentElement.InnerHtml,
        /// which is resolved at runtime.
        /// </summary>
        public static RalsarelEnum.SgkProvizyonPageType getRxPageType(dynamic webDocument)
        {
            var pageHtml = "";
            if (webDocument.GetType() == typeof(string))
            {
                pageHtml = webDocument;
            }else
            {
                pageHtml = webDocument.documentElement.InnerHtml;
            }
            return getRxPageType(pageHtml,true);
        }

        public static RalsarelEnum.SgkProvizyonPageType getRxPageType(string webDocument, bool t)
        {
            // Order matters. A Page_RX node that exists but differs from its stored value gives
            // Form1002. So Page_RX_new and listing-confirm are tested only when the Page_RX target
            // is absent.
            RalsarelEnum.SgkProvizyonPageType pageType = RalsarelEnum.SgkProvizyonPageType.Login;

            var pLogin = MedulaStatic.Objects["Page_Login_2"] as page;
            var pRx = MedulaStatic.Objects["Page_RX"] as page;
            var pRxn = MedulaStatic.Objects["Page_RX_new"] as page;
            var pLc = MedulaStatic.Objects["Page_Listing_confirm"] as page;

            // login page
            if (checkPage(pLogin, webDocument, true))
            {
                pageType = RalsarelEnum.SgkProvizyonPageType.Login;
                return pageType;
            }

            // 1001 form page
            if (checkPage(pRx, webDocument, true))
            {
                pageType = RalsarelEnum.SgkProvizyonPageType.Form1001;
                return pageType;
            }

            // 1002 form page
            if (checkPage(pRx, webDocument, false))
            {
                pageType = RalsarelEnum.SgkProvizyonPageType.Form1002;
                return pageType;
            }

            // 1200 page
            if (checkPage(pRxn, webDocument, true))
            {
                pageType = RalsarelEnum.SgkProvizyonPageType.Form1200;
                return pageType;
            }

            //Listing confirm
            if (checkPage(pLc, webDocument, false))
            {
                pageType = RalsarelEnum.SgkProvizyonPageType.ReceteIslemiTamamlanmistir;
                return pageType;
            }

            // Manual Page
            pageType = RalsarelEnum.SgkProvizyonPageType.ManuelForm;
            return pageType;
        }

        public static string GetFaturaTuru(string receteTuru)
        {
            // Linear scan where the first equal value wins if values repeat. Returns "" when none
            // match.
            var list = XmlHelper.getFaturaTurleri();
            for (var i = 0;i<list.faturaturu.Length;i++)
            {
                if (list.faturaturu[i].value == receteTuru)
                {
                    return list.faturaturu[i].name;
                }
            }
            return "";
        }
    }
}
