/*
 * Pairs a decimal price with an integer kdv value, without behavior.
 */
using RALSAREL.Common.Objects.RXMini;

namespace RALSAREL.Common.Objects.RXMini
{
    public class RxSerbestPiyasaUrunBilgi
    {
        public decimal fiyat { get; set; }
        public int kdv { get; set; }
    }
}
