/*
 * Looks up the SMS information for one hasta. It takes the id from an ObjectSelectByIdRequest and
 * passes it as _hasta_id to fun_hasta_sms_bilgi_select_by_hasta_id, then maps the first returned
 * row onto SelectedByIdItem as a ralsarel_view_sms_hasta_bilgi.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
namespace RALSAREL.Business.Transactions.SMS.HastaSmsBilgi
{
    public class HastaSmsBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {

            // A request of any other type yields null here, and the method then returns a new
            // response without calling the database.
            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            if (request != null)
            {
                ICommandExecuter executer = Build.GetCommandExecuter(true);
                try
                {
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_hasta_id", request.id);
                    var result = executer.ExecuteSpReader("fun_hasta_sms_bilgi_select_by_hasta_id", parameters);
                    // When no rows come back, SelectedByIdItem stays unset but the transaction
                    // still counts as successful below.
                    if (result.HasValue)
                    {
                        // Only the first row is mapped; any further rows are ignored.
                        response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_view_sms_hasta_bilgi>(result.FirstTable.Rows[0]);
                    }
                    response.IsTransactionSuccess = true;
                }
                catch (Exception)
                {
                    // Any exception from the call or the mapping is swallowed and reported only
                    // through this flag.
                    response.IsTransactionSuccess = false;
                }
            }
            return response;

        }
    }
}
