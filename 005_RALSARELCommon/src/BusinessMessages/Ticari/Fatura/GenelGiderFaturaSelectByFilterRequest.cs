using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    /// <summary>
    /// Filter for overhead-expense invoices; null fields apply no narrowing.
    /// </summary>
    [DataContract]
    public class GenelGiderFaturaSelectByFilterRequest : BaseBusinessRequest
    {

        [DataMember]
        public int? cariId { get; set; }

        /// <summary>
        /// Only cariId has DataMember, so this and the dates are dropped over WCF.
        /// </summary>
        public int? ggKalemId { get; set; }

        public DateTime? startDate { get; set; }

        public DateTime? endDate { get; set; }
    }
}
