/*
 * Request carrying one int, the AltSayimId of the row to delete.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int AltSayimId { get; set; }
    }
}
