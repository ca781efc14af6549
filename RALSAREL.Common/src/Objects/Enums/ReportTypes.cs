/*
 * Nests a DataContract enum with consecutive explicit values 40 to 45, so callers reach it as
 * ReportTypes.KasaRaporTipleri.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    public class ReportTypes
    {
        [DataContract]
        public enum KasaRaporTipleri
        {
            Kasa = 40,
            GunlukKasa = 41,
            HaftalikKasa = 42,
            AylikKasa = 43,
            TarihAralikliKasa = 44,
            KasaCariRapor = 45
        }
    }
}
