/*
 * Line row linked to its header by fatura_id and referenced by TakasTableEczaneFaturaQrCode rows
 * through fatura_kalem_id; toplam_tutar is stored, not derived here from adet and birim_tutar.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace TakasModul.TakasModul.Common.Objects
{
    [DataContract]
    public class TakasTableEczaneFaturaKalem
    {
        [DataMember]
        public int fatura_kalem_id { get; set; }
        [DataMember]
        public int fatura_id { get; set; }
        [DataMember]
        public int adet { get; set; }
        [DataMember]
        public decimal birim_tutar { get; set; }
        [DataMember]
        public decimal toplam_tutar { get; set; }
        /// <summary>
        /// A separate int count beside adet; nothing here combines the two.
        /// </summary>
        [DataMember]
        public int mf_adet { get; set; }
        [DataMember]
        public string urun_barkod { get; set; }
        [DataMember]
        public decimal urun_kdv_oran { get; set; }
    }
}
