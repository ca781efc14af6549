/*
 * Queries the user table for active users other than the one whose username and password are given
 * or stored in RegHelper. It can count them, list them, or clear their session keys. Each public
 * method first points the shared DependencyController connection at the server, port, user and
 * database from RegHelper. It then builds SQL text, with quotes doubled by EscapeSqlLiteral, and
 * runs it through a command executer. A row counts as the current user only when both name and
 * password match, and failures become false or null instead of exceptions.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Presentation.Starter.Updaters
{
    public class ActiveUsers
    {


        /// <summary>
        /// Returns true when the count of active rows with id above zero, excluding the given
        /// credentials, is not zero. For example, three active users including the current one give
        /// a count of 2 and true. An empty result yields false, and any exception is logged and
        /// also yields false.
        /// </summary>
        public static bool CheckUsers(string currentUsername, string currentPassword)
        {
            try
            {
                string serverAddress = RegHelper.DBServer;
                string serverPort = RegHelper.DBPort;
                string dbUserName = RegHelper.DBUser;
                string dbName = RegHelper.DBName;

                // Outside a terminal machine, or when no server is stored, the query always goes
                // to localhost.
                if (!RegHelper.IsTerminalMachine || String.IsNullOrEmpty(serverAddress))
                {
                    serverAddress = "localhost";
                }


                Data.DependencyController.Build.SetConnectionString(serverAddress,
                    serverPort, dbUserName, dbName);

                var sqlText = $"Select Count(*) as Count From ralsarel_tbl_kullanicilar Where id>0 and "
                    + $" kullanici_aktif = true and NOT( kullanici_adi = '{EscapeSqlLiteral(currentUsername)}' "
                    + $"and kullanici_sifre = '{EscapeSqlLiteral(currentPassword)}')";

                var result = Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand(sqlText, false);
                if (result.HasValue)
                {
                    if (result.FirstTable.Rows[0]["Count"].ToString().StringToInt() == 0) // Başka sistemde Aktif kullanıcı bulunmadı.
                    {
                        return false;
                    }
                    else // Aktif kullanıcı bulunuldu
                        return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Sets user_session_key to null on every row except the one matching the stored user's
        /// name and password, with no id or active filter. Returns true once the command has run,
        /// and false without logging on any exception. Uses RegHelper.DBServer as stored, with no
        /// localhost fallback.
        /// </summary>
        public static bool TerminateUserSessions()
        {
            try
            {
                var username =  RegHelper.CurrentAppUser;
                var password = RegHelper.CurrentAppUserPassword;

                string serverPort = RegHelper.DBPort;
                string dbUserName = RegHelper.DBUser;
                string dbName = RegHelper.DBName;

                Data.DependencyController.Build.SetConnectionString(RegHelper.DBServer,
                        serverPort, dbUserName, dbName);

                var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

                string sqlText = $"update ralsarel_tbl_kullanicilar set user_session_key = null where NOT (kullanici_adi ='" + EscapeSqlLiteral(username) +
                    "' and kullanici_sifre ='" + EscapeSqlLiteral(password) + "')";

                commandExecuter.ExecuteReaderCommand(sqlText, false);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// Selects only name and type columns for the other active users, then drops those mapped
        /// with is_deleted set. Returns null, not an empty list, when the reader has no value or
        /// anything throws.
        /// </summary>
        public static List<ralsarel_tbl_kullanicilar> GetActiveUsers()
        {
            try
            {
                var username = RegHelper.CurrentAppUser;
                var password = RegHelper.CurrentAppUserPassword;

                string serverPort = RegHelper.DBPort;
                string dbUserName = RegHelper.DBUser;
                string dbPassword = RegHelper.DBpassword;
                string dbName = RegHelper.DBName;

                Data.DependencyController.Build.SetConnectionString(RegHelper.DBServer,
                        serverPort, dbUserName, dbName);

                var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

                string sqlText = $"Select kullanici_adi,kullanici_tipi From ralsarel_tbl_kullanicilar Where id>0 and " +
                                 $"kullanici_aktif = true and NOT( kullanici_adi ='" + EscapeSqlLiteral(username) +
                    "' and kullanici_sifre ='" + EscapeSqlLiteral(password) + "')";

                var result = commandExecuter.ExecuteReaderCommand(sqlText, false);
                if (result.HasValue)
                    return MappingHelper.MapMultipleObject<ralsarel_tbl_kullanicilar>(result.FirstTable)
                        .Where(u => !u.is_deleted).Select(u => u).ToList();

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes, so O'Neil becomes O''Neil inside the quoted literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
