/*
 * Looks up one stored QR record by its four parts. The request's karekod_eleman fields go as
 * parameters to fun_qr_kod_get_info, and the first returned row is mapped to ralsarel_tbl_qr_kod
 * and placed on the response. A call that returns no value still counts as success, with
 * karekod_eleman left unset by this method.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetQrCodeInfoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetQrKodInfoRequest;
            var response = new GetQrKodInfoResponse();
            // This line runs outside the try block. If the request is not a GetQrKodInfoRequest,
            // the as cast gives null, and the exception goes to the caller instead of producing a
            // failed response. An OpenCommandExecuter already on the request is reused.
            var commandExecuter = request.OpenCommandExecuter == null ? Build.GetCommandExecuter() : request.OpenCommandExecuter;
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_global_ticaret_numarasi", request.karekod_eleman.global_ticaret_numarasi);
                parameters.AddNewParameter("_miad", request.karekod_eleman.miad);
                parameters.AddNewParameter("_parti_numarasi", request.karekod_eleman.parti_numarasi);
                parameters.AddNewParameter("_seri_numarasi", request.karekod_eleman.seri_numarasi);
                var result = commandExecuter.ExecuteSpReader("fun_qr_kod_get_info", parameters);

                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    var QRCode = MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(result.FirstTable.Rows[0]);

                    response.karekod_eleman = QRCode;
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
