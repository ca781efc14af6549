/*
 * Request carrying one AltSayimId, the int key of the row to fetch.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimSelectByIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int AltSayimId { get; set; }
    }
}
