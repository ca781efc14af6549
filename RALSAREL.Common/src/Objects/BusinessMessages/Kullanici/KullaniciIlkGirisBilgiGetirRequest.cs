/*
 * Request for a user's first login information, naming the user by integer id.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciIlkGirisBilgiGetirRequest : BaseBusinessRequest
    {
        public int KullaniciId { get; set; }
    }
}
