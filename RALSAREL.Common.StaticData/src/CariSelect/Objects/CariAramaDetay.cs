/*
 * Cari search options with a sort choice. It defaults to name order, which SiralamaSorguGetir
 * turns into ORDER BY cariadi.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class CariAramaDetay : AramaDetay
    {      
        public AramaListeSiralamaTipi SiralamaTipi { get; set; }

        public CariAramaDetay()
            : base()
        {
            SiralamaTipi = AramaListeSiralamaTipi.IsmeGoreSirala;
        }
    }
}
