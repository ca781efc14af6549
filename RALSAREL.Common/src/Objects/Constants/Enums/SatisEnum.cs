/*
 * Belirsiz is -1, so a default-initialized Durum (0) reads Tamamlanmamis rather than Belirsiz.
 */
namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class SatisEnum
    {
        public enum Durum
        {
            Belirsiz = -1,
            Tamamlanmamis = 0,
            Tamamlanmis = 1,
            FisTarihiOlmayanlar = 2,
            EskiKayitlar = 3
        }
    }
}
