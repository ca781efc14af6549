/*
 * Data-contract response with one Kapandi flag, which is false when unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaOdemeKapandiSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool Kapandi { get; set; }
    }
}
