/*
 * Header values for a takas bill, all held as strings: name, address and registry texts, date and
 * time, totals, two discounts, four KDV rate and amount slots, three grand-total texts, and the
 * bill number and date.
 */
namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class TakasFaturaBilgisi
    {
        /// <summary>
        /// Matches AlisFaturaBilgisi.VergiDarNo under a different name. Code that copies between
        /// the two headers must map this field, and the extra FaturaTarihi, by hand.
        /// </summary>
        public string VDNo { get; set; }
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
        public string FaturaTarihi { get; set; }
    }
}
