/*
 * Fetches one collection screen row by id through a stored function and maps the first returned
 * row to the selected item. An empty result still counts as success, with no item set; any
 * exception reports failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatSelectBySatisIdlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest requestResult = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag pr = new ParameterBag();
                pr.AddNewParameter("_id", requestResult.id);

                ResultBag rb = cmd.ExecuteSpReader("fun_kasa_tahsilat_select_satis_fatura_by_id", pr);

                response.IsTransactionSuccess = true;

                if (rb.HasValue)
                {
                    // Only the first row is mapped; any other rows are ignored.
                    response.SelectedByIdItem = rb.FirstTable.Rows[0].MapSingleObject<ralsarel_view_kasa_tahsilat_ekran>();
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
