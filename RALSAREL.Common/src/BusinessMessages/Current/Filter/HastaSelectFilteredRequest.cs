/*
 * Data contract request mixing string fields with int and decimal ones; the strings default to
 * null, but cinsiyet, hasta_cari_grup_id, teshis_grup_id, satis_fiyat_secim and ozel_indirim_orani
 * default to 0, so a zero there cannot be told apart from a field the caller never set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class HastaSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string adi { get; set; }

        [DataMember]
        public string soyadi { get; set; }

        [DataMember]
        public int cinsiyet { get; set; }

        [DataMember]
        public int hasta_cari_grup_id { get; set; }

        [DataMember]
        public string sehir { get; set; }

        [DataMember]
        public string semt { get; set; }

        [DataMember]
        public decimal ozel_indirim_orani { get; set; }

        [DataMember]
        public int satis_fiyat_secim { get; set; }

        [DataMember]
        public string teshis_grup_tani { get; set; }

        [DataMember]
        public int teshis_grup_id { get; set; }

    }
}
