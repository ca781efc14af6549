/*
 * Defines an empty request, a response whose Yanit list holds ralsarel_view_gelecek_fiyatlar rows,
 * and eysgelecekfiyat, which pairs one gelecekfiyat value with an int stok and two decimal
 * differences.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{

    [DataContract]
    public class GetGelecekFiyatlarRequest : BaseBusinessRequest
    {
    }

    [DataContract]
    public class GetGelecekFiyatlarResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_gelecek_fiyatlar> Yanit { get; set; }
    }
    [DataContract]
    public class eysgelecekfiyat
    {
        [DataMember]
        public gelecekfiyat gelecekfiyat { get; set; }
        [DataMember]
        public int stok { get; set; }
        [DataMember]
        public decimal birim_fark { get; set; }
        [DataMember]
        public decimal toplam_fark { get; set; }
    }
}
