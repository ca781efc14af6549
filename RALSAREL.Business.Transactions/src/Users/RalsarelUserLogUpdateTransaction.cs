/*
 * Updates one user log row. The request's UpdateItem is cast to ralsarel_tbl_user_log, turned into
 * parameters by ParameterHelper.UpdateParametersBuilder and passed to a database function. The
 * call's result is not read.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Users
{
    public class RalsarelUserLogUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // This runs before the try, so a null request throws to the caller. An UpdateItem of
            // any other type yields a null user_log.
            ralsarel_tbl_user_log user_log = request.UpdateItem as ralsarel_tbl_user_log;

            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = ParameterHelper.UpdateParametersBuilder.Build(user_log);
               
                commandExecuter.ExecuteSpReader("fun_user_log_update", parameters);
                response.IsTransactionSuccess = true;
                // This echoes the object that was sent, not a row read back from the database.
                response.UpdatedItem = user_log;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
