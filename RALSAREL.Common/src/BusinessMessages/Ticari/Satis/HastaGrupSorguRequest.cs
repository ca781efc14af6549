/*
 * Carries a single GrupId and is answered by HastaGrupSorguResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class HastaGrupSorguRequest : BaseBusinessRequest
    {
        [DataMember]
        public int GrupId { get; set; }
    }
}
