/*
 * Reads the equivalence group rows of one product by calling the database function
 * fun_mustahzar_esgrup_select_byid with the request id. On success, the rows come back as an array
 * of ralsarel_tbl_mustahzar_esgrup and IsTransactionSuccess is true. Otherwise the response keeps
 * a single empty object and is not marked successful. Callers such as the group stock transaction
 * read the array only when the response is marked successful.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarEsDegerSelectByIdTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as ObjectSelectByIdRequest;
            var result = new ObjectSelectByIdResponse();
            var objItem = new ralsarel_tbl_mustahzar_esgrup();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            int Id = 0;
            try
            {
                Id = req.id;
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", Id);
                var execResult = executer.ExecuteSpReader("fun_mustahzar_esgrup_select_byid", parameterBag);

                // Placed before the result check, so an empty result carries a lone empty object
                // rather than an array.
                result.SelectedByIdItem = objItem;

                if (execResult.HasValue)
                {
                    // The item type changes to an array here; only this path marks success.
                    result.SelectedByIdItem = execResult.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_esgrup>();
                    result.IsTransactionSuccess = true;
                }

            }
            catch
            {
               
            }

            return result;
        }
    }
}
