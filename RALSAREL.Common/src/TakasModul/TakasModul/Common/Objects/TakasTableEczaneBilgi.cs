/*
 * Flat data-contract record whose snake_case member names serialize unchanged; the int members
 * eczane_id and eczane_durum default to 0 when missing.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace TakasModul.TakasModul.Common.Objects
{
    [DataContract]
    public class TakasTableEczaneBilgi
    {
        [DataMember]
        public int eczane_id{ get; set; }
        [DataMember]
        public string eczane_adi { get; set; }
        [DataMember]
        public string eczane_eposta { get; set; }
        /// <summary>
        /// Marked DataMember, so eczane_sifre is written out wherever this object is serialized.
        /// </summary>
        [DataMember]
        public string eczane_sifre { get; set; }
        [DataMember]
        public string eczane_telefon_1 { get; set; }
        [DataMember]
        public string eczane_telefon_2 { get; set; }
        [DataMember]
        public string eczane_adres { get; set; }
        [DataMember]
        public int eczane_durum { get; set; }
        [DataMember]
        public string eczane_gln { get; set; }
    }
}
