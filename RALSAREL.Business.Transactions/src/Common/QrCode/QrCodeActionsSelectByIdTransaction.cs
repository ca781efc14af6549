/*
 * Returns the movement history of one QR code. A code without an id (qr_code_id 0) is first
 * resolved through GetKarekodIdTransaction, and the id found is written into the request object. A
 * lookup that fails returns an empty history marked as successful. Otherwise one database function
 * is queried by id and its rows are mapped into the action list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeActionsSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QrCodeActionsSelectByIdObjectsRequest TransactionRequestMock = RequestMessage as QrCodeActionsSelectByIdObjectsRequest;
            QrCodeActionsSelectByIdObjectsResponse ResponseMessage = new QrCodeActionsSelectByIdObjectsResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Zero means the caller did not know the record id, so the code's other fields are
                // used to find it.
                if (TransactionRequestMock.QrKod.qr_code_id == 0)
                {
                    GetQRKodIdByQRKodRequest _GetQRKodIdByQRKodRequest = new GetQRKodIdByQRKodRequest()
                    {
                         karekod_eleman = TransactionRequestMock.QrKod
                    };
                    var _GetQRKodIdByQRKodResponse = new Ticari.Satis.GetKarekodIdTransaction()
                        .ExecuteTransaction(_GetQRKodIdByQRKodRequest) as GetQRKodIdByQRKodResponse;

                    if (_GetQRKodIdByQRKodResponse != null && _GetQRKodIdByQRKodResponse.IsTransactionSuccess)
                    {
                        // This changes the caller's request object as well as the id used below.
                        TransactionRequestMock.QrKod.qr_code_id = _GetQRKodIdByQRKodResponse.karekod_eleman.qr_code_id;
                    }
                    else
                    {
                        // An unknown code is treated as having no history, not as an error, so
                        // callers get an empty list and success.
                        ResponseMessage.QrActionList = new List<ralsarel_tmp_qr_hareket>();
                        ResponseMessage.IsTransactionSuccess = true;
                        return ResponseMessage;
                    }
                }

                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameter("_qr_code_id", TransactionRequestMock.QrKod.qr_code_id, false);
                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_hareket_selectbyid", CommandParams);

                if (CommandResultBag.HasValue)
                {
                    // With no rows, QrActionList is not assigned here, unlike the early return
                    // above, which sets an empty list.
                    ResponseMessage.QrActionList = CommandResultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tmp_qr_hareket>().ToList();
                }

                ResponseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
