/*
 * Request updating a user's details: the integer id picks the user, and the strings carry first
 * name, surname, phone, mobile number, address and password.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciBilgiGuncelleRequest : BaseBusinessRequest
    {
        public int KullaniciId { get; set; }

        public string Adi { get; set; }

        public string Soyadi { get; set; }

        public string Telefon { get; set; }

        public string GsmNo { get; set; }

        public string Adres { get; set; }

        public string Sifre { get; set; }
    }
}
