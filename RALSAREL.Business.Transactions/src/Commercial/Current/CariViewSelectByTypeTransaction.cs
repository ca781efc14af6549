/*
 * Lists current-account view rows of one type by passing the request's type as "_cari_tipi" to
 * fun_cari_view_selectbytip. The rows are mapped into an array of ralsarel_view_cari. Unlike the
 * other lookups here, an exception is rethrown to the caller.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariViewSelectByTypeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as ObjectSelectByTypeRequest;
            var responseMessage = new ObjectSelectAllResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameter = new ParameterBag();
                parameter.AddNewParameter("_cari_tipi", requestMessage.type);

                // The request must be an ObjectSelectByTypeRequest, since any other type becomes
                // null and throws when its type is read.
                var resultBag = commandExecuter.ExecuteSpReader("fun_cari_view_selectbytip", parameter);

                if (resultBag.HasValue)
                {
                    responseMessage.SelectedAllItem = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_cari>(resultBag.FirstTable);

                }

                // Success is set even when no rows come back, leaving SelectedAllItem unassigned.
                responseMessage.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                // The flag is set on a response that is never returned, because rethrowing sends
                // the exception to the caller instead.
                throw;
            }

            return responseMessage;

        }
    }
}
