/*
 * Looks up a single QR record by trade number and serial number through fun_medula_qr_selectbyqr
 * and returns it as SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;
namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaQrSelectbyQrTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // The request type here is MajistralQrSelectbyQRRequest, and a request of any other
            // type becomes null and fails inside the try block.
            var request = RequestMessage as MajistralQrSelectbyQRRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The request's gln value is what is passed as the _gtin parameter.
                parameterBag.AddNewParameter("_gtin", request.gln, false);
                parameterBag.AddNewParameter("_seri_no", request.seri_no, false);

                var result = db.ExecuteSpReader("fun_medula_qr_selectbyqr", parameterBag);
                if (result.HasValue)
                {

                    // Only the first row is mapped, and any further rows for the same pair are
                    // ignored; with no result SelectedByIdItem stays unassigned while success is
                    // still true.
                    response.SelectedByIdItem = result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_qr_kod>();
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // A null request or a failing call gives false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
