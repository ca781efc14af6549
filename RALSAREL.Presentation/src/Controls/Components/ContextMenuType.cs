/*
 * Context menu kinds with fixed numbers 1 to 13. Lowercase none takes 0 implicitly, so an unset
 * value reads as none, not Default.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum ContextMenuType
    {
        none,
        Default = 1,
        SilinenSatislar = 2,
        SatisListesi = 3,
        SatisIadeListesi = 4,
        KapatilmamisSatislar = 5,
        EFatura = 6,
        FaturaListeleme = 7,
        Emanet = 8,
        ITS = 9,
        MusteriGruplari = 10,
        CariHareket=11,
        Urun=12,
        UrunHareket=13,
    }
}
