/*
 * A data-contract enum whose numbers go mostly in steps of ten. The CariListe members take 51 to
 * 58, and TakasMutabakatlar sits at 151 beside TakasFaturaListesi at 150. Default (0) is what an
 * unset field holds.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum AlerTypes
    {
        [EnumMember]
        Default = 0,
        /// <summary>
        /// Default2 takes 1, the only value between 0 and 10.
        /// </summary>
        [EnumMember]
        Default2 = 1,
        [EnumMember]
        AlisFaturaListesi = 10,
        [EnumMember]
        EmanetListesi = 20,
        [EnumMember]
        FisBasilmayanSatislar = 30,
        [EnumMember]
        GenelGiderFaturaListesi = 40,
        [EnumMember]
        CariListeBankaKartlari = 51,
        [EnumMember]
        CariListeEczaneKartlari = 52,
        [EnumMember]
        CariListeDigerKartlar = 53,
        /// <summary>
        /// Declared between 53 and 54 but valued 58, so anything ordering by value, as
        /// Enum.GetValues does, places it after CariListeSaglikTesisiKartlari (57).
        /// </summary>
        [EnumMember]
        CariListeDoktorKartar = 58,
        [EnumMember]
        CariListeDepoKartlari = 54,
        [EnumMember]
        CariListeHastaKartlari = 55,
        [EnumMember]
        CariListeKurumKartlari = 56,
        [EnumMember]
        CariListeSaglikTesisiKartlari = 57,
        [EnumMember]
        KampanyaListesi = 60,
        [EnumMember]
        KasaEkrani = 70,
        [EnumMember]
        KasaRapor = 80,
        [EnumMember]
        KofreListesi = 90,
        [EnumMember]
        MusteriListesi = 100,
        [EnumMember]
        SatisFaturaListesi = 110,
        [EnumMember]
        SatisIadeListesi = 120,
        [EnumMember]
        SilinenSatislar = 130,
        [EnumMember]
        Sepet = 140,
        [EnumMember]
        TakasFaturaListesi = 150,
        [EnumMember]
        TakasMutabakatlar = 151,
        [EnumMember]
        RalsarelMainWindow = 160,
        [EnumMember]
        UrunKontrol = 170,
        [EnumMember]
        TakvimGorevEkle = 180,
        [EnumMember]
        EczaciPOSListesi = 190
    }
}
