/*
 * Loads one deleted sales invoice record by invoice id. The request id goes to a stored function
 * and, when rows come back, the first row is mapped onto the deleted-sales view and returned as
 * the selected item. When nothing comes back, the selected item stays unset but the call still
 * counts as successful; any exception reports failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SilinenSatisFaturaSelectByFaturaId : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();

            int faturaId = request.id;

            var cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                var parmDeleted = new ParameterBag();
                parmDeleted.AddNewParameter("_fatura_id", request.id);

                ResultBag rbDeleted = cmd.ExecuteSpReader("fun_satis_fatura_silinen_by_faturaid_select", parmDeleted);
                if (rbDeleted.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    response.SelectedByIdItem = rbDeleted.FirstTable.Rows[0].MapSingleObject<ralsarel_view_satis_liste_silinenler>();
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
