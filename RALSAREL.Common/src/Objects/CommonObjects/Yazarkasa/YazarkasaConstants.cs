/*
 * Six fixed-width string codes declared as const, so their values are copied into calling
 * assemblies at compile time.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Yazarkasa
{
    public class YazarkasaConstants
    {
        public const string PluIkpKdv18 = "000001";
        public const string PluFiyatFarki8 = "000002";
        public const string PluIkpKdv8 = "000003";
        public const string PluFiyatFarki18 = "000004";
        public const string PluMuayene = "000005";
        public const string PluReceteKP = "000006";
    }
}
