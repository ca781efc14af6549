// The client of the chat service (HTTP/JSON) that checks a user's chat login and keeps the
// users' friend lists (rosters). The service address is the "ChatServiceLinki" appSetting.
// Errors are not caught here: the chat transactions catch them and report failure.
using Newtonsoft.Json;
using RALSAREL.Common.Objects.CommonObjects.SystemTypes;
using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace RALSAREL.Entegration.ChatServiceEntegration
{
    public static class ServiceExecuter
    {
        public static GirisDogrulamaBilgi GirisDogrula(string kullaniciAdi, string lisansMail)
        {
            return Post<GirisDogrulamaBilgi>("GirisDogrula", new { KullaniciAdi = kullaniciAdi, LisansMail = lisansMail });
        }

        public static ArkadasListesi ArkadasListesiGetir(string jabberId)
        {
            return Post<ArkadasListesi>("ArkadasListesiGetir", new { JabberID = jabberId });
        }

        public static void RosterEkleme(string kJabberId, string fUsername, string fLicenseMail)
        {
            Post<object>("RosterEkleme", new { kJabberId, fUsername, fLicenseMail });
        }

        public static void RosterSilme(string kJabberId, string fJabberId)
        {
            Post<object>("RosterSilme", new { kJabberId, fJabberId });
        }

        private static T Post<T>(string operation, object request)
        {
            var address = new Uri(new Uri(ConfigurationManager.AppSettings["ChatServiceLinki"]), operation);
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<T>(client.UploadString(address, "POST", JsonConvert.SerializeObject(request)));
            }
        }
    }
}
