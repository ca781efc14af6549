/*
 * Defines request and response messages for several Rpt queries. RptUrunselSatisRequest and
 * RptDoktorSatisSelectRequest use non-nullable dates and int ids, so unset values arrive as
 * DateTime.MinValue and 0. The List, ListDetail and SatisFaturaBilgi requests use nullable dates
 * and a list of ralsarel_view_mustahzar_static_data rows, and the two detail requests add nullable
 * ids, where null is distinct from any real value. Responses return
 * ralsarel_view_satis_kalem_ozet_bilgi, GenelSatisRaporRpt, SatisRaporGridObject or
 * ralsarel_view_doktor_satis_liste rows.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Selling.Reports
{    
    [DataContract]
    public class RptUrunselSatisRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime baslangic_tarihi { get; set; } 
        [DataMember]
        public System.DateTime bitis_tarihi { get; set; }
        [DataMember]
        public string ilk_urun { get; set; }
        [DataMember]
        public string son_urun { get; set; }
        [DataMember]
        public string recete_tipi { get; set; }
        /// <summary>
        /// hasta_id, firma_id and urun_grup_id are plain ints, so an unset filter is sent as 0.
        /// </summary>
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public int firma_id { get; set; }
        [DataMember]
        public int urun_grup_id { get; set; }
        /// <summary>
        /// False unless a caller sets it.
        /// </summary>
        [DataMember]
        public bool kontrole_tabi_urun { get; set; }
    }

    [DataContract]
    public class RptUrunselSatisResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_kalem_ozet_bilgi> SatisOzetBilgi { get; set; }
    }


    /// <summary>
    /// Nullable dates let a caller leave either bound as null, unlike the DateTime bounds of
    /// RptUrunselSatisRequest.
    /// </summary>
    [DataContract]
    public class RptUrunselSatisListRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime? baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime? bitis_tarihi { get; set; }
        /// <summary>
        /// Takes full ralsarel_view_mustahzar_static_data rows rather than int ids, and is null
        /// when not set.
        /// </summary>
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> UrunIdList { get; set; }
    }

    /// <summary>
    /// Extends the List request with nullable id, type and quantity filters, plus further bounds
    /// and flags that are not DataMembers.
    /// </summary>
    [DataContract]
    public class RptUrunselSatisListDetailRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime? baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime? bitis_tarihi { get; set; }
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> UrunIdList { get; set; }
        [DataMember]
        public int? HastaId { get; set; }
        [DataMember]
        public int? DoktorId { get; set; }
        [DataMember]
        public int? KurumId { get; set; }
        [DataMember]
        public int? SatisTipi { get; set; }

        /// <summary>
        /// These two bounds, like every property from here to MusteriGrupId except SatMikBas and
        /// SatMikBit, lack DataMember, so a DataContractSerializer leaves them at their defaults on
        /// the receiving side: null for the nullable ones and 0 for KkiBas through EczFiyatBit and
        /// IslemTipi.
        /// </summary>
        public System.DateTime? BaslangicTarihSaat { get; set; }
        public System.DateTime? BitisTarihSaat { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from a bound of 0.
        /// </summary>
        [DataMember]
        public int? SatMikBas { get; set; }
        [DataMember]
        public int? SatMikBit { get; set; }

        /// <summary>
        /// Non-nullable decimals: an unset bound is 0, which cannot be told apart from a bound set
        /// to 0 on purpose.
        /// </summary>
        public decimal KkiBas { get; set; }
        public decimal KkiBit { get; set; }
        public decimal DepoFiyatBas { get; set; }
        public decimal DepoFiyatBit { get; set; }
        public decimal EczFiyatBas { get; set; }
        public decimal EczFiyatBit { get; set; }

        public int IslemTipi { get; set; }

        public System.DateTime? MiadBaslangic { get; set; }
        public System.DateTime? MiadBitis { get; set; }

        public bool? SadeceKurumaYapilanSatislar { get; set; }

        public int? MusteriGrupId { get; set; }
        
    }

    [DataContract]
    public class RptUrunselSatisListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_kalem_ozet_bilgi> SatisOzetBilgi { get; set; }
    }

    /// <summary>
    /// Reuses the SatisOzetBilgi name but holds GenelSatisRaporRpt rows, not the view rows of the
    /// other two responses.
    /// </summary>
    [DataContract]
    public class RptGenelSatisDetaylariResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<GenelSatisRaporRpt> SatisOzetBilgi { get; set; }
    }

    /// <summary>
    /// Like the ListDetail request without its type, quantity and price filters; here
    /// BaslangicTarihSaat and BitisTarihSaat are DataMembers and so are serialized.
    /// </summary>
    [DataContract]
    public class RptSatisFaturaBilgiDetailRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime? baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime? bitis_tarihi { get; set; }
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> UrunIdList { get; set; }
        [DataMember]
        public int? HastaId { get; set; }
        [DataMember]
        public int? KurumId { get; set; }
        [DataMember]
        public int? DoktorId { get; set; }

        [DataMember]
        public System.DateTime? BaslangicTarihSaat { get; set; }
        [DataMember]
        public System.DateTime? BitisTarihSaat { get; set; }
    }

    [DataContract]
    public class RptSatisFaturaBilgiRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime? baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime? bitis_tarihi { get; set; }
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> UrunIdList { get; set; }     
    }

    [DataContract]
    public class RptSatisFaturaBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<SatisRaporGridObject> SatisFaturaBilgi { get; set; }
    }

    /// <summary>
    /// Its three ids are plain ints that default to 0, and both dates are non-nullable DateTime.
    /// </summary>
    public class RptDoktorSatisSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int doktor_id { get; set; }

        [DataMember]
        public int hasta_id { get; set; }

        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public System.DateTime baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime bitis_tarihi { get; set; }

    }

    [DataContract]
    public class RptDoktorSatisSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_doktor_satis_liste> SatisList { get; set; }
    }
}
