/*
 * GetData builds a new nine-item list on each call, so changes to one returned list never reach
 * later calls; BuildData and BuildStaticData do nothing.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
    public static class CariTipleri
    {
        public static void BuildData()
        {
        }

        public static void BuildStaticData()
        {
        }

        public static List<string> GetData()
        {
            return new List<string> { "Tümü", "Banka", "Depo", "Eczane", "Sağlık Tesisi", "Hasta", "Kurum", "Diğer", "Doktor" };
        }
    }
}
