/*
 * Lists the QR records attached to one invoice id. fun_satis_qr_select is called with
 * request.faturaId, every row of its first table is mapped to ralsarel_tbl_qr_kod, and the list is
 * returned on qrList. Any exception marks the response failed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetQrCodesTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetQRCodesRequest;
            var response = new GetQRCodesResponse();
            // Starts empty, so when the call returns no value, qrList is set to an empty list
            // rather than left unset.
            List<ralsarel_tbl_qr_kod> QrCodeList = new List<ralsarel_tbl_qr_kod>();
            List<ralsarel_tbl_qr_kod> ResultQrCodeList = new List<ralsarel_tbl_qr_kod>();

            // This line is outside the try, so a request of the wrong type (null from the as cast)
            // throws to the caller. An executer already on the request is reused instead of
            // building one.
            var commandExecuter = request.OpenCommandExecuter == null ? Build.GetCommandExecuter() : request.OpenCommandExecuter;

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_fatura_id", request.faturaId);
                var result = commandExecuter.ExecuteSpReader("fun_satis_qr_select", parameters);

                if (result.HasValue)
                {
                    QrCodeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable).ToList();
                }

                ResultQrCodeList.AddRange(QrCodeList);

                response.qrList = ResultQrCodeList;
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
