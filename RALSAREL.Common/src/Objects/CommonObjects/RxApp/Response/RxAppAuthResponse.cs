/*
 * REST response to an RxApp authentication call. It holds a licence status, a message, nullable
 * meslekId and kurulusId that may be absent, an rx tag, and the user's name and firm.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.RxApp.Response
{
    public class RxAppAuthResponse : RestBaseResponse
    {
        public AuthRxLisansDurum durum { get; set; }
        public string mesaj { get; set; }
        public int? meslekId { get; set; }
        public int? kurulusId { get; set; }
        public string rxTag { get; set; }
        public string kullaniciAdSoyad { get; set; }
        public string kullaniciFirma { get; set; }
    }
}
