using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Filtered stock QR query; the flags choose groups, the other fields narrow them.
    /// </summary>
    [DataContractAttribute]
    public class GetAllStockQRCodesWithListRequest : BaseBusinessRequest
    {
        /// <summary>
        /// İşletmedeki qr kod getirilsin mi
        /// </summary>
        [DataMember]
        public bool UzerindekiKarekodlariGetir { get; set; }

        /// <summary>
        /// Takavıa verilen qr kodlar getirilsin mi
        /// </summary>
        [DataMember]
        public bool TakasVerilenKarekodlariGetir { get; set; }

        /// <summary>
        /// Emanet ürünler getirilsin mi
        /// </summary>
        [DataMember]
        public bool EmanetKarekodlariGetir { get; set; }

        /// <summary>
        /// Satışa verilen qr kodlar getirilsin mi
        /// </summary>
        [DataMember]
        public bool SatisKarekodlariGetir { get; set; }

        /// <summary>
        /// Alışı kesilen Qr kodlar getirilsin mi
        /// </summary>
        [DataMember]
        public bool AlisKarekodlariGetir { get; set; }

        /// <summary>
        /// Satılan barkodlar için başlangıç tarihi
        /// </summary>
        [DataMember]
        public DateTime? BaslangicTarih { get; set; }

        /// <summary>
        /// Satılan barkodlar için bitiş tarihi
        /// </summary>
        [DataMember]
        public DateTime? BitisTarih { get; set; }

        /// <summary>
        /// Ürün Id
        /// </summary>
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// İlgili qrların satış durumu
        /// 0 - Hepsi
        /// 1 - Satılmış
        /// 2 - Satılmamış
        /// </summary>
        [DataMember]
        public int SatisDurumu { get; set; }
    }
}
