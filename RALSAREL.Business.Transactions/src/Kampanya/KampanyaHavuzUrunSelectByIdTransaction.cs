/*
 * Lists the havuz products of one kampanya. The kampanya id goes to a database function, and each
 * row of the first returned table is mapped to a ralsarel_view_mustahzar_static_data object.
 * Unlike the insert and delete transactions, it declares no FunctionType or OperationType of its
 * own.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaHavuzUrunSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KampanyaHavuzUrunSelectRequest request = requestMessage as KampanyaHavuzUrunSelectRequest;
            KampanyaHavuzUrunSelectResponse response = new KampanyaHavuzUrunSelectResponse();

            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_kampanya_id", request.KampanyaId);

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_kampanya_havuz_urun_select_by_kampanya_id", parameters);

                // If the result has no value, HavuzUrunleri stays as the response created it, yet
                // the transaction still reports success. Only an exception marks failure, and a
                // null or mistyped request is caught the same way.
                if (resultBag.HasValue)
                {
                    response.HavuzUrunleri = MappingHelper.MapMultipleObject<ralsarel_view_mustahzar_static_data>(resultBag.FirstTable)
                        .ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {  
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
