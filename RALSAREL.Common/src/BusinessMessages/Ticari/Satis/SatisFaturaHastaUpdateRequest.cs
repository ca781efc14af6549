/*
 * Names a FaturaId and a CariId. SatisFaturaHastaUpdateResponse declares no members to return.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaHastaUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }

        [DataMember]
        public int CariId { get; set; }
    }
}
