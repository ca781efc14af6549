/*
 * Holds one flat report row for transfer through DataContractSerializer, with no logic of its own,
 * so each value is exactly what the producer assigned. No member is computed from another: totals,
 * counts and flags are filled in separately by whoever builds the row. None of the DataMember
 * attributes sets Name or Order. Element names therefore equal the property names, and renaming a
 * property changes the serialized contract for every peer. The serializer writes the members in
 * alphabetical order rather than the order declared here.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    /// <summary>
    /// Marked DataContract, and every member has DataMember, so DataContractSerializer writes all of
    /// these properties.
    /// </summary>
    [DataContract]
    public class IlacliReceteList
    {
        /// <summary>
        /// Every int member defaults to 0 when unset, so a consumer cannot tell a missing id from a
        /// real id of 0.
        /// </summary>
        [DataMember]
        public int satis_fatura_id { get; set; }
        [DataMember]
        public int ilac_id { get; set; }
        /// <summary>
        /// raporlu is a string here while recete_raporlu is a bool.
        /// </summary>
        [DataMember]
        public string raporlu { get; set; }
        [DataMember]
        public int miktar { get; set; }
        /// <summary>
        /// The decimal amounts are carried as base-10 values with no rounding or scale applied in
        /// this class; any rounding belongs to the code that fills them.
        /// </summary>
        [DataMember]
        public decimal kamu_fiyat { get; set; }
        [DataMember]
        public decimal kurum_odenen { get; set; }
        [DataMember]
        public decimal birim_fiyat { get; set; }
        [DataMember]
        public decimal tutar { get; set; }
        [DataMember]
        public decimal ilac_farki { get; set; }
        [DataMember]
        public decimal psf { get; set; }
        /// <summary>
        /// Like the other DateTime members, this is non-nullable, and the serializer writes it with
        /// its Kind. An unset value goes out as DateTime.MinValue rather than being omitted.
        /// </summary>
        [DataMember]
        public DateTime ilac_bitis_tarihi { get; set; }
        /// <summary>
        /// Fields ending in _yazilan hold the prescribed drug and amount, next to the dispensed
        /// ilac_id and miktar.
        /// </summary>
        [DataMember]
        public int ilac_id_yazilan { get; set; }
        [DataMember]
        public int miktar_yazilan { get; set; }
        /// <summary>
        /// String members default to null when unset. With the default EmitDefaultValue, a null
        /// string is still written as a nil element instead of being dropped.
        /// </summary>
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string yazilan_ilac_adi { get; set; }
        [DataMember]
        public DateTime kayit_tarihi { get; set; }
        [DataMember]
        public DateTime recete_tarihi { get; set; }
        [DataMember]
        public string islem_no { get; set; }
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public string hasta_adi { get; set; }
        [DataMember]
        public int doktor_id { get; set; }
        [DataMember]
        public string doktor_adi { get; set; }
        [DataMember]
        public int kurum_id { get; set; }
        [DataMember]
        public string kurum_adi { get; set; }
        [DataMember]
        public int kurum_turu { get; set; }
        [DataMember]
        public string tckn { get; set; }
        [DataMember]
        public string protokol_no { get; set; }
        /// <summary>
        /// Non-nullable DateTime; an absent date reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime dogum_tarihi { get; set; }
        [DataMember]
        public string gsm1 { get; set; }
        [DataMember]
        public string tel1 { get; set; }
        [DataMember]
        public string teslim_alan_adi { get; set; }
        [DataMember]
        public string teslim_alan_tckn { get; set; }
        [DataMember]
        public string erecete_no { get; set; }
        [DataMember]
        public string sicil_no { get; set; }
        [DataMember]
        public string fatura_no { get; set; }
        [DataMember]
        public DateTime fatura_tarihi { get; set; }
        [DataMember]
        public string recete_grup { get; set; }
        [DataMember]
        public int hasta_turu { get; set; }
        /// <summary>
        /// is_faturali and faturalandirilmis are independent bools with no link between them here,
        /// so nothing stops one being true while the other is false.
        /// </summary>
        [DataMember]
        public bool is_faturali { get; set; }
        [DataMember]
        public int recete_alt_turu { get; set; }
        [DataMember]
        public string medula_recete_turu { get; set; }
        [DataMember]
        public int hasta_cari_grup_id { get; set; }
        [DataMember]
        public int hastane_id { get; set; }
        /// <summary>
        /// psf_toplam is not derived from psf and miktar in this class. A row can carry a total
        /// that disagrees with its unit values if the producer sets them that way.
        /// </summary>
        [DataMember]
        public decimal psf_toplam { get; set; }
        [DataMember]
        public decimal kamu_indirimi { get; set; }
        [DataMember]
        public decimal kamu_toplam { get; set; }
        [DataMember]
        public decimal ecz_isk { get; set; }
        [DataMember]
        public decimal ilac_tutar { get; set; }
        [DataMember]
        public decimal hkp { get; set; }
        [DataMember]
        public decimal kkp { get; set; }
        [DataMember]
        public decimal recete_ilac_farki { get; set; }
        [DataMember]
        public decimal ilac_katki_payi { get; set; }
        [DataMember]
        public decimal muayene_kat_pay_elden { get; set; }
        [DataMember]
        public decimal recete_kat_pay_elden { get; set; }
        [DataMember]
        public decimal muayene_kat_pay { get; set; }
        [DataMember]
        public decimal recete_kat_pay { get; set; }
        [DataMember]
        public decimal hasta_borc { get; set; }
        [DataMember]
        public decimal kurum_borc { get; set; }
        /// <summary>
        /// adet is a separate int from miktar and miktar_yazilan; the class does not relate any of
        /// these counts to each other.
        /// </summary>
        [DataMember]
        public int adet { get; set; }
        [DataMember]
        public string hasta_turu_adi { get; set; }
        [DataMember]
        public string hastane_adi { get; set; }
        [DataMember]
        public int satis_no { get; set; }
        [DataMember]
        public bool recete_raporlu { get; set; }
        [DataMember]
        public string seri_no { get; set; }
        [DataMember]
        public string medula_fatura_tipi { get; set; }
        [DataMember]
        public bool faturalandirilmis { get; set; }
        /// <summary>
        /// faturalandirilma_tarihi always holds a DateTime, even when faturalandirilmis is false.
        /// Readers should check the flag rather than trusting the date alone.
        /// </summary>
        [DataMember]
        public DateTime faturalandirilma_tarihi { get; set; }
        /// <summary>
        /// Only the 8 and 18 percent VAT fields exist here, not the 10 and 20 percent ones used in
        /// summaries.
        /// </summary>
        [DataMember]
        public decimal kdv8 { get; set; }
        [DataMember]
        public decimal kdv18 { get; set; }
        [DataMember]
        public bool eczanebedeliuygula { get; set; }
        [DataMember]
        public bool ilac_katilim_payi_elden { get; set; }
        /// <summary>
        /// Order number is a string, whereas siraNo in limit rows is int?.
        /// </summary>
        [DataMember]
        public string sira_no { get; set; }
        /// <summary>
        /// odenecek_tutar is stored as given and is not computed from hasta_borc, kurum_borc or the
        /// other amounts in this row.
        /// </summary>
        [DataMember]
        public decimal odenecek_tutar { get; set; }
        [DataMember]
        public DateTime satis_tarih { get; set; }
        /// <summary>
        /// kurum_fatura_id is a plain int beside fatura_no and satis_fatura_id. Nothing in the
        /// class ties these invoice references to each other.
        /// </summary>
        [DataMember]
        public int kurum_fatura_id { get; set; }
    }
}
