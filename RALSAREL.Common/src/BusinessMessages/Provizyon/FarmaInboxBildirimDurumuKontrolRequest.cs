/*
 * Request message that adds one ReceteNumarasi string to the fields inherited from
 * BaseBusinessRequest.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimDurumuKontrolRequest : BaseBusinessRequest
    {
        public string ReceteNumarasi { get; set; }
    }
}
