/*
 * Sort choices for a search list. Na is -1, so the other members count up from 0, from
 * IdyeGoreSirala = 0 to UreticiFirmayaGoreSirala = 10.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public enum AramaListeSiralamaTipi
    {
        Na = -1,
        IdyeGoreSirala,
        IsmeGoreSirala,
        StokMiktarinaGoreSirala,
        DepocuFiyatinaGoreSirala,
        EczaneFiyatinaGoreSirala,
        BirimMaliyeteGoreSirala,
        KDVOraninaGoreSirala,
        BarkodaGoreSirala,
        RafYerineGoreSirala,
        FiyatTariheGoreSirala,
        UreticiFirmayaGoreSirala,
    }
}
