/*
 * Names the registry key and the value names under it that hold the application's settings:
 * install path and exe, database connection details, terminal flag, versions, update-service login
 * and the current user.
 */
namespace RALSAREL.Common.Constants
{
    /// <summary>
    /// Being const, these strings are compiled into each calling assembly, so renaming one means
    /// rebuilding every assembly that uses it.
    /// </summary>
    public static class RegConstants
    {
        /// <summary>
        /// Eczane Yönetim Sistemi uygulamasının çalıştığı bilgisayardaki registri yolu
        /// </summary>
        public const string APP_REG_KEY_PATH =
            @"HKEY_LOCAL_MACHINE\Software\MelleLio\Eczane Yonetim Sistemi";

        /// <summary>
        /// Each REG_ constant is only a value name under APP_REG_KEY_PATH, not a full registry
        /// path.
        /// </summary>
        public const string REG_APPPATH = "AppPath";
        public const string REG_APPEXE = "AppExe";
        public const string REG_DBSERVER = "DBServer";
        public const string REG_DBNAME = "DBName";
        public const string REG_DBUSER = "DBUser";
        public const string REG_DBPASSWORD = "DBpassword";
        public const string REG_DBPORT = "DBPort";
        public const string REG_ISTERMINAL = "IsTerminal";
        public const string REG_RUNTIME_VERSION = "RuntimeVersion";
        public const string REG_DBVERSION = "DBVersion";
        public const string REG_USERVICE_USERNAME = "UpdateServiceUserName";
        public const string REG_USERVICE_PASSWORD = "UpdateServicePassword";

        public const string REG_USER_CURRENT = "CurrentUser";
        public const string REG_USER_CURRENT_PASSWORD = "CurrentUserPass";
    }
}
