/*
 * Data-contract response whose five own properties carry no [DataMember]. DataContractSerializer
 * therefore writes none of them, and a remote receiver sees only their defaults.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimYapResponse : BaseBusinessResponse    
    {
        public bool BildirimBasarili { get; set; }
        public string IslemMesaj { get; set; }
        public int ReceteId { get; set; }
        public decimal ReceteTutar { get; set; }
        public bool AyFarkiVar { get; set; }
    }
}
