/*
 * Comparison row keyed by fatura_no and urun_id. It pairs mevcut and gelen values for fiyat, kki
 * and kdv_orani, with a status string and two integer color codes for fiyat and kki.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [Serializable,DataContract]
    public class PriceDifference
    {
        [DataMember]
        public string fatura_no { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public decimal mevcut_fiyat { get; set; }
        [DataMember]
        public decimal gelen_fiyat { get; set; }
        /// <summary>
        /// fiyat_fark and kki_fark are plain stored values, not computed from their pairs, so the
        /// filler must keep them consistent. The kdv_orani pair has no difference field.
        /// </summary>
        [DataMember]
        public decimal fiyat_fark { get; set; }
        [DataMember]
        public decimal mevcut_kki { get; set; }
        [DataMember]
        public decimal gelen_kki { get; set; }
        [DataMember]
        public decimal kki_fark { get; set; }
        [DataMember]
        public string durum { get; set; }
        [DataMember]
        public int renkDurumFiyat { get; set; }
        [DataMember]
        public int renkDurumKKi { get; set; }
        [DataMember]
        public decimal mevcut_kdv_orani { get; set; }
        [DataMember]
        public decimal gelen_kdv_orani { get; set; }
    }
}
