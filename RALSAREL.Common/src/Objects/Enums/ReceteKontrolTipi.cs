/*
 * Declared as 3, 2, 1, then 4 and 5, so zero is unnamed.
 */
namespace RALSAREL.Common.Objects.Enums
{
    public enum ReceteKontrolTipi
    {
        MedulaFatRecetesi=3,
        SistemRecetesi=2,
        MedulaRecetesi=1,
        TutarFarki = 4,
        KarekodFarki=5,
    }
}
