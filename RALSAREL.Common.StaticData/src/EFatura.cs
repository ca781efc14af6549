/*
 * Two fixed lookup tables map branch codes to branch display names. BuildData fills them, and the
 * properties expose the same dictionary instances, so both stay empty until BuildData runs.
 */
using RALSAREL.Common.Objects;
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
    public static class EFatura
    {
        static Dictionary<string, string> GalenosSube = new Dictionary<string, string>();
        static Dictionary<string, string> NevzatSube = new Dictionary<string, string>();

        public static void BuildData()
        {
            // Clearing first lets BuildData run more than once, since Dictionary.Add would throw
            // on the duplicate codes.
            GalenosSube.Clear();
            NevzatSube.Clear();

            GalenosSube.Add("GALTCP", "ISTANBUL GALENOS");
            GalenosSube.Add("MRMTCP", "MARMARA GALENOS");
            GalenosSube.Add("ANKTCP", "ANKARA GALENOS");
            GalenosSube.Add("YSTTCP", "YASET");

            NevzatSube.Add("8193", "ANKARA MERKEZ");
            NevzatSube.Add("8194", "SAMSUN ŞUBE");
            NevzatSube.Add("8195", "ANTALYA ŞUBE");
            NevzatSube.Add("8196", "ADANA ŞUBE");
            NevzatSube.Add("8197", "TRABZON ŞUBE");
            NevzatSube.Add("8198", "ERZURUM ŞUBE");
        }
        public static Dictionary<string, string> GalenosSubeListesi
        {
            get { return GalenosSube; }
        }

        public static Dictionary<string, string> NevzatSubeListesi
        {
            get { return NevzatSube; }
        }
    }
}
