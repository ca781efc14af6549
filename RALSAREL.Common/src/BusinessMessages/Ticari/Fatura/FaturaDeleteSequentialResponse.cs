/*
 * Data-contract response that adds a single Succeed flag, which is false unless set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaDeleteSequentialResponse:BaseBusinessResponse
    {
        [DataMember]
        public bool Succeed { get; set; }
    }
}
