/*
 * Flat data-contract row keyed by fatura_id; TakasTableEczaneFaturaKalem rows refer back to it
 * through their own fatura_id.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace TakasModul.TakasModul.Common.Objects
{
    [DataContract]
    public class TakasTableEczaneFatura
    {
        [DataMember]
        public int fatura_id { get; set; }
        [DataMember]
        public int eczane_id { get; set; }
        [DataMember]
        public int takas_tipi { get; set; }
        /// <summary>
        /// DateTime is a value type, so a missing value deserializes as DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime islem_tarihi { get; set; }
        [DataMember]
        public decimal toplam_brut_fiyat { get; set; }
        [DataMember]
        public decimal toplam_net_fiyat { get; set; }
        [DataMember]
        public string fatura_no { get; set; }
    }
}
