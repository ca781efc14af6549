/*
 * Carries two ids, SatisFaturaId and CariId. Either one arrives as 0 if left unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaHareketSelectByCariIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }

        [DataMember]
        public int CariId { get; set; }
    }
}
