/*
 * Row linked to one TakasTableEczaneFaturaKalem through fatura_kalem_id; the identifiers are
 * strings, so leading zeros in urun_gtin survive.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace TakasModul.TakasModul.Common.Objects
{
    [DataContract]
    public class TakasTableEczaneFaturaQrCode
    {
        [DataMember]
        public int qr_code_id { get; set; }
        [DataMember]
        public int fatura_kalem_id { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string urun_gtin { get; set; }
        /// <summary>
        /// Non-nullable, so an unset urun_miad is DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime urun_miad { get; set; }
        [DataMember]
        public string urun_parti_no { get; set; }
        [DataMember]
        public string urun_seri_no { get; set; }
    }
}
