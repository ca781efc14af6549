/*
 * Records one user action. The fields of the request's UserLog are sent to a database function,
 * together with the current User's id and the name of the machine running this code. Success is
 * reported only when the function returns a value, and the response then echoes the same UserLog
 * object. Database errors are written to this class's logger before the failure flag is set.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Logs;
using RALSAREL.Common.Objects.Logs;
using System;

using RALSAREL.Common.StaticData;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Logs
{
    public class UserLogInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// In a static field initializer, GetCurrentMethod returns the type initializer, so
        /// DeclaringType is this class and the logger is named after it. One logger is shared by
        /// all instances.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            UserLogRequest request = requestMessage as UserLogRequest;
            UserLogResponse response = new UserLogResponse();

            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var logObj = request.UserLog;

                var parameters = new Data.DBExecuter.DBHelpers.ParameterBag();

                // The user id comes from the transaction's User, not from logObj, so any user id
                // the UserLog carries is not sent.
                parameters.AddNewParameter("_user_id", User.UserId);
                parameters.AddNewParameter("_log_date", logObj.log_date);
                parameters.AddNewParameter("_operation_type", logObj.operation_type);
                parameters.AddNewParameter("_target_id", logObj.target_id);
                parameters.AddNewParameter("_transaction_name", logObj.transaction_name);
                parameters.AddNewParameter("_aciklama", logObj.aciklama);
                parameters.AddNewParameter("_log_time", logObj.log_time);
                parameters.AddNewParameter("_obj_name", logObj.obj_name);
                parameters.AddNewParameter("_obj_price", logObj.obj_price);
                parameters.AddNewParameter("_other", logObj.other);
                parameters.AddNewParameter("_pasif", logObj.pasif);
                // This is the name of the host executing the transaction, which may differ from
                // the machine where the action was taken.
                parameters.AddNewParameter("_computer_name", Environment.MachineName);

                var logInsertResult = commandExecuter.ExecuteSpReader("fun_user_log_insert", parameters);

                if (logInsertResult.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.UserLog = request.UserLog;
                }
            }
            catch (Exception ex)
            {
                log.Error("[UserLogInsertTransaction] Veritabanı işlemi hatası:" ,ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
