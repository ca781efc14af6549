/*
 * Declares the data-contract classes that a service and its clients exchange for invoice lines,
 * invoice updates, GenelGider invoices, QR and barcode lookups, Kofre records and product prices.
 * None of them holds logic. Most requests derive from BaseBusinessRequest and most responses from
 * BaseBusinessResponse. Each request pairs an id, barcode or filter with the rows or flags its
 * response returns. Under DataContractSerializer only [DataMember] members of a [DataContract]
 * class are serialized, so a new property without the attribute stays off the wire.
 */
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages
{
    #region Helper classes

    /// <summary>
    /// One invoice line flattened with product fields (name, barcode, maker, type), returned as
    /// rows of FaturaKalemGetByFaturaInfoResponse. Because it derives from BaseBusinessResponse,
    /// each row also carries the base response members.
    /// </summary>
    [DataContract]
    public class FaturaKalemDetail : BaseBusinessResponse
    {
        /// <summary>
        /// Id of the invoice line, sent to clients so they can identify and reference the line.
        /// </summary>
        [DataMember]
        public int fatura_kalem_id { get; set; }
        [DataMember]
        public int fatura_id { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public int mal_adet { get; set; }
        [DataMember]
        public int mal_fazlasi_adet { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset price date is sent as DateTime.MinValue rather than
        /// left out.
        /// </summary>
        [DataMember]
        public DateTime fiyat_tarihi { get; set; }

        /// <summary>
        /// Each discount appears twice: as a rate in this group and as an amount (_tutar) in the
        /// next. The contract stores both and derives neither from the other.
        /// </summary>
        [DataMember]
        public decimal kk_iskontosu_orani { get; set; }
        [DataMember]
        public decimal mf_iskontosu_orani { get; set; }
        [DataMember]
        public decimal aidiet_iskontosu_orani { get; set; }
        [DataMember]
        public decimal ticari_iskonto_orani { get; set; }
        [DataMember]
        public decimal ozel_iskonto_orani { get; set; }
        [DataMember]
        public decimal kampanya_iskontosu_orani { get; set; }
        [DataMember]
        public decimal kk_iskontosu_tutar { get; set; }
        [DataMember]
        public decimal mf_iskontosu_tutar { get; set; }
        [DataMember]
        public decimal aidiet_iskonto_tutar { get; set; }
        [DataMember]
        public decimal ticari_iskonto_tutar { get; set; }
        [DataMember]
        public decimal ozel_iskonto_tutar { get; set; }
        [DataMember]
        public decimal kampanya_iskontosu_tutar { get; set; }
        /// <summary>
        /// These totals sit beside the individual rates and amounts above, and nothing in this
        /// class keeps them consistent with those fields.
        /// </summary>
        [DataMember]
        public decimal toplam_iskonto_tutar { get; set; }
        [DataMember]
        public decimal toplam_iskonto_oran { get; set; }

        [DataMember]
        public decimal depocu_fiyati { get; set; }
        [DataMember]
        public decimal birim_net_fiyat { get; set; }
        [DataMember]
        public decimal birim_brut_fiyat { get; set; }
        [DataMember]
        public decimal kdv_oran { get; set; }
        [DataMember]
        public decimal kdv_tutar { get; set; }
        [DataMember]
        public decimal toplam_net_fiyat { get; set; }
        [DataMember]
        public decimal toplam_brut_fiyat { get; set; }
        /// <summary>
        /// Like fiyat_tarihi, an unset due date is sent as DateTime.MinValue because the type is
        /// not nullable.
        /// </summary>
        [DataMember]
        public DateTime vade_tarihi { get; set; }


        [DataMember]
        public decimal birim_maliyet { get; set; }
        [DataMember]
        public bool kki_farki_var { get; set; }
        /// <summary>
        /// fiyat_farki, recete_durumu and kki_farki are short codes whose allowed values are not
        /// defined in this file. kki_farki_var is a separate bool kept alongside kki_farki.
        /// </summary>
        [DataMember]
        public short fiyat_farki { get; set; }
        [DataMember]
        public short recete_durumu { get; set; }
        [DataMember]
        public short kki_farki { get; set; }


        [DataMember]
        public decimal satir_iskontosu { get; set; }
        [DataMember]
        public decimal satir_tutari { get; set; }
        [DataMember]
        public decimal toplam_psf_tutar { get; set; }
        [DataMember]
        public decimal toplam_net_tutar { get; set; }

        [DataMember]
        public bool iade_kalem { get; set; }

        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string urun_barkod { get; set; }
        [DataMember]
        public string uretici_firma { get; set; }
        [DataMember]
        public int ilac_tipi { get; set; }
        /// <summary>
        /// The only nullable amount in the row, so a missing value reaches the client as null,
        /// while every other decimal here defaults to 0.
        /// </summary>
        [DataMember]
        public decimal? urun_karlilik { get; set; }
    }
    #endregion

    #region get fatura alim kalem list
    /// <summary>
    /// Selects lines by id alone. Its response returns ralsarel_view_faturakalemler view rows,
    /// whereas the Info request below returns FaturaKalemDetail rows.
    /// </summary>
    [DataContract]
    public class FaturaKalemGetByFaturaIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }

    /// <summary>
    /// Adds a date and a short IslemTipi to the id. The values IslemTipi accepts are not defined
    /// here.
    /// </summary>
    [DataContract]
    public class FaturaKalemGetByFaturaInfoRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
        [DataMember]
        public DateTime FaturaTarih { get; set; }
        [DataMember]
        public short IslemTipi { get; set; }
    }

    [DataContract]
    public class FaturaKalemGetByFaturaIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_faturakalemler[] FaturaKalemler { get; set; }
    }

    [DataContract]
    public class FaturaKalemGetByFaturaInfoResponse : BaseBusinessResponse
    {
        [DataMember]
        public FaturaKalemDetail[] FaturaKalemler { get; set; }
    }
    #endregion

    #region fatura kalem with urun
    [DataContract]
    public class FaturaKalemWithUrunRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
    /// <summary>
    /// Returns raw FaturaKalemler rows together with their ralsarel_tbl_fatura header.
    /// </summary>
    [DataContract]
    public class FaturaKalemWithUrunResponse : BaseBusinessResponse
    {
        [DataMember]
        public FaturaKalemler[] FaturaKalemler { get; set; }
        [DataMember]
        public ralsarel_tbl_fatura FaturaBilgi { get; set; }

        /// <summary>
        /// This property has no [DataMember], so DataContractSerializer leaves it out, and a client
        /// deserializing this response sees it as null.
        /// </summary>
        public List<int> MevcutOlmayanUrunIdList { get; set; }
    }
    #endregion fatura kalem with urun

    #region Insert  New Invoice List
    /// <summary>
    /// Carries a whole invoice for update: line rows, the header row, the UrunMiadQrList entries,
    /// the EFaturaAktarimi flag and a list of ralsarel_tbl_cari_hareket_v2 rows.
    /// </summary>
    [DataContract]
    public class FaturaUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public FaturaKalemler[] FaturaKalemler { get; set; }
        [DataMember]
        public ralsarel_tbl_fatura FaturaBilgi { get; set; }
        [DataMember]
        public List<UrunMiadQrList> UrunMiadQrList { get; set; }
        [DataMember]
        public bool EFaturaAktarimi { get; set; }
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> VadeList { get; set; } 
    }

    /// <summary>
    /// Batches several FaturaUpdateRequest objects into one call, and each inner request keeps its
    /// own header, lines and lists.
    /// </summary>
    [DataContract]
    public class FaturaListUpdateRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<FaturaUpdateRequest> GuncellemeFaturalari { get; set; }
    }
    /// <summary>
    /// Reports the outcome in two ways: isSuccess, and GuncellemeTamamlandi together with
    /// GuncellemeHatasi. QR results are split across several lists, some holding full
    /// ralsarel_tbl_qr_kod rows and others the smaller GuncellemeKarekodBilgisi records.
    /// </summary>
    [DataContract]
    public class FaturaUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool isSuccess { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UrunMiadQrList { get; set; }
        [DataMember]
        public List<GuncellemeKarekodBilgisi> UygunOlmayanQrKodlar { get; set; }
        [DataMember]
        public List<GuncellemeKarekodBilgisi> AlimIadeQrKodlar { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> AlimIadeBildirimiYapilacakKarekodlar { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> AlimBildirimiYapilacakKarekodlar { get; set; }
        [DataMember]
        public bool GuncellemeTamamlandi { get; set; }
        [DataMember]
        public GuncellemeHataSebebi GuncellemeHatasi { get; set; }
        /// <summary>
        /// Typed as FaturaInsertRequest rather than FaturaUpdateRequest.
        /// </summary>
        [DataMember]
        public FaturaInsertRequest[] FaturaListesi { get; set; }
        [DataMember]
        public List<FarkliSiparisObject> FarkliSiparisListesi { get; set; }
    }

    /// <summary>
    /// Marked [Serializable] as well as [DataContract], so field-based serializers can also handle
    /// it. It derives from no base message class, and in this file it appears only inside
    /// FaturaUpdateResponse.
    /// </summary>
    [DataContract, Serializable]
    public class GuncellemeKarekodBilgisi
    {
        [DataMember]
        public int QrKodId { get; set; }
        [DataMember]
        public int KayitAnahtarId { get; set; }
        /// <summary>
        /// An int code whose values are not defined in this file.
        /// </summary>
        [DataMember]
        public int QrKodBulunduguYer { get; set; }
        [DataMember]
        public string FaturaNo { get; set; }
    }

    [DataContract]
    public class GenelGiderFaturaDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
    /// <summary>
    /// Declares no members, so callers read the result only from what BaseBusinessResponse
    /// provides.
    /// </summary>
    [DataContract]
    public class GenelGiderFaturaDeleteResponse : BaseBusinessResponse
    {

    }
    #endregion
    #region GenelGider
    [DataContract]
    public class GenelGiderFaturaSelectByIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int ggFaturaId { get; set; }
    }
    [DataContract]
    public class GenelGiderFaturaSelectByIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public GenelGiderFaturalar ggFatura { get; set; }
    }
    [DataContract]
    public class GenelGiderListWithKalemResponse : BaseBusinessResponse
    {
        [DataMember]
        public GenelGiderFaturalar[] ggFaturaArr { get; set; }
    }

    [DataContract]
    public class GenelGiderWithKalemRequest : BaseBusinessRequest
    {
        [DataMember]
        public int ggFaturaId { get; set; }
    }
    /// <summary>
    /// Returns the ralsarel_tbl_genel_gider_fatura header with its line rows, the same pairing
    /// FaturaKalemWithUrunResponse uses for the fatura tables.
    /// </summary>
    [DataContract]
    public class GenelGiderWithKalemResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_genel_gider_fatura_kalemler[] ggFaturaKalemler { get; set; }
        [DataMember]
        public ralsarel_tbl_genel_gider_fatura ggFaturaBilgi { get; set; }
    }

    [DataContract]
    public class GetFaturaByIdListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> FaturaIdList { get; set; }
    }

    [DataContract]
    public class GetFaturaByIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Faturalar> Faturalar { get; set; }
    }

    /// <summary>
    /// Both a barcode string and a QR row can be sent. Which one the service uses is not decided
    /// here.
    /// </summary>
    [DataContract]
    public class GetFaturaByQrBarcodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Barcod { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod QrCode { get; set; }
    }

    [DataContract]
    public class GetFaturaByQrBarcodResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_faturalar> Faturalar { get; set; }
    }

    /// <summary>
    /// Same inputs as GetFaturaByQrBarcodRequest plus a FaturaNo.
    /// </summary>
    [DataContract]
    public class GetSatisFaturaByQrBarcodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Barcod { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod QrCode { get; set; }
        [DataMember]
        public string FaturaNo { get; set; }
    }

    [DataContract]
    public class GetSatisFaturaByQrBarcodResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_satis_liste[] Faturalar { get; set; }
    }

    /// <summary>
    /// Combines the SatisFaturaIdList ids with two header rows, a ralsarel_tbl_kurum_fatura and a
    /// ralsarel_tbl_kesilen_fatura. The response returns only the kurum row.
    /// </summary>
    [DataContract]
    public class KurumFaturaInsertUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool PerakendeTopluFatura { get; set; }
        [DataMember]
        public  List<int> SatisFaturaIdList { get; set; }
        [DataMember]
        public ralsarel_tbl_kurum_fatura KurumFaturaBilgi { get; set; }
        [DataMember]
        public ralsarel_tbl_kesilen_fatura KesilenFaturaBilgi { get; set; }
    }

    [DataContract]
    public class KurumFaturaInsertUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_kurum_fatura KurumFaturaBilgi { get; set; }
    }

    /// <summary>
    /// Has no [DataContract]. Its ids are strings here, while KurumFaturaKontrolRequest takes them
    /// as ints.
    /// </summary>
    public class KurumFaturaIptalRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> SatisFaturaIdList { get; set; }
    }

    public class KurumFaturaIptalResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_satis_recete SatisReceteBilgi { get; set; }
    }

    public class KurumFaturaPaketIptalRequest : BaseBusinessRequest
    {
        /// <summary>
        /// FaturaId is a public field rather than a property; [DataMember] applies to fields as
        /// well.
        /// </summary>
        [DataMember]
        public int FaturaId;
    }

    public class KurumFaturaPaketIptalResponse : BaseBusinessResponse
    {
    }
    /// <summary>
    /// Checks a FaturaNo against a set of sale ids and answers with the single IsValid flag.
    /// </summary>
    [DataContract]
    public class KurumFaturaKontrolRequest : BaseBusinessRequest
    {
        [DataMember]
        public string FaturaNo { get; set; }
        [DataMember]
        public List<int> SatisFaturaIdList { get; set; }
    }
    [DataContract]
    public class KurumFaturaKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsValid { get; set; }
    }

    [DataContract]
    public class SatisFaturaKalemGetByFaturaIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }

        /// <summary>
        /// Sent along with the id. As a non-nullable DateTime it goes out as DateTime.MinValue if
        /// the caller leaves it unset.
        /// </summary>
        [DataMember]
        public DateTime SatisTarihSonAlimMaliyetIcin { get; set; }
    }

    [DataContract]
    public class DeletedSatisKalemGetByFaturaIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
    }
    #endregion
    #region find ürün adı from Barcod
    [DataContract]
    public class SatisFaturaKalemGetByFaturaIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<SatisFaturaKalemler> SatisFaturaKalemler { get; set; }
    }
    /// <summary>
    /// Uses the same property name as SatisFaturaKalemGetByFaturaIdResponse but holds
    /// DeletedSatisFaturaKalemler, so the two responses are not interchangeable.
    /// </summary>
    [DataContract]
    public class DeletedSatisKalemGetByFaturaIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<DeletedSatisFaturaKalemler> SatisFaturaKalemler { get; set; }
    }
    [DataContract]
    public class UrunAdiFromBarcodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Barcod { get; set; }
    }
    [DataContract]
    public class UrunAdiFromBarcodResponse : BaseBusinessResponse
    {
        [DataMember]
        public string UrunAdi { get; set; }
    }
    #endregion
    #region find ürün id from Barcod
    [DataContract]
    public class UrunIdFromBarcodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Barcod { get; set; }
    }
    [DataContract]
    public class UrunIdFromBarcodResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A plain int, so an unmatched barcode cannot be signalled by null in this field.
        /// </summary>
        [DataMember]
        public int UrunId { get; set; }
    }
    #endregion
    #region Kofre

    /// <summary>
    /// Sends the Kofre header with its product rows, and KofreInsertResponse returns the KofreId.
    /// </summary>
    [DataContract]
    public class KofreInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_kofre_bilgi KofreBilgi { get; set; }
        [DataMember]
        public List<ralsarel_view_kofre_urun> KofreUrunList { get; set; }
    }
    [DataContract]
    public class KofreInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public int KofreId { get; set; }
    }

    [DataContract]
    public class KofreUrunlerFromBarkodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Barkod { get; set; }
    }
    /// <summary>
    /// Returns the same Kofre data in two shapes, bare product ids and full view rows, together
    /// with the header.
    /// </summary>
    [DataContract]
    public class KofreUrunlerFromBarkodResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }
        [DataMember]
        public ralsarel_tbl_kofre_bilgi KofreBilgi { get; set; }
        [DataMember]
        public List<ralsarel_view_kofre_urun> KofreUrunBilgi { get; set; }
    }

    [DataContract]
    public class KofreUrunSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KofreId { get; set; }
    }
    [DataContract]
    public class KofreUrunBilgiGetirRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Nullable, unlike KofreUrunSelectRequest.KofreId, so a caller may send no id at all.
        /// </summary>
        [DataMember]
        public int? KofreId { get; set; }
    }
    [DataContract]
    public class KofreUrunBilgiGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public typ_kofre_urun_bilgi[] UrunBilgiList { get; set; }
    }
    [DataContract]
    public class KofreUrunSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_kofre_bilgi KofreBilgi { get; set; }
        [DataMember]
        public ralsarel_view_kofre_urun[] KofreUrunList { get; set; }
    }
    #endregion Kofre

    #region Urun Fiyat Bilgi
    [DataContract]
    public class ProductPriceRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public DateTime FiyatTarih { get; set; }
        /// <summary>
        /// Free-market pricing flag, sent to the service with the request.
        /// </summary>
        [DataMember]
        public bool serbestPiyasa { get; set; }
    }
    [DataContract]
    public class ProductViewPriceResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_urun_fiyat> FiyatList { get; set; }
    }
    [DataContract]
    public class ProductPriceTableResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_urun_fiyat> FiyatList { get; set; }
    }

    /// <summary>
    /// Has no [DataContract]. UrunId and FiyatTarih are separate lists, and nothing here ties their
    /// lengths or order together.
    /// </summary>
    public class ProductPriceListRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunId { get; set; }
        [DataMember]
        public List<DateTime> FiyatTarih { get; set; }
    }

    [DataContract]
    public class ProductPriceResponse : BaseBusinessResponse
    {
        [DataMember]
        public ProductPriceInfo PriceInfo { get; set; }
    }

    [DataContract]
    public class ProductPriceListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ProductPriceInfo> PriceInfo { get; set; }
    }

    /// <summary>
    /// A price row that derives from no base message. ProductPriceResponse returns one of these and
    /// ProductPriceListResponse returns a list.
    /// </summary>
    [DataContract]
    public class ProductPriceInfo
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public decimal eczane_fiyat { get; set; }
        [DataMember]
        public DateTime fiyat_tarih { get; set; }
        [DataMember]
        public DateTime kamu_tarih { get; set; }
        [DataMember]
        public decimal kamu_fiyat { get; set; }
        [DataMember]
        public decimal kk_iskontosu { get; set; }
        [DataMember]
        public decimal depocu_fiyat { get; set; }
    }
    #endregion
    [DataContract]
    public class GetQrCodesByKalemIdRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Matches the fatura_kalem_id of a line such as FaturaKalemDetail.
        /// </summary>
        [DataMember]
        public int FaturaKalemId { get; set; }
    }

    /// <summary>
    /// Holds a code, its description and the related barcode as strings, and derives from no base
    /// message class.
    /// </summary>
    [DataContract]
    public class UyariKoduObjects
    {
        [DataMember]
        public string uyari_kodu { get; set; }
        [DataMember]
        public string uyari_kodu_tanim { get; set; }
        [DataMember]
        public string urun_barkod { get; set; }
    }
}
