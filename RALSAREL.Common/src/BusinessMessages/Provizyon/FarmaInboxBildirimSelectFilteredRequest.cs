/*
 * Request with non-nullable StartDate and EndDate bounds, which default to DateTime.MinValue, and
 * a nullable BildirimTipi that a caller may leave unset.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimSelectFilteredRequest : BaseBusinessRequest
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int? BildirimTipi { get; set; }
    }
}
