/*
 * Data-contract response returning ggFaturalar, a list of GenelGiderFaturalar objects that is null
 * on a new instance.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaSelectByFilterResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<GenelGiderFaturalar> ggFaturalar { get; set; }

    }
}
