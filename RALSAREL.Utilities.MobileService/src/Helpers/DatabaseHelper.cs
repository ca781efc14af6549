/*
 * Builds the database connection string from registry-held settings and registers it with the data
 * layer. It then checks the connection by running a one-row query against a known table, logs the
 * outcome and reports it as true or false.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RALSAREL.Utilities.MobileService.Helpers
{
    public static class DatabaseHelper
    {
        /// <summary>
        /// Placeholders are filled by position: {0} host, {1} user, {2} password, {3} database
        /// name, {4} port.
        /// </summary>
        static string ConStringFormat = "Password={2};Persist Security Info=True;User ID={1};database={3};server={0};port={4};charSet=UTF8;Connection Timeout=600;Default Command Timeout=0;";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetDBOptions()
        {
            string DBHost = string.Empty;

            // When IsTerminal converts to false the host is forced to localhost; otherwise the
            // registry's DBServer value is used.
            if (!Convert.ToBoolean(RegHelper.IsTerminal))
            {
                DBHost = "localhost";
            }
            else
            {
                DBHost = RegHelper.DBServer;
            }

            RALSAREL.Data.DependencyController.Build.SetConnectionString(
             string.Format(ConStringFormat, DBHost, RegHelper.DBUser,
             RegHelper.DBpassword, RegHelper.DBName, RegHelper.DBPort));



            try
            {
                // The connection string is registered just above, so this probe runs against the
                // settings that were just built; HasValue on its result decides between true and
                // false.
                if (RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand("SELECT * FROM ralsarel_tbl_mustahzar_temel LIMIT 1").HasValue)
                {
                    LogHelper.SaveLogs("MobileService Veritabanı Bağlantısı Kuruldu");
                    return true;
                }

                LogHelper.SaveLogs("MobileService Veritabanı Bağlantısı Kurulamadı");
                return false;
            }
            catch (Exception Ex)
            {
                // An exception is logged and shown in a message box, along with the inner
                // exception's message when there is one, and the method reports false.
                LogHelper.SaveExceptionLog(Ex, "");
                MessageBox.Show(Ex.Message);
                if (Ex.InnerException != null)
                {
                    LogHelper.SaveExceptionLog(Ex.InnerException, "");
                    MessageBox.Show(Ex.InnerException.Message);
                }
                return false;
            }


        }
    }
}
