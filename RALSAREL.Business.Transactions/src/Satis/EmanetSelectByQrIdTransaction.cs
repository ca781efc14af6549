/*
 * Fetches one ralsarel_tbl_emanet record by QR id: the request's id goes to the stored function
 * fun_emanet_select_by_qr_id, and the first returned row is mapped into the response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Satis
{
    public class EmanetSelectByQrIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_qr_id", request.id);
                var result = commandExecuter.ExecuteSpReader("fun_emanet_select_by_qr_id", parameterBag);
                // Success is set before rows are checked, so a QR id with no match still succeeds
                // with SelectedByIdItem left unset, and any rows after the first are ignored.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.SelectedByIdItem =
                            MappingHelper.MapSingleObject<ralsarel_tbl_emanet>(result.FirstTable.Rows[0]);
                }
            }
            catch
            {
                // Any exception, including the null request produced when the message is not an
                // ObjectSelectByIdRequest, ends as a plain failure with no error text.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
