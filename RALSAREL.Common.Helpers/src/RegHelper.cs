using System;
using Microsoft.Win32;
using RALSAREL.Common.Constants;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// The installation's values in the registry (Mono keeps them in files), all as values of one
    /// key, APP_REG_KEY_PATH. Each property reads or writes the value of the same name at once;
    /// a missing value reads as an empty string (false for the switches). The value names of
    /// RegConstants are kept.
    /// </summary>
    public static class RegHelper
    {
        /// <summary>Parent key; each pharmacy of a multi-pharmacy install keeps a copy of its values under a subkey.</summary>
        public const string DEFAULT_REG_KEY_MAIN_PATH = @"HKEY_CURRENT_USER\Software\RALSAREL";

        /// <summary>The key the running installation reads and writes.</summary>
        public const string APP_REG_KEY_PATH = DEFAULT_REG_KEY_MAIN_PATH + @"\Eczane Yonetim Sistemi";

        public static string GetValue(string name, string defaultValue = "")
        {
            try
            {
                var value = Registry.GetValue(APP_REG_KEY_PATH, name, null);
                return value == null ? defaultValue : value.ToString();
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static void SetValue(string name, string value)
        {
            Registry.SetValue(APP_REG_KEY_PATH, name, value ?? string.Empty, RegistryValueKind.String);
        }

        private static bool GetBool(string name)
        {
            return ConvertHelper.StringToBool(GetValue(name));
        }

        // Database connection
        public static string DBServer { get { return GetValue(RegConstants.REG_DBSERVER); } set { SetValue(RegConstants.REG_DBSERVER, value); } }
        public static string DBPort { get { return GetValue(RegConstants.REG_DBPORT); } set { SetValue(RegConstants.REG_DBPORT, value); } }
        public static string DBName { get { return GetValue(RegConstants.REG_DBNAME); } set { SetValue(RegConstants.REG_DBNAME, value); } }
        public static string DBUser { get { return GetValue(RegConstants.REG_DBUSER); } set { SetValue(RegConstants.REG_DBUSER, value); } }
        public static string DBpassword { get { return GetValue(RegConstants.REG_DBPASSWORD); } set { SetValue(RegConstants.REG_DBPASSWORD, value); } }
        /// <summary>Key of the database server this machine first connected to.</summary>
        public static string DBServerKey { get { return GetValue("DBServerKey"); } set { SetValue("DBServerKey", value); } }

        /// <summary>"true" on a terminal (client) machine, "false" on the server machine, empty before setup.</summary>
        public static string IsTerminal { get { return GetValue(RegConstants.REG_ISTERMINAL); } set { SetValue(RegConstants.REG_ISTERMINAL, value); } }
        public static bool IsTerminalMachine { get { return GetBool(RegConstants.REG_ISTERMINAL); } }
        public static string ISPROD { get { return GetValue("ISPROD"); } set { SetValue("ISPROD", value); } }

        // Application
        /// <summary>Folder of the application; when not set, the folder of the running program (ends with a separator).</summary>
        public static string AppPath { get { return GetValue(RegConstants.REG_APPPATH, AppDomain.CurrentDomain.BaseDirectory); } set { SetValue(RegConstants.REG_APPPATH, value); } }
        public static string AppExe { get { return GetValue(RegConstants.REG_APPEXE); } set { SetValue(RegConstants.REG_APPEXE, value); } }

        /// <summary>Versions applied on this installation; "0.0.0.0" before the first update.</summary>
        public static string RuntimeVersion { get { return GetValue(RegConstants.REG_RUNTIME_VERSION, "0.0.0.0"); } set { SetValue(RegConstants.REG_RUNTIME_VERSION, value); } }
        public static string DBVersion { get { return GetValue(RegConstants.REG_DBVERSION, "0.0.0.0"); } set { SetValue(RegConstants.REG_DBVERSION, value); } }
        public static string SchemaVersion { get { return GetValue("SchemaVersion", "0.0.0.0"); } set { SetValue("SchemaVersion", value); } }

        // Users
        public static string CurrentAppUser { get { return GetValue(RegConstants.REG_USER_CURRENT); } set { SetValue(RegConstants.REG_USER_CURRENT, value); } }
        public static string CurrentAppUserPassword { get { return GetValue(RegConstants.REG_USER_CURRENT_PASSWORD); } set { SetValue(RegConstants.REG_USER_CURRENT_PASSWORD, value); } }
        /// <summary>The last user who logged in on this machine.</summary>
        public static string LUser { get { return GetValue("LUser"); } set { SetValue("LUser", value); } }

        /// <summary>Key of this machine's rows in the local settings tables; made once, on first read.</summary>
        public static string UserLocalKey
        {
            get
            {
                var key = GetValue("UserLocalKey");
                if (string.IsNullOrEmpty(key))
                {
                    key = Guid.NewGuid().ToString("N");
                    SetValue("UserLocalKey", key);
                }
                return key;
            }
        }

        // Licence (RX portal)
        public static string RxUDID { get { return GetValue("RxUDID"); } set { SetValue("RxUDID", value); } }
        public static string RxUDIDKey { get { return GetValue("RxUDIDKey"); } set { SetValue("RxUDIDKey", value); } }
        public static string RxLicenceKey { get { return GetValue("RxLicenceKey"); } set { SetValue("RxLicenceKey", value); } }
        public static string RxLicenceCount { get { return GetValue("RxLicenceCount"); } set { SetValue("RxLicenceCount", value); } }

        // Modes and switches
        /// <summary>Northern Cyprus edition. KibrisSurumRaw is empty until the value has been set once.</summary>
        public static bool KibrisSurum { get { return GetBool("KibrisSurum"); } set { SetValue("KibrisSurum", value ? "true" : "false"); } }
        public static string KibrisSurumRaw { get { return GetValue("KibrisSurum"); } }
        /// <summary>This machine is the cash desk screen.</summary>
        public static bool KasaEkran { get { return GetBool("KasaEkran"); } set { SetValue("KasaEkran", value ? "true" : "false"); } }
        public static bool LogMemory { get { return GetBool("LogMemory"); } }
        public static bool LogTransaction { get { return GetBool("LogTransaction"); } }

        // Multi-pharmacy mode
        /// <summary>The pharmacies of a multi-pharmacy install, as JSON.</summary>
        public static string REG_ECZANE_LIST { get { return GetValue("REG_ECZANE_LIST"); } set { SetValue("REG_ECZANE_LIST", value); } }
        public static string REG_ECZANE_SELECTED_INDEX { get { return GetValue("REG_ECZANE_SELECTED_INDEX"); } set { SetValue("REG_ECZANE_SELECTED_INDEX", value); } }
    }
}
