/*
 * Filter request with two DateTime ranges, EmanetStartDate to EmanetEndDate and IslemStartDate to
 * IslemEndDate, plus UrunId and HastaId. None of these members is nullable, so unset dates hold
 * DateTime.MinValue and unset ids hold 0.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SilinenEmanetlerSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime EmanetStartDate { get; set; }
        [DataMember]
        public DateTime EmanetEndDate { get; set; }
        [DataMember]
        public DateTime IslemStartDate { get; set; }
        [DataMember]
        public DateTime IslemEndDate { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public int HastaId { get; set; }
    }
}
