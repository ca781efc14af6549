/*
 * Request carrying one int, AnaSayimId, used to select AltSayim rows.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimSelectByAnaSayimIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int AnaSayimId { get; set; }
    }
}
