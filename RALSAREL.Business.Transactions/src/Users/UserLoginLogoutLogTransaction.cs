/*
 * Writes a login, logout or other session event for the current user to
 * fun_user_log_loginout_insert. The user id comes from RalsarelSession rather than from the
 * request, and the computer name comes from Environment.MachineName. The request supplies only the
 * event type and an explanation text.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Common.StaticData.Session;
using System;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Users
{
    public class UserLoginLogoutLogTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as UserLoginLogoutLogRequest;
            var response = new RALSAREL.Common.BusinessMessages.Logs.UserLoginLogoutLogResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag paramBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                paramBag.AddNewParameter("_user_id", RalsarelSession.UserId);

                // LogType is turned into the stored operation code: Login gives 35, Logout gives
                // 36, and any other value gives 38. A null request throws on this check, inside
                // the try.
                int operationType = 0;
                if (request.LogOpType == LogType.Login)
                    operationType = 35;
                else if (request.LogOpType == LogType.Logout)
                    operationType = 36;
                else
                    operationType = 38;

                paramBag.AddNewParameter("_operation_type", operationType);
                // MachineName is the NetBIOS name of the computer running this process, so the log
                // records where the code ran.
                string computerName = System.Environment.MachineName;
                // Aciklama is sent under _aciklama_logout for every event type, not only for
                // logouts.
                paramBag.AddNewParameter("_aciklama_logout", request.Aciklama);
                paramBag.AddNewParameter("_computer_name", computerName);


                var result = executer.ExecuteSpReader("fun_user_log_loginout_insert", paramBag);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
