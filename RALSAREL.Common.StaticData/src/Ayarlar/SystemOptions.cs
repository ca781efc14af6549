/*
 * Holds one DBOptions instance as process-wide static state; readers get null until a caller
 * assigns DatabaseOptions.
 */
using RALSAREL.Common.Objects.SystemTypes;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class SystemOptions
    {
        private static DBOptions dbOptions;
        public static DBOptions DatabaseOptions
        {
            get
            {
                return dbOptions;
            }
            set
            {
                dbOptions = value;
            }
        }

    }
}
