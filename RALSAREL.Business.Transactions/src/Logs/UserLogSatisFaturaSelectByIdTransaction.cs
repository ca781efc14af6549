/*
 * Returns all satis fatura log rows for one invoice id, mapped to ralsarel_view_satis_fatura_log
 * and placed as an array in an ObjectSelectAllResponse. A null or mistyped request skips the query
 * entirely and returns the new response untouched.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;

using System;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class UserLogSatisFaturaSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            
            if (request != null)
            {
                // If the request already carries a command executer, that executer is reused, so
                // this query runs through the caller's executer. Otherwise a new one is built.
                var commandExecuter = request.OpenCommandExecuter ?? Build.GetCommandExecuter(true);
                try
                {
                    var parameters = new ParameterBag();
                    parameters.AddNewParameter("_fatura_id", request.id);

                    ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_satis_fatura_log_select_by_faturaid", parameters);

                    if (resultBag.HasValue)
                    {
                        response.SelectedAllItem =
                            MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_fatura_log>(resultBag.FirstTable);
                        // Success is set only when the result has a value. A result without one
                        // leaves both SelectedAllItem and the flag as they were created.
                        response.IsTransactionSuccess = true;
                    }
                }
                catch (Exception)
                {
                    response.IsTransactionSuccess = false;
                }
            }


            return response;
        }
    }
}
