/*
 * Maps e-invoice unit codes to Turkish display text, MON to AY and C62 to ADET, through one static
 * lookup table.
 */
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EFaturaUnitCodeConstants
    {
        public const string MON = "MON";
        public const string ADET = "C62";

        private static Dictionary<string, string> unitCodePairs = new Dictionary<string, string>()
        {
            {MON, "AY" },
            {ADET, "ADET" }
        };

        public static string GetDescription(string unitCode)
        {
            // Indexer lookup: a code outside the two keys throws KeyNotFoundException, and a null
            // code throws ArgumentNullException.
            return unitCodePairs[unitCode];
        }
    }
}
