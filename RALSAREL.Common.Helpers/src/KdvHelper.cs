/*
 * Removes or adds a percentage rate on a decimal amount, e.g. KdvDus(118, 18) gives 118 / 1.18 =
 * 100.
 */
namespace RALSAREL.Common.Helpers
{
    public static class KdvHelper
    {
        public static decimal KdvDus(decimal brutTutar, int kdvOrani)
        {
            return brutTutar / ((100m + kdvOrani) / 100);
        }

        public static decimal KdvEkle(decimal NetTutar, int kdvOrani)
        {
            return NetTutar * ((100m + kdvOrani) / 100);
        }
    }
}
