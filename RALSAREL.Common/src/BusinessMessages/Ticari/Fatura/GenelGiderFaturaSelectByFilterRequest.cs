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
        /// Overhead-expense item to narrow by; sent over WCF with the dates.
        /// </summary>
        [DataMember]
        public int? ggKalemId { get; set; }

        [DataMember]
        public DateTime? startDate { get; set; }

        [DataMember]
        public DateTime? endDate { get; set; }
    }
}
