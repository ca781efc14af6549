/*
 * Values are 1 to 3, then 10 and 11. Zero has no member.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Filters
{
    public enum RalsarelFilterEnum
    {
        Alim = 1,
        Satis = 2,
        Medula = 3,
        AlimKontrol = 10,
        EDepoFatura = 11
    }
}
