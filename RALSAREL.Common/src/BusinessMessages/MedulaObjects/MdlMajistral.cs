/*
 * A data contract request, built on BaseBusinessRequest, that describes one compounded
 * preparation. Every scalar is a string, including amounts and counts, so any number parsing
 * happens where the values are read. Single-valued raw-material and drug fields sit beside the
 * IlacBilgileri and HammaddeBilgileri lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlMajistral : BaseBusinessRequest
    {
        /// <summary>
        /// These underscore-prefixed members serialize under these exact names, so renaming one
        /// changes the wire contract.
        /// </summary>
        [DataMember]
        public string _Barkod { get; set; }
        [DataMember]
        public string _Adi { get; set; }
        [DataMember]
        public string _Kullanim { get; set; }
        [DataMember]
        public string _Tutar { get; set; }
        [DataMember]
        public string _Rapor { get; set; }

        [DataMember]
        public string PreparatTuru { get; set; }
        [DataMember]
        public string BolunmusTozlar { get; set; }
        [DataMember]
        public string BolunmusTozlarAdet { get; set; }
        [DataMember]
        public string AmbalajTuru { get; set; }
        [DataMember]
        public string AmbalajBoyut { get; set; }
        [DataMember]
        public string AmbalajAdet { get; set; }
        [DataMember]
        public string Steril { get; set; }
        [DataMember]
        public string Nobet { get; set; }

        /// <summary>
        /// A single raw-material entry; HammaddeBilgileri carries several, as
        /// MdlMajistralHammaddeBilgi items.
        /// </summary>
        [DataMember]
        public string Hammadde { get; set; }
        [DataMember]
        public string HammaddeMiktar { get; set; }
        [DataMember]
        public string HammaddeMiktarBirim { get; set; }

        [DataMember]
        public string IlacBarkod { get; set; }
        [DataMember]
        public string IlacAdi { get; set; }
        [DataMember]
        public string IlacAdet { get; set; }
        [DataMember]
        public string Tutar { get; set; }

        [DataMember]
        public string Doz1 { get; set; }
        [DataMember]
        public string Doz2 { get; set; }
        [DataMember]
        public string Periyot { get; set; }
        [DataMember]
        public string PeriyotBirimi { get; set; }

        /// <summary>
        /// Null unless assigned, because this class never creates either list.
        /// </summary>
        [DataMember]
        public List<MdlMajistralIlacBilgi> IlacBilgileri { get; set; }

        [DataMember]
        public List<MdlMajistralHammaddeBilgi> HammaddeBilgileri { get; set; }
    }
}
