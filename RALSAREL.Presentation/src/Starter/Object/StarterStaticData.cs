/*
 * Keeps login values and startup flags in static properties, so every reader in the process shares
 * one copy.
 */
using RALSAREL.Common.StaticData;

namespace RALSAREL.Presentation.Starter.Object
{
    public static class StarterStaticData
    {
        #region DataUserSession

        public static string UserName { get; set; }
        public static string UserPassword { get; set; }
        public static bool AutoLogin { get; set; } = false;

        #endregion
        public static bool IsInited { get; set; } = false;
    }
}
