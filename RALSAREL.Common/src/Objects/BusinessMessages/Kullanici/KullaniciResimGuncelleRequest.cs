/*
 * Request replacing a user's picture, with the user picked by id and the image sent as a Base64
 * string.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciResimGuncelleRequest : BaseBusinessRequest
    {
        public int KullaniciId { get; set; }

        public string Base64Image { get; set; }
    }
}
