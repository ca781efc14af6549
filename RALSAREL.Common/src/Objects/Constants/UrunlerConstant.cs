/*
 * Static product constants: a numbered product-type enum, two string product codes, five integer
 * product ids in one region, and two lists that both hold those five ids in the same order.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Constants
{
    public static class UrunlerConstant
    {
        public enum UrunTipi
        {
            Ilac = 1,
            IlacDisi = 2,
            IlacBeraberi = 3,
            Kirtasiye = 4,
            Hizmet = 5
        }

        public const string EtkinIgneUcu = "SGKF5M";
        public const string EtkinStrip = "SGKFOA";

        #region KargoHizmeti

        /// <summary>
        /// Consecutive ids from 10000001 to 10000005, each listed in both lists below.
        /// </summary>
        public const int FarmazonKargoHizmeti = 10000001;
        public const int Ecza1KargoHizmeti = 10000002;
        public const int PharmaTipKargoHizmeti = 10000003;
        public const int CapsuleKargoHizmeti = 10000004;
        public const int NovadanKargoHizmeti = 10000005;

        #endregion

        /// <summary>
        /// Same contents as KargoHizmetleri but a separate list instance, so changing one list
        /// leaves the other as it was.
        /// </summary>
        public static List<int> MaliyetEtkiEdenUrunler = new List<int>() { FarmazonKargoHizmeti, Ecza1KargoHizmeti, PharmaTipKargoHizmeti, CapsuleKargoHizmeti, NovadanKargoHizmeti };
        public static List<int> KargoHizmetleri = new List<int>() { FarmazonKargoHizmeti, Ecza1KargoHizmeti, PharmaTipKargoHizmeti, CapsuleKargoHizmeti, NovadanKargoHizmeti };

        /// <summary>
        /// Text prefix for log entries.
        /// </summary>
        public const string LogTextEczaneFarki = "Eczane Farkı :";
    }
}
