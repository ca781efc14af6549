/*
 * Carries a JabberID, user name, mail and password string, the same four-field shape as
 * ArkadasBilgi.
 */
namespace RALSAREL.Common.Objects.CommonObjects.SystemTypes
{
    public class GirisDogrulamaBilgi
    {
        public string JabberID { get; set; }
        public string KullaniciAdi { get; set; }
        public string KullaniciMail { get; set; }
        public string KullaniciSifre { get; set; }


    }
}
