/*
 * Explicit values with gaps, out of declaration order. NA is -1 and no member has 0, so a default
 * value is unnamed.
 */
namespace RALSAREL.Common.Objects.SystemTypes
{
    public enum OrfAutoCompleteDataType
    {
        NA=-1,
        CariBanka=1,
        CariBankaKomisyon =9,
        CariDepo=2,
        CariDoktor = 8,
        CariEczane = 3,
        CariEczaneHesap = 10,
        CariEczaneIlgili = 11,
        CariHasta = 5,
        CariHastane = 4,
        CariKurum = 6,
        CariOther = 7,
        FaturaCari = 20
    }
}
