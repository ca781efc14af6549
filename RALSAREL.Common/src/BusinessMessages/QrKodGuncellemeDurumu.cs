/*
 * Two status values: GuncelemeUygunDegil is pinned to 0 and AlimIadeBildirimiYapilmali follows as
 * 1.
 */
namespace RALSAREL.Common.BusinessMessages
{
    public enum QrKodGuncellemeDurumu
    {
        GuncelemeUygunDegil = 0,
        AlimIadeBildirimiYapilmali
    }
}
