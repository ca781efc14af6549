/*
 * Describes one product checked against a medical report: product identity, report code, diagnosis
 * and dates, two warning flags, the treatment scheme, the active ingredient, and two check flags.
 */
using System;

namespace RALSAREL.Common.Objects.Selling
{
    public class MedulaRaporItem
    {

        public string UrunAdi { get; set; }

        public string MedulaAdi { get; set; }

        public string UrunBarkod { get; set; }

        public int UrunId { get; set; }

        public string RaporKodu { get; set; }

        public string RaporTani { get; set; }

        public string SgkKodu { get; set; }

        /// <summary>
        /// These dates are non-nullable, so an unset one reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime BitisTarihi { get; set; }

        public DateTime RaporTarihi { get; set; }

        public bool TaniTedaviUyarisi { get; set; }

        public bool RaporUyarisi { get; set; }

        public string TaniTedaviSemasi { get; set; }

        public string EtkenMadde { get; set; }

        public string Aciklama { get; set; }

        public bool TedaviSchemeIsChecked { get; set; }

        public bool ReportIsChecked { get; set; }
    }
}
