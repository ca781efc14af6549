/*
 * Fetches the application routes of one product. The id from an ObjectSelectByIdRequest goes to a
 * database function, and the rows are mapped into an array of ralsarel_view_mustahzar_uygulama_yol
 * stored in SelectedByIdItem.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class GetMustahzarUygulamaYoluTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                // A null or other-typed request skips the call entirely and returns a response
                // whose success flag was never set, without raising an error.
                if (request != null)
                {
                    bag.AddNewParameter("_urun_id", request.id);
                    var result = executer.ExecuteSpReader("fun_uygulama_yol_select_by_urun_id", bag);
                    // Success is set only when rows come back. An empty result leaves the flag at
                    // its initial value, whereas a thrown error sets it false explicitly.
                    if (result.HasValue)
                    {
                        response.IsTransactionSuccess = true;
                        response.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_uygulama_yol>(result.FirstTable);
                    }
                }
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
