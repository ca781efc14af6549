/*
 * Sends one FaturaId and is answered by SatisIadeFaturaKalemListelemeResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaKalemListelemeRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
}
