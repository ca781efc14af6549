/*
 * Fetches the QR code records matching a global trade number and serial number through the stored
 * procedure fun_renklirecete_qrcode_select and returns every row of the first table as a list. A
 * query that completes counts as success even when no rows come back. Failures are logged through
 * the optional logger and reported as an unsuccessful response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class RenkliReceteQrConvertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // gelen mesaj request a çevrilir.
            var requestMessage = RequestMessage as RenkliReceteQrConverObjectsRequest;
            var response = new RenkliReceteQrConverObjectsResponse();

            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                // sp parametreleri ayarlanır.
                var paramBag = new ParameterBag();
                // The two request values are bound to the procedure's _global_ticaret_num and
                // _seri_num parameters.
                paramBag.AddNewParameter("_global_ticaret_num", requestMessage.global_ticaret_num);
                paramBag.AddNewParameter("_seri_num", requestMessage.seri_num);
                var result = commandExecutor.ExecuteSpReader("fun_renklirecete_qrcode_select", paramBag);

                // Success is set before the result is examined, so an empty result still succeeds
                // and QRCodeList keeps the response's initial value.
                response.IsTransactionSuccess = true;
                // gelen değer boş değilse
                if (result.HasValue)
                {
                    // Every row of the first table is mapped, then converted to a list for the
                    // response.
                    var QRCode = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable);
                    response.QRCodeList = QRCode.ToList();
                }
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The null-conditional call skips logging when no logger is attached, so the
                // exception is still swallowed.
                Logger?.Error("[RenkliReceteQrConvertTransaction] Karekodların sistemde olup olmadığı kontrol edilirken bir hata ile karşılaşıldı. ex: {0}", ex);
            }
            return response;
        }
    }
}
