/*
 * Two query kinds: Cari is 0 and Mustahzar is 1.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public enum SorguTipi
    {
        Cari,
        Mustahzar,
    }
}
