/*
 * Filter request for campaigns: an optional end date, min and max bounds on total, minimum and
 * sold quantities, min and max bounds on minimum and total amounts, and an optional product id.
 * Every field is nullable, so each criterion and each end of a range can be left unset on its own.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime? BitisTarihi { get; set; }

        [DataMember]
        public int? ToplamAdetMin { get; set; }

        [DataMember]
        public int? ToplamAdetMax { get; set; }

        [DataMember]
        public int? AsgariAdetMin { get; set; }

        [DataMember]
        public int? AsgariAdetMax { get; set; }

        [DataMember]
        public int? SatilanAdetMin { get; set; }

        [DataMember]
        public int? SatilanAdetMax { get; set; }

        [DataMember]
        public decimal? AsgariTutarMin { get; set; }

        [DataMember]
        public decimal? AsgariTutarMax { get; set; }

        [DataMember]
        public decimal? ToplamTutarMin { get; set; }

        [DataMember]
        public decimal? ToplamTutarMax { get; set; }

        [DataMember]
        public int? UrunId { get; set; }

    }
}
