/*
 * Event payload holding a FaturaKalemler list and an AlisFaturaBilgisi header. The header keeps
 * every value as a string, including totals, discounts and KDV figures. Values therefore arrive
 * already formatted, and any arithmetic on them needs parsing first.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class BuyingCompleteEventArgs : EventArgs
    {
        public List<FaturaKalemler> KalemListesi { get; set; }
        public AlisFaturaBilgisi FaturaBilgisi { get; set; }
    }

    /// <summary>
    /// Plain class with no DataContract. Its fields match TakasFaturaBilgisi one for one, except
    /// that VergiDarNo is called VDNo there and FaturaTarihi exists only there.
    /// </summary>
    public class AlisFaturaBilgisi
    {
        public string VergiDarNo { get; set; }
        public string AliciAdiUnvani { get; set; }
        public string Adres { get; set; }
        public string TicSicilNo { get; set; }
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string VDadi { get; set; }
        public string Toplam { get; set; }
        public string Iskonto1 { get; set; }
        public string Iskonto2 { get; set; }
        public string IskontoAraToplam { get; set; }
        /// <summary>
        /// The header has four fixed KDV rate and amount slots, so at most four distinct rates fit
        /// in it.
        /// </summary>
        public string Kdv1Oran { get; set; }
        public string Kdv1Tutar { get; set; }
        public string Kdv2Oran { get; set; }
        public string Kdv2Tutar { get; set; }
        public string Kdv3Oran { get; set; }
        public string Kdv3Tutar { get; set; }
        public string Kdv4Oran { get; set; }
        public string Kdv4Tutar { get; set; }
        public string GenelToplam { get; set; }
        public string YaziylaGenelToplam { get; set; }
        public string YalnizGenelToplam { get; set; }
        public string FaturaNo { get; set; }
    }
}
