/*
 * Holds an integer product type code and two descriptive strings.
 */
namespace RALSAREL.Common.Objects.RXMini
{
    public class RxUrunBilgi
    {
        public int UrunTipi { get; set; }
        public string UretimYeri { get; set; }
        public string Olcu { get; set; }
    }
}
