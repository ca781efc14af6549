using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Presentation.Starter.Helper
{
    /// <summary>
    /// Builds the data layer's connection string from the server settings kept in the registry
    /// (RegHelper), and tests it.
    /// </summary>
    public static class DatabaseConnectionHelper
    {
        public static void SetDBConnectionInfo()
        {
            Build.SetConnectionStringWithPassword(RegHelper.DBServer, RegHelper.DBPort, RegHelper.DBUser, RegHelper.DBpassword, RegHelper.DBName);
        }

        /// <summary>True when a connection with the current settings opens.</summary>
        public static bool CheckDBConnection()
        {
            try
            {
                var executer = Build.GetCommandExecuter(true);
                executer.DbConnectionBuilder.OpenConnection();
                executer.CloseConnection();
                return true;
            }
            catch (Exception ex)
            {
                SystemHelpers.LogError("DatabaseConnectionHelper CheckDBConnection", ex);
                return false;
            }
        }
    }
}
