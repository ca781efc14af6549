/*
 * Response that returns a list of UrunSatisBilgi rows. Each row holds ids, a date, a count, unit
 * net and gross prices, two psf amounts and several boolean flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class UrunSatisBilgiSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// The list is null unless the server assigns it.
        /// </summary>
        [DataMember]
        public List<UrunSatisBilgi> UrunSatisBilgiList { get; set; }
    }

    [DataContractAttribute]
    public class UrunSatisBilgi
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public DateTime satis_tarih { get; set; }
        [DataMember]
        public int cari_id { get; set; }
        [DataMember]
        public string hasta_adi { get; set; }
        [DataMember]
        public int adet { get; set; }
        [DataMember]
        public decimal birim_net_fiyat { get; set; }
        [DataMember]
        public decimal birim_brut_fiyat { get; set; }
        /// <summary>
        /// Both psf amounts are sent as given, and nothing in this type derives toplam_psf_tutar
        /// from adet and gecerli_psf_tutar.
        /// </summary>
        [DataMember]
        public decimal gecerli_psf_tutar { get; set; }
        [DataMember]
        public decimal toplam_psf_tutar { get; set; }
        [DataMember]
        public string islem_no { get; set; }
        /// <summary>
        /// This is a non-nullable int, so a row with no QR code still sends a number, which is 0 if
        /// unset.
        /// </summary>
        [DataMember]
        public int qr_code_id { get; set; }
        [DataMember]
        public bool kampanyali { get; set; }
        /// <summary>
        /// selected is serialized like the data fields, so any selection state set on a row travels
        /// on the wire too.
        /// </summary>
        [DataMember]
        public bool selected { get; set; }
        [DataMember]
        public int islem_tipi { get; set; }
        [DataMember]
        public bool medulali { get; set; }

        [DataMember]
        public bool cezaevi_recete { get; set; }
    }
}
