/*
 * Three plain holders. EtiketBilgi is a wide bag of mostly pre-formatted strings plus option lists
 * and database rows. FiyatEtiketi is a set of Single amounts. KampanyaEtiketi holds strings and a
 * count with DisplayName captions. None of them computes or checks anything, so whoever fills them
 * must keep related fields consistent, and none is a data contract.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace RALSAREL.Common.Objects.Print
{
    public class EtiketBilgi
    {
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public int EtiketAdet { get; set; }
        public int EtiketAdetIlacTarif { get; set; }
        public string MedulaTanim { get; set; }
        public string Adet { get; set; }
        public string Doz { get; set; }
        public string HastaAdi { get; set; }
        public string HastaGSM { get; set; }
        public string HastaAdres { get; set; }
        public string Tarih { get; set; }
        public string IlacBitisTarihi { get; set; }
        public string EczaneAdi { get; set; }
        public string EczaciAdi { get; set; }
        public string DoktorAdi { get; set; }
        /// <summary>
        /// Each price appears as one string plus separate Lira and Kurus strings. They are set
        /// independently, so changing one leaves the others stale.
        /// </summary>
        public string EczaneFiyat { get; set; }
        public string EczaneFiyatLira { get; set; }
        public string EczaneFiyatKurus { get; set; }
        public string KullaniciFiyat1 { get; set; }
        public string KullaniciFiyat1Lira { get; set; }
        public string KullaniciFiyat1Kurus { get; set; }
        public string EczaneFiyatTarih { get; set; }
        public string BirimFiyat { get; set; }
        public string KullaniciFiyat2 { get; set; }
        public string KullaniciFiyat2Lira { get; set; }
        public string KullaniciFiyat2Kurus { get; set; }
        public string KamuFiyat { get; set; }
        public string KamuFiyatLira { get; set; }
        public string KamuFiyatKurus { get; set; }
        public string OzelFiyat { get; set; }
        public string OzelFiyatLira { get; set; }
        public string OzelFiyatKurus { get; set; }
        public string OdenenTutar { get; set; }
        public string Kutu { get; set; }
        public string Barkod { get; set; }
        public string KarekodMetin { get; set; }
        public string IslemNo { get; set; }
        public string IslemTarihi { get; set; }
        public string ToplamOdeme { get; set; }
        public string SelectedKullanimZamani { get; set; }
        public string IlacKatkiPayi { get; set; }
        public string MuayaneKatkiPayi { get; set; }
        public string ReceteKatkiPayi { get; set; }
        public string ReceteTarihi { get; set; }
        public string EmanetTarihi { get; set; }
        public string EczaneTel { get; set; }
        public string VadeTarihi { get; set; }
        public string UretimYeri { get; set; }
        public string BirimSatisFiyat { get; set; }
        public string FiyatFarki { get; set; }
        /// <summary>
        /// KullanimZamanlari and ToklukDurumlari, and UygulamaYollari below, pair with the matching
        /// Selected properties. Nothing here checks that a selection is one of its list's entries.
        /// </summary>
        public ObservableCollection<string> KullanimZamanlari { get; set; }
        public string SelectedToklukDurum { get; set; }
        public ObservableCollection<string> ToklukDurumlari { get; set; }
        public ralsarel_tbl_qr_kod Karekod { get; set; }
        public ObservableCollection<ralsarel_view_mustahzar_uygulama_yol> UygulamaYollari { get; set; }
        public ralsarel_view_mustahzar_uygulama_yol SelectedUygulamaYolu { get; set; }
        public string OzelBilgi { get; set; }
        public string EtiketImageTag { get; set; }
        public string IndirimliTutar { get; set; }
        public string IndirimsizTutar { get; set; }
        public ralsarel_tbl_satis_fatura_kalem SatisKalem { get; set; }
        public bool ManuelReceteliSatis { get; set; }
        public bool YerliUretim { get; set; }
        /// <summary>
        /// DozDeger is an int while DozMiktarDeger is a decimal, so fractional amounts fit only in
        /// the latter.
        /// </summary>
        public int DozDeger { get; set; }

        public decimal DozMiktarDeger { get; set; }

        public ralsarel_view_cari Hasta { get; set; }

        /// <summary>
        /// System.Drawing.Image is IDisposable, and this class does not dispose it, so the code
        /// that creates or replaces the image owns its release.
        /// </summary>
        public Image EtiketImage { get; set; }
        public int PeriyotBirim { get; set; }
        public string HastaTckn { get; set; }
    }

    /// <summary>
    /// All amounts are Single, which is binary floating point. Values such as 0.1 are therefore
    /// inexact, and sums can drift by small fractions, so rounding belongs with the code that
    /// formats or totals them.
    /// </summary>
    public class FiyatEtiketi
    {
        public Single IlKatPayiTutari { get; set; }
        public Single MuaKatPayiElden { get; set; }
        public Single MuaKatPayiMaastan { get; set; }
        public Single RecKatPayiElden { get; set; }
        public Single RecKatPayiMaastan { get; set; }
        public Single EczIndirimTutari { get; set; }
        public Single FiyatFarki { get; set; }
        public Single KDV18 { get; set; }
        public Single KDV8 { get; set; }
        public Single OdenecekTutar { get; set; }
        public Single HastaninEczaneyeOdeyecegiToplamTutar { get; set; }
    }

    public class KampanyaEtiketi
    {
        [System.ComponentModel.DisplayName("Kampanya Adı")]
        public string UrunAdi { get; set; }

        [System.ComponentModel.DisplayName("Kampanya Ürün Adı")]
        public string KampanyaUrunAdi { get; set; }

        [System.ComponentModel.DisplayName("İndirimli Tutar")]
        public string IndirimliTutar { get; set; }

        [System.ComponentModel.DisplayName("İndirimsiz Tutar")]
        public string IndirimsizTutar { get; set; }

        [System.ComponentModel.DisplayName("Etiket Adet")]
        public int EtiketAdet { get; set; }

        [System.ComponentModel.DisplayName("Başlangıç Tarihi")]
        public string BaslangicTarihi { get; set; }

        [System.ComponentModel.DisplayName("Bitiş Tarihi")]
        public string BitisTarihi { get; set; }
    }
}
