/*
 * Data-contract response returning IsSucceed and ggFaturaId, which default to false and zero when
 * unset.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSucceed { get; set; }
        [DataMember]
        public int ggFaturaId { get; set; }
    }
}
