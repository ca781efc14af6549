using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// Raporlarda kullanılan mal giriş çıkış rapor ekranlarındaki gridlerin satır sınıfları
    /// </summary>
    /// 
    [DataContract()]
    public class StokKontrol
    {
        [DataMember()]
        public int urun_id { get; set; }
        [DataMember()]
        public string UrunAdi { get; set; }
        [DataMember()]
        public string UrunBarkod { get; set; }
        /// <summary>
        /// StokAdet is the stock figure to rely on; ItsFarklilikAdet only counts ITS mismatches.
        /// </summary>
        [DataMember()]
        /// <summary>
        /// Asil stok miktari burdan bakilir.
        /// </summary>
        public int StokAdet { get; set; }
        [DataMember()]
        public string ITSKontrolDurum { get; set; }

        [DataMember()]
        public string ITSKontrolRenk { get; set; }
        [DataMember()]
        public string SonKontrolTarihi { get; set; }
        [DataMember()]
        public int ItsFarklilikAdet { get; set; }
        [DataMember()]
        /// <summary>
        /// Karelerdeki uyumsuzluk var mi, yok mu bakar
        /// </summary>

        public string ItsFarkliliklariRenk { get; set; }

        [DataMember()]
        /// <summary>
        /// Stok Barkodlar
        /// </summary>
        public List<ralsarel_tbl_qr_kod> StokKarekodlar { get; set; }
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> ITSFarklilikKarekodListesi { get; set; }
        /// <summary>
        /// ITS results are kept in their own list rather than on each QR code object.
        /// </summary>
        [DataMember()]
        /// <summary>
        /// Ayrı liste kullanılmalı, karenin yanında da data yığmayalım.
        /// </summary>
        public List<ralsarel_tbl_qr_kod> ITSSonuclari { get; set; }
        [DataMember()]
        public bool KarekodBilgiGoster { set; get; }


    }
}
