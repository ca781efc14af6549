/*
 * Data-contract response with a single IsSucceed flag, which is false unless set; it adds nothing
 * else to BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSucceed { get; set; }
    }
}
