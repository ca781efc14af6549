/*
 * Wraps one ralsarel_tbl_satis_fatura_kalem row with its display texts and QR codes, both as ids
 * and as rows. It also holds undiscounted net and brut line totals, the item discount total, stock
 * count and last unit cost. Every member except urunBilgi is a data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class SatisFaturaKalemler
    {
        [DataMember]
        public ralsarel_tbl_satis_fatura_kalem SatisKalemBilgi { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public string MedulaAdi { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        [DataMember]
        public List<int> QrCodeIdList { get; set; }

        [DataMember]
        public decimal SatirIskontosuzNetTutar { get; set; }

        [DataMember]
        public decimal SatirIskontosuzBrutTutar { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public decimal ToplamKalemIskontoTutar { get; set; }
        [DataMember]
        public int StokMiktari { get; set; }
        [DataMember]
        public decimal SonAlimBirimMaliyet { get; set; }

        /// <summary>
        /// This has no DataMember, so DataContractSerializer leaves it out, and it is null on a
        /// deserialized instance.
        /// </summary>
        public ralsarel_view_mustahzar_static_data urunBilgi { get; set; }
    }
}
