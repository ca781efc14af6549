/*
 * Application-wide constants: an executable path, status keys, an update interval, two URLs and a
 * price multiplier.
 */
namespace RALSAREL.Common.Constants.ApplicationConstants
{
    public static class AppConstants
    {
        public const string ILAC_TARIF_PATH = @"C:\Program Files\ALTERNET\Medicine\Medicine.exe";
        public const string CS_FORCE_SHUT_DOWN = "CS_FORCE_SHUT_DOWN";
        public const string CS_APP_UPDATED = "CS_APP_UPDATED";
        public const string CS_APP_NON_UPDATED = "CS_APP_NON_UPDATED";
        public const int CS_UPDATE_INTERVAL = 10000;
        public const string URL_SERVICE_DESK_STATUS_OPEN = "https://destek.example/servicedesk/customer/user/requests?status=open";
        public const string URL_UPDATE_LOGS = "https://confluence.example/plugins/viewsource/viewpagesrc.action?pageId=39715513";
        /// <summary>
        /// Declared static readonly, not const, so referencing assemblies read it at run time;
        /// const values are baked into callers when they compile.
        /// </summary>
        public static readonly decimal KibrisFiyatKatSayi = 1.25m;
    }
}
