/*
 * Request carrying one int AltSayimId for an AltSayimBilgi lookup.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimBilgiSelectByAltSayimIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int AltSayimId { get; set; }
    }
}
