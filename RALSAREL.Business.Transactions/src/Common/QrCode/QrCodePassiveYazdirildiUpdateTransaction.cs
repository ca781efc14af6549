/*
 * Sets the printed flag to the request's value for every QR code in the request's id list, through
 * one database function. The result is not read, so success means only that the call did not
 * throw. Failures are logged through Logger when one is set.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodePassiveYazdirildiUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QrCodePassiveYazdirildiUpdateRequest TransactionRequestMock = RequestMessage as QrCodePassiveYazdirildiUpdateRequest;
            QrCodePassiveYazdirildiUpdateResponse ResponseMessage = new QrCodePassiveYazdirildiUpdateResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameter("_id_list", TransactionRequestMock.IdList, false);
                CommandParams.AddNewParameter("_yazdirildi", TransactionRequestMock.Yazdirildi, false);

                // The result bag is unused, and success does not confirm that any row was updated.
                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_kod_pasif_yazdirildi_guncelle", CommandParams);

                ResponseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                ResponseMessage.IsTransactionSuccess = false;
                // When Logger is null, a failure leaves no log entry and shows only the false
                // flag.
                this.Logger?.Error($"[QrCodePassiveYazdirildiUpdateTransaction] işleminde hata oluştu.", ex);
            }

            return ResponseMessage;
        }
    }
}
