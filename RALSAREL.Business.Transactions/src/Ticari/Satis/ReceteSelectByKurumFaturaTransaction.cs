/*
 * Runs the stored function fun_kurum_fatura_select_recete_list with the requested invoice id and
 * maps its first result table into an array of prescription report rows for the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class ReceteSelectByKurumFaturaTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Returns every prescription row tied to the institution invoice whose id is in the
        /// request.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If the request is not an ObjectSelectByIdRequest, this is null, and reading its id
            // inside the try throws into the catch, so the call reports failure.
            var requestMessage = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectAllResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_kurum_fatura_id", requestMessage.id);
                var Result = commandExecutor.ExecuteSpReader("fun_kurum_fatura_select_recete_list", parameters);
                if (Result.HasValue)
                {
                    // Every row of the first table is mapped, not only the first, so one invoice
                    // can return many prescriptions.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_recete_rapor>(Result.FirstTable);
                }
                // An invoice with no prescriptions still reports success, with SelectedAllItem
                // left unset.
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {

                // The exception detail is dropped here, so callers see only a false
                // IsTransactionSuccess with no items.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
