/*
 * Defines a per-user sales analysis query and the record types it returns. The request narrows by
 * a date range and two id lists. The response holds eight lists built from four record types:
 * KullaniciMedulaBilgi, KullaniciManuelOzelRecete, KullaniciPerakendeBilgi and
 * KullaniciTahsilatBilgi. KullaniciPerakendeBilgi nests KullaniciPerakendeBilgiDetay rows,
 * KullaniciSatisBilgi gathers one record of each kind for a single user, and
 * KullaniciTahsilatDetayBilgi holds one amount under a payment type.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Selling.Reports
{
    [DataContract]
    public class RptKullaniciSatisAnalizRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Both bounds are non-nullable, so an unset one goes out as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime baslangic_tarihi { get; set; } 
        [DataMember]
        public System.DateTime bitis_tarihi { get; set; }
        /// <summary>
        /// Both id lists are plain references, so they are null when not set, and an empty list is
        /// a value distinct from null for whoever reads them.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<int> user_id_list { get; set; }
        [DataMember]
        public System.Collections.Generic.List<int> urun_id_list { get; set; }
        /// <summary>
        /// False unless a caller sets it.
        /// </summary>
        [DataMember]
        public bool ilac_yoksay { get; set; }
    }

    /// <summary>
    /// Each list is a per-user breakdown of one sales channel. Each has DataMember, so serialized
    /// responses carry the lists.
    /// </summary>
    [DataContract]
    public class RptKullaniciSatisAnalizResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<KullaniciMedulaBilgi> MedulaList { get; set; }
        [DataMember]
        public List<KullaniciManuelOzelRecete> OzelSigortaList { get; set; }

        /// <summary>
        /// The group lists reuse KullaniciMedulaBilgi, so each of their rows also carries
        /// medula_fatura_tipi and medulali.
        /// </summary>
        [DataMember]
        public List<KullaniciMedulaBilgi> AGrupList { get; set; }
        [DataMember]
        public List<KullaniciMedulaBilgi> BGrupList { get; set; }
        [DataMember]
        public List<KullaniciMedulaBilgi> CGrupList { get; set; }

        /// <summary>
        /// ManuelSatisList and OzelSigortaList share KullaniciManuelOzelRecete; only the list a row
        /// sits in tells them apart.
        /// </summary>
        [DataMember]
        public List<KullaniciManuelOzelRecete> ManuelSatisList { get; set; }
        [DataMember]
        public List<KullaniciPerakendeBilgi> PerakendeSatisList { get; set; }
        [DataMember]
        public List<KullaniciTahsilatBilgi> TahsilatList { get; set; } 
    }


    /// <summary>
    /// Neither this class nor the other record types below carry DataContract, so a
    /// DataContractSerializer treats them as plain types and writes every public read-write
    /// property. The amounts are stored decimals; nothing here sums or derives them.
    /// </summary>
    public class KullaniciMedulaBilgi
    {
        public string medula_fatura_tipi { get; set; }
        public bool medulali { get; set; }

        public int user_id { get; set; }
        public int recete_adet { get; set; }
        public decimal hasta_odeme_tutar { get; set; }
        public decimal muayene_kat_payi_elden { get; set; }
        public decimal recete_kat_pay_elden { get; set; }
        public decimal kurum_odeme_tutar { get; set; }

        public decimal nakit_alinan { get; set; }
        public decimal kredi_karti_alinan { get; set; }

        /// <summary>
        /// Null unless assigned; kurum_id defaults to 0.
        /// </summary>
        public int[] fatura_id_list { get; set; }
        public int kurum_id { get; set; }
    }

    /// <summary>
    /// Has the same amount fields as KullaniciMedulaBilgi without medula_fatura_tipi and medulali,
    /// so code copying between the two maps them by name.
    /// </summary>
    public class KullaniciManuelOzelRecete
    {
        public int user_id { get; set; }
        public int recete_adet { get; set; }
        public decimal hasta_odeme_tutar { get; set; }
        public decimal muayene_kat_payi_elden { get; set; }
        public decimal recete_kat_pay_elden { get; set; }
        public decimal kurum_odeme_tutar { get; set; }

        public decimal nakit_alinan { get; set; }
        public decimal kredi_karti_alinan { get; set; }
        public int[] fatura_id_list { get; set; }

        public int kurum_id { get; set; }
    }

    /// <summary>
    /// Keeps cash and card amounts separate for tahsilat and odeme; each is a stored decimal, and
    /// there is no total field.
    /// </summary>
    public class KullaniciTahsilatBilgi 
    {
        public decimal tahsilat_nakit_alinan { get; set; }

        public decimal odeme_nakit_alinan { get; set; }

        public decimal tahsilat_kredi_karti_alinan { get; set; }

        public decimal odeme_kredi_karti_alinan { get; set; }

        public int user_id { get; set; }
    }

    /// <summary>
    /// Holds one tutar under an int odeme_tipi for one user_id.
    /// </summary>
    public class KullaniciTahsilatDetayBilgi
    { 
        public int odeme_tipi { get; set; }

        public decimal tutar { get; set; }

        public int user_id { get; set; }
    }

    /// <summary>
    /// Holds satis_fatura_id, satis_fatura_kalem_id, urun_id, kullanici_id, urun_adet and decimal
    /// figures, each stored as given, so urun_toplam_maliyet equals urun_birim_maliyet times
    /// urun_adet only if whoever fills the row makes it so.
    /// </summary>
    public class KullaniciPerakendeBilgiDetay
    { 
        public int id { get; set; }

        public int satis_fatura_id { get; set; }

        public int satis_fatura_kalem_id { get; set; }

        public int urun_id { get; set; }

        public int urun_adet { get; set; }

        public int kullanici_id { get; set; }

        public decimal urun_birim_maliyet { get; set; }

        public decimal urun_toplam_maliyet { get; set; }

        public decimal satis_birim_maliyet { get; set; }

        public decimal satis_toplam_maliyet { get; set; }

        public decimal karlilik { get; set; }

        public decimal veresiye_harici_karlilik { get; set; }

        public decimal brut_karlilik { get; set; }

        public decimal brut_veresiye_harici_karlilik { get; set; }

        public decimal brut_toplam_tutar { get; set; }
    }

    /// <summary>
    /// Per-user totals sit next to the HareketDetay rows; the totals are plain properties, so they
    /// match sums over the detail rows only if whoever fills them computes them that way.
    /// </summary>
    public class KullaniciPerakendeBilgi
    {
        public List<KullaniciPerakendeBilgiDetay> HareketDetay { get; set; }

        public int KullaniciId { get; set; }

        public int SatisAdet { get; set; }

        public int KalemAdet { get; set; }

        public int UrunAdet { get; set; }

        public decimal ToplamNetMaliyet { get; set; }

        public decimal ToplamNetSatis { get; set; }

        public decimal ToplamNetKarlilik { get; set; }

        public decimal VeresiyeHariciNetKarlilik { get; set; }

        public decimal ToplamBrutKarlilik { get; set; }

        public decimal VeresiyeHariciBrutKarlilik { get; set; }

        public decimal ToplamBrutTutar { get; set; }
    }

    /// <summary>
    /// Gathers one record of each response list for a single user, so each property matches one
    /// list in RptKullaniciSatisAnalizResponse; any left unset is null.
    /// </summary>
    public class KullaniciSatisBilgi 
    {
        public KullaniciMedulaBilgi Medula { get; set; }
        public KullaniciManuelOzelRecete OzelSigorta { get; set; }

        public KullaniciMedulaBilgi AGrup { get; set; }
        public KullaniciMedulaBilgi BGrup { get; set; }
        public KullaniciMedulaBilgi CGrup { get; set; }

        public KullaniciManuelOzelRecete ManuelSatis { get; set; }
        public KullaniciTahsilatBilgi Tahsilat { get; set; }

        public KullaniciPerakendeBilgi PerakendeSatis { get; set; }

        public string kullanici_adi { get; set; }
        /// <summary>
        /// The member records name the same user id differently, as user_id or KullaniciId, so
        /// joining them to this record compares across those names.
        /// </summary>
        public int kullanici_id { get; set; }
    }
}
