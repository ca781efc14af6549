/*
 * Holds one EvnoroTebMajistral record as nested plain data: a header, hammadde and urun lists, two
 * preparat entries, one ambalaj entry, and totals and flags. No member computes anything, so
 * nothing here makes hammaddetoplam or mustahzartoplam match the tutar values in the lists.
 * Whoever fills the object must keep those totals consistent.
 */
using System.Collections.Generic;


namespace RALSAREL.Common.Objects.CommonObjects.Provizyon
{
    /// <summary>
    /// preparat and altpreparat share a type but are independent references; both, like obj and
    /// altambalaj, are null until assigned.
    /// </summary>
    public class EvnoroTebMajistral
    {
        public EvnoroTebMajistralObject obj { get; set; }
        public List<EvnoroTebMajistralHammadde> hammadde { get; set; }
        public List<EvnoroTebMajistralUrun> urun { get; set; }
        public EvnoroTebMajistralPreparat preparat { get; set; }
        public EvnoroTebMajistralPreparat altpreparat { get; set; }
        public decimal meslekhakki { get; set; }
        public bool sterilizasyon { get; set; }
        public decimal hammaddetoplam { get; set; }
        public EvnoroTebMajistralAmbalaj altambalaj { get; set; }
        public decimal mustahzartoplam { get; set; }
        public bool nobet { get; set; }
        /// <summary>
        /// A string while the other totals are decimal, so it must be parsed before it can be
        /// compared or added to them.
        /// </summary>
        public string genel_toplam { get; set; }
    }

    public class EvnoroTebMajistralObject
    {
        public string tckn { get; set; }
        public string ad_soyad { get; set; }
        public string recete_tarih { get; set; }
        public string kurum_adi { get; set; }
        public string hazirlanis { get; set; }
        public string kullanilis { get; set; }
        public string saklama_kosulu_ve_uyari { get; set; }
    }

    public class EvnoroTebMajistralHammadde
    {
        public int hammadde_id { get; set; }
        public string madde { get; set; }
        public decimal tutar { get; set; }
        public string dansite { get; set; }
        public string ozellik { get; set; }
        /// <summary>
        /// miktar is double while ceviri_miktar and tarti are decimal, so moving a value between
        /// them needs an explicit cast.
        /// </summary>
        public double miktar { get; set; }
        public int miktar_tur { get; set; }
        public decimal ceviri_miktar { get; set; }
        public decimal tarti { get; set; }
    }

    public class EvnoroTebMajistralUrun
    {
        public int adet { get; set; }
        public int urun_id { get; set; }
        public string barkod { get; set; }
        public string urun_adi { get; set; }
        public string fiyat_detay { get; set; }
        /// <summary>
        /// esf is decimal and adet an int; this type stores no line total built from them.
        /// </summary>
        public decimal esf { get; set; }
    }

    public class EvnoroTebMajistralPreparat
    {
        public int preparat_tur_id { get; set; }
        public string adi { get; set; }
        public decimal tutar { get; set; }
        public decimal ggp { get; set; }
        public int ust_limit { get; set; }
        public int bolunmus_miktar { get; set; }
        public decimal bolunmus_tutar { get; set; }
        public string adet { get; set; }
        /// <summary>
        /// parent is a string here but an int in EvnoroTebMajistralAmbalaj; the two do not
        /// compare directly.
        /// </summary>
        public string parent { get; set; }
    }

    public class EvnoroTebMajistralAmbalaj
    {
        public int ambalaj_id { get; set; }
        public string tip { get; set; }
        public decimal tutar { get; set; }
        /// <summary>
        /// An int here, whereas EvnoroTebMajistralPreparat.parent is a string.
        /// </summary>
        public int parent { get; set; }
    }
}
