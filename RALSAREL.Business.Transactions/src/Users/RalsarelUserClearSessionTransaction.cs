/*
 * Marks a user inactive in ralsarel_tbl_kullanicilar when the name, the password and the current
 * session key all match. It first points the data layer's connection at the server, port, user and
 * database read through RegHelper. It then builds a literal UPDATE statement and runs it with
 * ExecuteCommandNonReader.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class RalsarelUserClearSessionTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ClearUserSessionResponse response = new ClearUserSessionResponse();

            try
            {

                ClearUserSessionRequest request = RequestMessage as ClearUserSessionRequest;

                var server = RegHelper.DBServer;
                var port = RegHelper.DBPort;
                var user = RegHelper.DBUser;
                var dbName = RegHelper.DBName;
                // This runs before the executer is obtained below, so the executer is created
                // after these connection settings are applied.
                Data.DependencyController.Build.SetConnectionString(server, port, user, dbName);

                // Each single quote is doubled, which is how SQL writes a quote inside a string
                // literal. A null name or password stays null through ?.
                string userName = request.username?.Replace("'", "''");
                string password = request.password?.Replace("'", "''");

                // The session key is the current RalsarelSession.SessionGuid, so only a row tied
                // to this running session matches.
                string sql = $@"UPDATE ralsarel_tbl_kullanicilar SET kullanici_aktif = false
                                    WHERE kullanici_adi = '{userName}' and kullanici_sifre='{password}' and user_session_key='{RalsarelSession.SessionGuid.ToString()}';";


                var executer = Data.DependencyController.Build.GetCommandExecuter();
                executer.ExecuteCommandNonReader(sql);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
