/*
 * Paging summary used as the base of CariAramaSonuc and UrunAramaSonuc: page, total count, total
 * pages.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class AramaSonuc
    {       
        public int Sayfa { get; set; }

        public int ToplamAdet { get; set; }

        public int ToplamSayfa { get; set; }
    }
}
