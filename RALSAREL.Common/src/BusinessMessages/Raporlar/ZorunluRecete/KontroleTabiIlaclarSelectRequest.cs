/*
 * Request carrying only non-nullable start_date and end_date, both marked DataMember and
 * defaulting to DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KontroleTabiIlaclarSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }
    }
}
