/*
 * Response returning a user's picture as a Base64 string after an image update request.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciResimGuncelleResponse : BaseBusinessResponse
    {
        public string Base64Image { get; set; }
    }
}
