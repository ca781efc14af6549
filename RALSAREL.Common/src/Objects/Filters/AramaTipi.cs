/*
 * Numbered 0 to 3, with Icerir (0) as the default.
 */
namespace RALSAREL.Common.Objects.Filters
{
    public enum AramaTipi
    {
        Icerir=0,
        Baslar=1,
        Biter=2,
        IlkKelimeBasiylaAra=3
    }
}
