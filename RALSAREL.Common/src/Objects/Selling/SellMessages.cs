/*
 * Data contracts for sale data. IlacBilgi describes one product line with counts, dates, a note
 * and its ralsarel_tbl_qr_kod list. KurumaFaturaDetailPrintObject joins a list of HastaListe rows
 * with one KurumaOzetFaturaPrintObject summary. Nothing here computes or checks values. Each
 * [DataMember] has no explicit Name, so the property name is the serialized name, and renaming a
 * property changes the contract.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Selling
{
    [DataContract]
    public class IlacBilgi
    {
        [DataMember]
        public ralsarel_tbl_mustahzar_temel YaziliIlac { get; set; }

        [DataMember]
        public int Adet { get; set; }

        [DataMember]
        public int PeriyotAdet { get; set; }

        [DataMember]
        public int Periyot { get; set; }

        [DataMember]
        public int Doz { get; set; }

        /// <summary>
        /// Decimal, unlike the int count, period and dose members above, so it is the only one of
        /// them that holds fractional amounts.
        /// </summary>
        [DataMember]
        public decimal DozMiktar { get; set; }

        /// <summary>
        /// Non-nullable, so an unset date serializes as DateTime.MinValue rather than being absent.
        /// </summary>
        [DataMember]
        public DateTime IlacBitisTarihi { get; set; }

        [DataMember]
        public DateTime VerilebilecegiTarih { get; set; }

        /// <summary>
        /// The identifier contains a non-ASCII letter, and that exact spelling becomes the
        /// serialized element name.
        /// </summary>
        [DataMember]
        public string EczacıNotu { get; set; }

        /// <summary>
        /// No initializer, so the list is null until a caller assigns one.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> KarekodListe { get; set; }

        [DataMember]
        public int ListeIndex { get; set; }

        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public DateTime ReceteTarihi { get; set; }

        [DataMember]
        public string RaporKodu { get; set; }
    }

    [DataContract]
    public class KurumaOzetFaturaPrintObject
    {
        /// <summary>
        /// Every member of this type is a string, so amounts and dates arrive already formatted for
        /// printing and no arithmetic is done on them here.
        /// </summary>
        [DataMember]
        public string KurumAdi { get; set; }

        [DataMember]
        public string KurumAdres { get; set; }

        [DataMember]
        public string TicariSicilNo { get; set; }

        [DataMember]
        public string Tarih { get; set; }

        [DataMember]
        public string Saat { get; set; }

        [DataMember]
        public string VergiDairesi { get; set; }

        [DataMember]
        public string VergiNo { get; set; }

        [DataMember]
        public string PsfAciklama { get; set; }

        [DataMember]
        public string PsfToplamTutar { get; set; }

        [DataMember]
        public string ToplamKki { get; set; }

        [DataMember]
        public string KamuToplami { get; set; }

        [DataMember]
        public string IskontoTutari { get; set; }

        [DataMember]
        public string KatilimPaylari { get; set; }

        [DataMember]
        public string OdenecekTutar { get; set; }

        [DataMember]
        public string OdenecekTutar18 { get; set; }

        [DataMember]
        public string IlacKatilimPayi { get; set; }

        [DataMember]
        public string ReceteKatilimPayi { get; set; }

        [DataMember]
        public string MuayeneKatilimPayi { get; set; }

        [DataMember]
        public string EczHizmetBedeli { get; set; }

        [DataMember]
        public string EczHizmetBedeliKdv { get; set; }

        [DataMember]
        public string Kdv8Tutar { get; set; }

        [DataMember]
        public string Kdv18Tutar { get; set; }

        [DataMember]
        public string GenelToplam { get; set; }

        [DataMember]
        public string GenelToplamYazi { get; set; }

        [DataMember]
        public string DokumNumarasi { get; set; }

        [DataMember]
        public string FaturaNumarasi { get; set; }

        [DataMember]
        public string KurumKatilimPayi { get; set; }

        [DataMember]
        public string ReceteAdet { get; set; }

        [DataMember]
        public string OdenecekTutar8KdvHaric { get; set; }

        [DataMember]
        public string OdenecekTutar18KdvHaric { get; set; }

        [DataMember]
        public string OdenecekAraTutarToplam { get; set; }

        [DataMember]
        public string EczHizmetBedeliKdvHaric { get; set; }

        [DataMember]
        public string FaturaTuru { get; set; }
    }

    [DataContract]
    public class KurumaFaturaDetailPrintObject
    {
        /// <summary>
        /// Null until assigned; each row is a HastaListe, paired with the single summary object
        /// below.
        /// </summary>
        [DataMember]
        public List<HastaListe> HastaListesi { get; set; }
         [DataMember]
        public KurumaOzetFaturaPrintObject KurumaOzet { get; set; }
    }

    [DataContract]
    public class HastaListe
    {
        [DataMember]
        public string hasta_adi{ get; set; }
        [DataMember]
        public string tckn{ get; set; }
         [DataMember]
        public string erecete_no { get; set; }
        [DataMember]
        public string recete_no { get; set; }
         [DataMember]
        public decimal ilac_tutar { get; set; }
        /// <summary>
        /// The only string among this row's amount members; the others are decimal.
        /// </summary>
        [DataMember]
        public string ilac_katilim_payi_elden { get; set; }
        [DataMember]
        public decimal hasta_kat_pay { get; set; }
        [DataMember]
        public decimal muayene_kat_pay { get; set; }
        [DataMember]
        public decimal recete_kat_pay { get; set; }
        [DataMember]
        public decimal kkp { get; set; }                                    
    }
}
