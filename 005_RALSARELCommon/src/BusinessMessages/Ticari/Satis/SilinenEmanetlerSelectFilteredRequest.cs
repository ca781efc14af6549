using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Filter for deleted held items, with two ranges: the held date and the action date.
    /// </summary>
    [DataContract]
    public class SilinenEmanetlerSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime EmanetStartDate { get; set; }
        public DateTime EmanetEndDate { get; set; }
        public DateTime IslemStartDate { get; set; }
        public DateTime IslemEndDate { get; set; }
        public int UrunId { get; set; }
        public int HastaId { get; set; }
    }
}
