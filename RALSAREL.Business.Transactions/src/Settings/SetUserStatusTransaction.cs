/*
 * Updates a user's active state and returns the user's id and type: an UPDATE on
 * ralsarel_tbl_kullanicilar sets kullanici_aktif, stamps last_active_date and clears
 * user_session_key for the row matching user name, password and session key, then a SELECT reads
 * id and kullanici_tipi by user name and password alone.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SetUserStatusTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SetUserStatusRequest Request = RequestMessage as SetUserStatusRequest;
            SetUserStatusResponse Response = new SetUserStatusResponse();
            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // Inserted unquoted, so only the literals true or false reach the SQL.
                string Status = "false";
                if (Request.Status)
                {
                    Status = "true";
                }
                // Local time with unpadded minutes and seconds: 14:05:07 is written as 14:5:7.
                string SetSql = string.Format(@"UPDATE ralsarel_tbl_kullanicilar SET kullanici_aktif = {2} , last_active_date = to_timestamp('{3}','yyyy-MM-dd HH24:MI:SS') , user_session_key = '' WHERE kullanici_adi = '{0}' AND kullanici_sifre = '{1}' AND user_session_key= '{4}'", EscapeSqlValue(Request.UserName), EscapeSqlValue(Request.UserPassword), Status, DateTime.Now.ToString("yyyy-MM-dd HH:m:s"), EscapeSqlValue(Request.UserGuid));
                CommandExecuter.ExecuteCommandNonReader(SetSql);
                // The read does not depend on the update: it finds the user even when no row was
                // updated, for example when the session key did not match.
                string RetrieveSql = string.Format(@"SELECT id,kullanici_tipi FROM ralsarel_tbl_kullanicilar WHERE kullanici_adi = '{0}' AND kullanici_sifre = '{1}'", EscapeSqlValue(Request.UserName), EscapeSqlValue(Request.UserPassword));
                var resultBag = CommandExecuter.ExecuteReaderCommand(RetrieveSql);
                if (resultBag.HasValue)
                {
                    int UserId;
                    // TryParse leaves 0 when a cell cannot be parsed; without a row, UserId and
                    // UserType keep the response defaults.
                    int.TryParse(resultBag.FirstTable.Rows[0][0].ToString(),out UserId);
                    Response.UserId = UserId;
                    int UserType;
                    int.TryParse(resultBag.FirstTable.Rows[0][1].ToString(), out UserType);
                    Response.UserType = UserType;
                }
                // Set once both statements ran without an exception, whether or not any row
                // matched.
                Response.IsSucceed = true;
            }
            catch
            {
                Response.IsSucceed = false;
            }

            return Response;
        }

        /// <summary>
        /// Turns a value into SQL string text by doubling its single quotes, so ab'c becomes ab''c.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
