/*
 * Data contract for one product row: an id, a name, a decimal amount and an integer fiyat_farki,
 * each serialized by member name.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.RXMini
{
    [DataContract]
    public class RxEsdegerGrupObject
    {
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public string urun_adi { get; set; }

        [DataMember]
        public decimal kamu_odenen { get; set; }

        [DataMember]
        public int fiyat_farki { get; set; }
    }
}
