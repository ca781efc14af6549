// The client of the FarmaInbox prescription distribution service (HTTP/JSON). The service address
// is the "FarmaInboxServisLinki" appSetting; the pharmacy's user name and FarmaInbox password go
// with every call.
namespace RALSAREL.Entegration.FarmaInbox
{
    using Newtonsoft.Json;
    using RALSAREL.Common.Objects.Provizyon;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Net;
    using System.Text;

    public static class FarmaIServiceOperations
    {
        public static List<FarmaInboxReceteTipleri> GetReceteTipleri(string kullaniciAdi, string sifre)
        {
            return Post<List<FarmaInboxReceteTipleri>>("ReceteTipleri", new { kullaniciAdi, sifre }) ?? new List<FarmaInboxReceteTipleri>();
        }

        public static FarmaInboxBildirimSonuc ReceteTevziBildir(string kullaniciAdi, string sifre, FarmaInboxReceteBilgi receteBilgi)
        {
            return Post<FarmaInboxBildirimSonuc>("ReceteTevziBildir", new { kullaniciAdi, sifre, receteBilgi });
        }

        public static FarmaInboxIptalBildirimSonuc ReceteTevziIptal(string kullaniciAdi, string sifre, string receteNumarasi)
        {
            return Post<FarmaInboxIptalBildirimSonuc>("ReceteTevziIptal", new { kullaniciAdi, sifre, receteNumarasi });
        }

        /// <summary>A failed call throws a WebException to the caller.</summary>
        private static T Post<T>(string operation, object body)
        {
            var address = new Uri(new Uri(ConfigurationManager.AppSettings["FarmaInboxServisLinki"]), operation);
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                var answer = client.UploadString(address, "POST", JsonConvert.SerializeObject(body));
                return JsonConvert.DeserializeObject<T>(answer);
            }
        }
    }
}
