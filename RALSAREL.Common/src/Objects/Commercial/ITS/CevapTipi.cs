/*
 * Hata is -1, so the default value 0 is Cevap.
 */
namespace RALSAREL.Common.Objects.Commercial.ITS
{
    public enum CevapTipi
    {
        Hata = -1,
        Cevap = 0,
        HataliCevap = 1,
        Basarili = 2,
        Hatali = 3,
        Uyari = 4
    }
}
