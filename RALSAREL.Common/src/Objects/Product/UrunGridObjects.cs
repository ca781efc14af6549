using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// AlisMiktar is text, not a number; MalAdet and MalFazlasiAdet hold the counts but are not
    /// DataMembers, so they do not cross DataContract serialization.
    /// </summary>
    [DataContract()]
    /// <summary>
    /// Satırlardaki ürünün bilgilerinin liste şeklinde dizildiği SP den donen verileri, ekranda göstermek için bir sınıfa doldurur.
    /// </summary>
    public class UrunAlisKalemGridObject
    {
        [DataMember()]
        public int FaturaId { set; get; }
        [DataMember()]
        public int UrunId { set; get; }
        [DataMember()]
        public string UrunAdi { set; get; }
        [DataMember()]
        public string UrunBarkod { set; get; }
        [DataMember()]
        public string FaturaNo { set; get; }
        [DataMember()]
        public string AlisMiktar { set; get; }
        /// <summary>
        /// Not serialized under the data contract; only filled in-process.
        /// </summary>
        public int MalAdet { get; set; }
        public int MalFazlasiAdet { get; set; }
        [DataMember()]
        public decimal ToplamDepocu { set; get; }
        [DataMember()]
        public decimal KKITutar { set; get; }
        [DataMember()]
        public decimal ToplamIskonto { set; get; }
        [DataMember()]
        public decimal ToplamNet { set; get; }
        [DataMember()]
        public decimal ToplamKdv { set; get; }
        [DataMember()]
        public decimal ToplamBrut { get; set; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
        [DataMember()]
        public DateTime fatura_tarih { get; set; }
        [DataMember()]
        public string UreticiFirma { set; get; }
        [DataMember()]
        public decimal BirimMaliyet { set; get; }
        [DataMember()]
        public int IslemTipi { set; get; }
    }

    /// <summary>
    /// Ürünsel Alım Raporlarında, ürünlerin üzerinde cursor dolaştırıldığında, aynı anda kaç adet satıldıklarının gösterildiği data tablo.
    /// </summary>
    [DataContract()]
    public class UrunAlisUrunselKumulatifGridObject
    {
        [DataMember()]
        public int UrunId { set; get; }
        [DataMember()]
        public string UrunAdi { set; get; }
        [DataMember()]
        public string UrunBarkod { set; get; }
        [DataMember()]
        public string AlisMiktar { set; get; }
        [DataMember()]
        public decimal KKITutar { set; get; }
        [DataMember()]
        public decimal ToplamIskonto { set; get; }
        [DataMember()]
        public decimal ToplamNet { set; get; }
        [DataMember()]
        public decimal ToplamKdv { set; get; }
        [DataMember()]
        public decimal ToplamBrut { set; get; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
        [DataMember()]
        public decimal ToplamDepocu { set; get; }
        [DataMember()]
        public string UreticiFirma { set; get; }
        [DataMember()]
        public int? Stok { set; get; }
    }

    /// <summary>
    /// SiparisAdet is a string, so the order quantity must be parsed before any arithmetic on it.
    /// </summary>
    [DataContract()]
    /// <summary>
    /// Sipariş TALEP omjesinde kullanilan stoku cok az olan, siparis olusturulurken gosterilen ekran icin kullanilan Entity
    /// </summary>
    public class UrunSepetObject
    {
        [DataMember()]
        public string UrunAdi { get; set; }
        [DataMember()]
        public int StokMiktari { get; set; }
        [DataMember()]
        public int KritikStokMiktari { get; set; }
        [DataMember()]
        public string SiparisAdet { get; set; }
    }

    [DataContract()]
    /// <summary>
    /// Ürünsel Alım Raporlarında, depo bazında ilgili ismin yanına, toplam değerlerin gösterildiği data tablo.
    /// </summary>
    public class UrunAlisDepoKumulatifGridObject
    {
        /// <summary>
        /// ToplamDepocu here has no DataMember, unlike the other totals, so it is dropped under
        /// DataContract serialization.
        /// </summary>
        [DataMember()]
        public string DepoAdi { set; get; }
        public decimal ToplamDepocu { set; get; }
        [DataMember()]
        public decimal KKITutar { set; get; }
        [DataMember()]
        public decimal ToplamIskonto { set; get; }
        [DataMember()]
        public decimal ToplamNet { set; get; }
        [DataMember()]
        public decimal ToplamKdv { set; get; }
        [DataMember()]
        public decimal ToplamBrut { set; get; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
    }

    [DataContract()]
    /// <summary>
    /// Ürünsel Alım Raporlarında, Tarih bazında ilgili ismin yanına, toplam değerlerin gösterildiği data tablo.
    /// </summary>
    public class UrunAlisTarihKumulatifGridObject
    {
        /// <summary>
        /// As in the depot grid, ToplamDepocu on this row is not a DataMember.
        /// </summary>
        [DataMember()]
        public int  ToplamFatura { set; get; }
        [DataMember()]
        public DateTime  Tarih { set; get; }
        public decimal ToplamDepocu { set; get; }
        [DataMember()]
        public decimal KKITutar { set; get; }
        [DataMember()]
        public decimal ToplamIskonto { set; get; }
        [DataMember()]
        public decimal ToplamNet { set; get; }
        [DataMember()]
        public decimal ToplamKdv { set; get; }
        [DataMember()]
        public decimal ToplamBrut { set; get; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
    }

    [DataContract()]
    /// <summary>
    /// Ürünsel Alım Raporlarında, Üretici bazında ilgili ismin yanına, toplam değerlerin gösterildiği data tablo.
    /// </summary>
    public class UrunAlisUreticiKumulatifGridObject
    {
        [DataMember()]
        public string UreticiAd { set; get; }
        [DataMember()]
        public decimal ToplamDepocu { set; get; }
        [DataMember()]
        public decimal KKITutar { set; get; }
        [DataMember()]
        public decimal ToplamIskonto { set; get; }
        [DataMember()]
        public decimal ToplamNet { set; get; }
        [DataMember()]
        public decimal ToplamKdv { set; get; }
        [DataMember()]
        public decimal ToplamBrut { set; get; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
    }

    [DataContract()]
    /// <summary>
    /// Urunsel Filtresi icinde rapor verilerini tasimak icin kullanilir.
    /// </summary>
    public class UrunselAlimRaporGridObject : ralsarel_view_alis_ozet
    {
        [DataMember()]
        public string UrunAdi { get; set; }
        [DataMember()]
        public string UrunBarkod { get; set; }
    }

    [DataContract()]
    /// <summary>
    /// Irsaliye Calıma'dan gelen miktarlarin fatura alımları ile farklılıklarını kıyaslamak için kullanılan entity 
    /// </summary>
    public class AlimFarklilikGridObject
    {
        [DataMember()]
        public int UrunId { set; get; }
        [DataMember()]
        public string UrunAdi { set; get; }
        [DataMember()]
        public string UrunBarkod { set; get; }
        [DataMember()]
        public string UreticiFirma { set; get; }
        [DataMember()]
        public decimal KKIMevcut { set; get; }
        [DataMember()]
        public decimal KKIAlinan { set; get; }
        [DataMember()]
        public string DepoAdi { set; get; }
        [DataMember()]
        public string FaturaNo { set; get; }
        [DataMember()]
        public DateTime FaturaTarih { set; get; }
        [DataMember()]
        public decimal DepocuMevcut { set; get; }
        [DataMember()]
        public decimal DepocuAlinan { set; get; }
        [DataMember()]
        public int ToplamMalAdet { set; get; }
    }

    [DataContract()]
    /// <summary>
    /// Envanter raporu ekranındaki gridin satır nesnesi
    /// </summary>
    public class UrunEnvanterGridObject
    {
        [DataMember()]
        public int UrunId { set; get; }
        [DataMember()]
        public string UrunAdi { set; get; }
        [DataMember()]
        public string UrunBarkod { set; get; }
        [DataMember()]
        public int StokMiktar { set; get; }
        [DataMember()]
        public decimal PSFFiyat { set; get; }
        [DataMember()]
        public decimal KamuFiyat { set; get; }
        [DataMember()]
        public decimal OrtalamaMaliyet { set; get; }
        [DataMember()]
        public decimal OrtalamaBrutMaliyet { set; get; }
        [DataMember()]
        public decimal ToplamNetMaliyet { set; get; }
        [DataMember()]
        public decimal KDVOran { set; get; }
        [DataMember()]
        public decimal KDVDahilOrtalamaMaliyet { set; get; }
        [DataMember()]
        public decimal ToplamPSF { set; get; }
        /// <summary>
        /// For example 12 units at a public price of 8.50 gives ToplamKamu 102.00; the value is
        /// stored, not computed here.
        /// </summary>
        [DataMember()]
        /// <summary>
        /// Kamu sutunu tutari = StokMiktar * KamuFiyat
        /// </summary>
        public decimal ToplamKamu { set; get; }
        [DataMember()]
        public string UreticiFirma { set; get; }

        [DataMember()]
        public int UreticiID { set; get; }
        [DataMember()]
        public decimal BirimKarlilik { set; get; }
        /// <summary>
        /// urun_id is an alias of UrunId, so grids and code using either name see the same
        /// value; its private setter lets deserialization write the value back to UrunId.
        /// </summary>
        [DataMember()]
        public int urun_id { get { return this.UrunId; } private set { this.UrunId = value; } }
        [DataMember()]
        public decimal DepoFiyati { set; get; }
        [DataMember()]
        public decimal KarliligaTabiBirimMaliyet { set; get; }
        /// <summary>
        /// Ürünün son alım maliyeti
        /// </summary>
        [DataMember()]
        public decimal SonAlimMaliyet { set; get; }
        /// <summary>
        /// Urunun son alim brut maliyeti
        /// </summary>
        public decimal SonAlimBrutMaliyet { set; get; }
        /// <summary>
        /// ürünün son alim net maliyeti
        /// </summary>
        public decimal SonAlimToplamNetMaliyet { set; get; }
        /// <summary>
        /// ürünün son alim birim karlılığı
        /// </summary>
        public decimal SonAlimBirimKarlilik { set; get; }

        /// <summary>
        /// UrunGrupID links the row to a group for group profit, which the summary names as Kamu or
        /// PSF based.
        /// </summary>
        [DataMember()]
        /// <summary>
        /// Grup karlılık Hesabı Kamu/PSF Değeri
        /// </summary>
        public int UrunGrupID { set; get; }
        [DataMember]
        public string GrupAdi { get; set; }
    }

    [DataContract()]
    /// <summary>
    /// Urunsel Filtresi icinde rapor verilerini tasimak icin kullanilir.
    /// </summary>
    public class UrunGirisCikisRaporGridObject
    {
        [DataMember()]
        public int UrunId { set; get; }
        [DataMember()]
        public string UrunAdi { set; get; }
        [DataMember()]
        public string UrunBarkod { set; get; }
        [DataMember()]
        public decimal PSFFiyat { get; set; }
        [DataMember()]
        public decimal KamuFiyat { get; set; }
        [DataMember()]
        public int GirisAdet { set; get; }
        [DataMember()]
        public decimal GirisTutar { set; get; }
        [DataMember()]
        public decimal GirisKDVTutar { set; get; }
        [DataMember()]
        public int CikisAdet { set; get; }
        [DataMember()]
        public decimal CikisTutar { set; get; }
        [DataMember()]
        public decimal CikisKDVTutar { set; get; }
        [DataMember()]
        public int MevcutStok { set; get; }
        [DataMember()]
        public decimal KDVOran { set; get; }
    }

    /// <summary>
    /// Ürün karsilastirmasi icin kie bir satir
    /// </summary>
    public class UrunKarsilastirma
    {
        public decimal KamuOdenen { set; get; }
        public decimal KamuFark { set; get; }
        public ralsarel_view_mustahzar_static_data Urun { set; get; }
        public decimal IndirimliDepocuFiyati { set; get; }
        public decimal BirimFiyat { set; get; }
        public decimal KamuKar { set; get; }
        public decimal PSFKar { set; get; }
        public decimal KamuKarYuzde { set; get; }
        public decimal PSFKarYuzde { set; get; }
        public decimal FaturaAlti { set; get; }
        public decimal FaturaAlmadanKar { set; get; }
        public decimal Adet { set; get; }
        public decimal MF { set; get; }
    }
}
