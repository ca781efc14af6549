/*
 * Static holder for DepoTuru, whose Description attributes repeat the member names. Diger is 0,
 * the default.
 */
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class EDepoEnums
    {
        public enum DepoTuru
        {
            [Description("Diger")]
            Diger = 0,

            [Description("Pazaryeri")]
            Pazaryeri = 1,
        }
    }
}
