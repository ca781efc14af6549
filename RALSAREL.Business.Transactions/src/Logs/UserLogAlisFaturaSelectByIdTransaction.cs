/*
 * Fetches alis fatura log rows for a list of invoice ids. The whole id list goes to a database
 * function as a single parameter, and every row of the first returned table is mapped to
 * ralsarel_view_alis_fatura_log and returned as a list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;

using System;
using System.Linq;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class UserLogAlisFaturaSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdListRequest request = RequestMessage as ObjectSelectByIdListRequest;
            ObjectSelectByIdListResponse response = new ObjectSelectByIdListResponse();

            var commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_fatura_id_list", request.IdList);

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_alis_fatura_log_select_by_faturaidlist", parameters);

                // Success is set only inside this branch. When the result has no value, the flag
                // keeps whatever the new response started with and SelectedByIdListItem stays
                // unset; an exception sets the flag false explicitly.
                if (resultBag.HasValue)
                {
                    response.SelectedByIdListItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_alis_fatura_log>(resultBag.FirstTable)
                            .ToList();
                    response.IsTransactionSuccess = true;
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
