namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Result of a public price lookup; an empty instance (all zero, pasif false) is returned when
    /// no price is found.
    /// </summary>
    public class KamuFiyatBilgi
    {
        /// <summary>
        /// ürün id
        /// </summary>
        public int UrunId { get; set; }

        /// <summary>
        /// ürün adı
        /// </summary>
        public string UrunAdi { get; set; }

        /// <summary>
        /// Ürün barkodu
        /// </summary>
        public string UrunBarkod { get; set; }

        /// <summary>
        /// Kamu fiyatı
        /// </summary>
        public decimal KamuOdenen { get; set; }

        /// <summary>
        /// Kamu farkı
        /// </summary>
        public decimal KamuFark { get; set; }

        /// <summary>
        /// Kamu pasif mi?
        /// </summary>
        public bool KamuPasif { get; set; }

        /// <summary>
        /// Mustahzar eşgrup kodu
        /// </summary>
        public string EsGrup { get; set; }
    }
}
