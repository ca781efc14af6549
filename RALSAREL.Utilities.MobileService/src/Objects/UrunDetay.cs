/*
 * A flat data holder for one product: money as decimal, most counts as int, and dates as strings;
 * it has no behaviour.
 */
namespace RALSAREL.Utilities.MobileService.Objects
{
    public class UrunDetay
    {
        public string UrunAdi { get; set; }
        public string UrunBarkod { get; set; }
        public int UrunId { get; set; }
        public int KdvOrani { get; set; }
        public decimal UrunFiyat { get; set; }
        public decimal UrunKamuFiyat { get; set; }
        public decimal BirimMaliyet { get; set; }
        public int StokMiktari { get; set; }
        public int EmanetMiktari { get; set; }
        public string SonAlimTarihi { get; set; }
        public string SonAlimDepo { get; set; }
        /// <summary>
        /// A string, unlike the int counts around it, so callers must parse it before doing
        /// arithmetic.
        /// </summary>
        public string SonAlimAdet { get; set; }
        public int SonAlimMalFazlasiAdet { get; set; }
        public decimal SonAlimBirimMaliyet { get; set; }
    }
}
