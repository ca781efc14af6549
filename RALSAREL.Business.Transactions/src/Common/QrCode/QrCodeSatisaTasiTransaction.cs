/*
 * Sends the code ids, their new location and the sale line id to the database in a single call and
 * reports only whether that call completed. Every failure inside the try is reported as a false
 * success flag without logging or rethrowing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    /// <summary>
    /// Moves the given codes to a sale line and sets where they now are.
    /// </summary>
    public class QrCodeSatisaTasiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null here, and the null access on the next lines
            // falls inside the try, so it ends as a false flag.
            QrCodeSatisaTasiRequest TransactionRequestMock = RequestMessage as QrCodeSatisaTasiRequest;
            QrCodeSatisaTasiResponse ResponseMessage = new QrCodeSatisaTasiResponse();

            // The executer is fetched outside the try, so an error here reaches the caller instead
            // of the response.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameter("_qr_id_list", TransactionRequestMock.qr_kod_id_list, false);
                CommandParams.AddNewParameter("_bulundugu_yer", TransactionRequestMock.bulundugu_yer, false);
                CommandParams.AddNewParameter("_satis_fatura_kalem_id", TransactionRequestMock.satis_fatura_kalem_id, false);

                // No result is read, so a call that changes no rows still reports success.
                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_kod_satisa_tasi", CommandParams);

                ResponseMessage.IsTransactionSuccess = true;
            }
            catch   
            {
                // No exception detail is kept, so the cause of a failure is lost.
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
