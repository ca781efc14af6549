/*
 * Bundles one stored invoice line row with its QR code rows and QR warehouse warnings. It adds
 * names, a barcode and the EFaturaBilgisi figures, plus loose product attributes, all as one data
 * contract so the line travels as a single object.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using RALSAREL.Common.Objects.CommonObjects.Commercial.Bill;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class FaturaKalemler
    {
        [DataMember]
        public ralsarel_tbl_fatura_kalem KalemBilgi { get; set; }
        /// <summary>
        /// QRCodes and QrKodDepoUyari are independent lists; nothing here links an entry in one to
        /// an entry in the other. Either list stays null until assigned.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRCodes { get; set; }

        [DataMember]
        public List<QrKodDepoUyarilari> QrKodDepoUyari { get; set; }

        [DataMember]
        public string KalemUrunAdi { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public EFaturaBilgisi EFaturaBilgi { get; set; }

        [DataMember]
        public decimal EczaneFiyat { get; set; }//EczaneFiyat
        [DataMember]
        public int UrunTipi { get; set; }//UrunTipi
        [DataMember]
        public string UrunKarlilik { get; set; }//UrunKarlilik
        [DataMember]
        public bool UtsUrunmu { get; set; }//UtsUrun
        [DataMember]
        public int cari_id { get; set; }
        /// <summary>
        /// uyari is a single string beside the QrKodDepoUyari list, and the class does not derive
        /// one from the other.
        /// </summary>
        [DataMember]
        public string uyari { get; set; }//QRDepyUyarı
    }
}
