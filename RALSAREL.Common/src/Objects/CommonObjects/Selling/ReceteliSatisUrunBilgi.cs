/*
 * Describes one product line in a prescription sale. It extends SatisKalem with the product's
 * static data, quantities, kurum and hasta shares, price difference, cost and profit figures.
 * UrunFiyatBilgi holds per-unit pricing and the pricing enums, and KullanimBilgileri holds the use
 * period, dose and report data. Only ReceteliSatisUrunBilgi is a data contract; the two nested
 * types are plain classes reached through FiyatBilgi and IlacKullanimBilgi.
 */
using static RALSAREL.Common.Constants.Enums.ProjectEnums;
using RALSAREL.Common.Objects.CommonObjects.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Selling
{

    /// <summary>
    /// Only [DataMember] members here go through DataContractSerializer. Whether SatisKalem's
    /// members are included depends on the attributes SatisKalem itself carries.
    /// </summary>
    [DataContract]
    public class ReceteliSatisUrunBilgi : SatisKalem
    {
        [DataMember]
        public ralsarel_view_mustahzar_static_data Mustahzar { get; set; }
        [DataMember]
        public bool MajistralUrun { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        /// <summary>
        /// UrunAdet and YazilanAdet are separate ints, and nothing in the class keeps one within
        /// the other.
        /// </summary>
        [DataMember]
        public int UrunAdet { get; set; }
        [DataMember]
        public int YazilanAdet { get; set; }
        /// <summary>
        /// KurumPayi and HastaPayi appear both here and in FiyatBilgi as Oran and Tutar pairs. The
        /// class does not keep the two copies in step.
        /// </summary>
        [DataMember]
        public decimal KurumPayiOran { get; set; }
        [DataMember]
        public decimal KurumPayiTutar { get; set; }
        [DataMember]
        public decimal HastaPayiOran { get; set; }
        [DataMember]
        public decimal HastaPayiTutar { get; set; }

        [DataMember]
        public decimal FiyatFarki { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal EczaciKarliligi { get; set; }
        [DataMember]
        public decimal BirimMaliyet { get; set; }
        [DataMember]
        public decimal BirimMaliyetSonAlim { get; set; }

        [DataMember]
        public UrunFiyatBilgi FiyatBilgi { get; set; }
        [DataMember]
        public KullanimBilgileri IlacKullanimBilgi { get; set; }
        [DataMember]
        public string MajistralCode { get; set; }
    }
    /// <summary>
    /// Has no serialization attributes, so how it travels inside FiyatBilgi depends on the
    /// serializer's handling of plain types.
    /// </summary>
    public class UrunFiyatBilgi
    {
        public decimal KurumOzelIndirimOrani { get; set; }

        public decimal KurumPayiOran { get; set; }
        public decimal KurumPayiTutar { get; set; }
        public decimal HastaPayiOran { get; set; }
        public decimal HastaPayiTutar { get; set; }
        public decimal EczaciIndirimsizSatisFiyati { get; set; }
        public decimal SatisFiyati { get; set; }
        public decimal Odenen { get; set; }
        /// <summary>
        /// KarsilamaTipi, KurumFiyatTipi and KurumsuzFiyatTipi are enums nested in ProjectEnums,
        /// brought in by the using static directive.
        /// </summary>
        public KarsilamaTipleri KarsilamaTipi { get; set; }

        public ReceteliSatisFiyatTipleri KurumFiyatTipi { get; set; }
        public KurumsuzReceteFiyatTipleri KurumsuzFiyatTipi { get; set; }

        public bool KurumHariciSatis { get; set; }
        public decimal BirimEczaneFark { get; set; }
        public decimal BirimFiyatFarki { get; set; }
    }
    /// <summary>
    /// PeriyotBirim, PeriyotTip and YaziliIlac are raw ints with no enum here, so their meaning
    /// comes only from the code that sets them.
    /// </summary>
    public class KullanimBilgileri
    {
        public DateTime IlacBaslangicTarihi { get; set; }
        public DateTime IlacBitisTarihi { get; set; }
        public int PeriyotBirim { get; set; }
        public int PeriyotTip { get; set; }
        public int Doz { get; set; }
        public DateTime VerilebilecegiTarih { get; set; }
        public bool Raporlu { get; set; }
        public string Uyarilar { get; set; }
        public decimal DozMiktar { get; set; }
        public string RaporKodu { get; set; }
        public int YaziliIlac { get; set; }
    }
}
