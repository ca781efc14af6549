/*
 * Marks the session user as active by updating the ralsarel_tbl_kullanicilar row whose name and
 * password match the session values, setting its session key and last active time. The SQL is
 * built as text, so each session value passes through EscapeSqlText first. Errors from executing
 * the update are logged, while errors while building the command only mark the response failed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciAktiflestirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            BaseBusinessResponse response = new BaseBusinessResponse();
            try
            {
                ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
                // {0} and {1} fill the WHERE clause; {2} and {3} fill the SET clause. The time
                // string is parsed on the database side by to_timestamp with the given pattern.
                string updateComand = string.Format("UPDATE ralsarel_tbl_kullanicilar " +
                    "SET user_session_key = '{2}',last_active_date = to_timestamp('{3}', 'yyyy-MM-dd HH24:MI:SS')," +
                    "kullanici_aktif = 'true' WHERE kullanici_adi = '{0}' AND kullanici_sifre = '{1}'",
                    EscapeSqlText(RalsarelSession.UserName), EscapeSqlText(RalsarelSession.UserPassword), EscapeSqlText(Convert.ToString(RalsarelSession.SessionGuid)), DateTime.Now.ToString("yyyy-MM-dd HH:m:s"));
                try
                {
                    // Success is taken from the result's IsValid flag, not merely from the absence
                    // of an exception.
                    response.IsTransactionSuccess = command.ExecuteReaderCommand(updateComand, false).IsValid;
                }
                catch (Exception ex)
                {
                    response.IsTransactionSuccess = false;
                    SystemHelpers.SaveLogs(ex.Message + Environment.NewLine + ex.StackTrace);
                }

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s and stays inside its quoted SQL
        /// literal. Null is returned as null, which string.Format writes as an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }
    }
}
