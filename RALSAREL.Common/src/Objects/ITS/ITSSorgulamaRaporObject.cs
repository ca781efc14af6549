/*
 * Three data-contract shapes. The first is a flat row of strings, ints, a date and a bool. The
 * second holds two message strings and a list of ralsarel_tbl_qr_kod rows. The third pairs a
 * string with one such row. Every property is a DataMember under its own name, so renaming one
 * changes the serialized member name.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.ITS
{
    [DataContract]
    public class ITSSorgulamaRaporObject
    {
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string barkod { get; set; }
        [DataMember]
        public string seri_numara { get; set; }
        [DataMember]
        public string parti_numara { get; set; }
        /// <summary>
        /// miad is a non-nullable DateTime, so an unset value serializes as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime miad { get; set; }
        [DataMember]
        public int durum { get; set; }
        [DataMember]
        public int qr_code_id { get; set; }
        [DataMember]
        public string its_sonuc { get; set; }
        [DataMember]
        public bool stokta_mi { get; set; }
        [DataMember]
        public int alis_fatura_kalem_id { get; set; }
        [DataMember]
        public int karekod_durum { get; set; }
        [DataMember]
        public string GLN1 { get; set; }
        [DataMember]
        public string GLN2 { get; set; }
        [DataMember]
        public string ITSResult { get; set; }
    }

    [DataContract]
    public class ITSSatisSonuc
    {
        [DataMember]
        public string SatisHataMesaji { get; set; }
        [DataMember]
        public string SatisIptalHataMesaji { get; set; }
        /// <summary>
        /// The list starts null, so readers must handle a null list as well as an empty one.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> SonucQrKodList { get; set; }
    }

    [DataContract]
    public class EFaturaQrCodeHelper
    {
        [DataMember]
        public string faturaNo { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod qrCode { get; set; }
    }
}
