/*
 * Data-contract response with one IsAvailable flag, which is false unless explicitly set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderAktarimStokKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsAvailable { get; set; }
    }
}
