/*
 * Filter request with EczaneId, MutabakatId and two DateTime ranges, StartDate to EndDate and
 * MutStartDate to MutEndDate. The dates are not nullable, so an unset one holds DateTime.MinValue
 * rather than null.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasMutabakatSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public int EczaneId { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public DateTime MutStartDate { get; set; }
        [DataMember]
        public DateTime MutEndDate { get; set; }
        [DataMember]
        public int MutabakatId { get; set; }
    }
}
