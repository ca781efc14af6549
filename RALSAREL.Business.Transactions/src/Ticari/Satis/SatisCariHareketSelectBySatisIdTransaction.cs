/*
 * Reads the account movements linked to a sales invoice by passing the request's id to the stored
 * procedure fun_satis_cari_hareket_select. Every row of the first table is mapped into
 * SelectedByIdItem. A call that completes counts as success even when no movement exists.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisCariHareketSelectBySatisIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The generic select-by-id request and response are used, so the id is interpreted
            // here as the sales invoice id.
            var selectRequest = requestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_satis_fatura_id", selectRequest.id);
                var result = commandExecutor.ExecuteSpReader("fun_satis_cari_hareket_select", parameters);
                // Success is set before checking the result, so an empty result leaves
                // SelectedByIdItem at its initial value yet still reports success.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    // eğer result boş değilse ilk tablo mapleme için gönderilir.
                    response.SelectedByIdItem = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hareket_v2>(result.FirstTable);
                }
            }
            catch
            {
                // The exception is swallowed without a log entry.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
