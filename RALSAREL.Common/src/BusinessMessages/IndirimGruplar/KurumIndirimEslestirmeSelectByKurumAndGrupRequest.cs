/*
 * Data-contract request selecting one mapping by KurumId and IndirimGrupId, both public fields
 * marked DataMember.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
    public class KurumIndirimEslestirmeSelectByKurumAndGrupRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KurumId;
        [DataMember]
        public int IndirimGrupId;
    }
}
