/*
 * Asks a stored function whether a sale, identified by its id, has QR code information, and
 * returns the answer as the success flag. The first column of the first row is read as text and
 * parsed as a boolean. A missing result or any exception leaves or sets the flag false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaQrCodeKontrol : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter("_satis_id", request.id);
                var data = manager.ExecuteSpReader("fun_satis_qrcode_bilgi", hBag);
                if (data.HasValue)
                {

                    bool qr_degeri_bilgisi;
                    // bool.TryParse accepts only "True" or "False" ignoring case, so a value such
                    // as "1" or an empty string parses as false.
                    bool.TryParse(data.FirstTable.Rows[0][0].ToString(), out qr_degeri_bilgisi);
                    response.IsTransactionSuccess = qr_degeri_bilgisi;
                }
            }
            catch
            {
                // This catch has no exception type, so every exception, including a null request,
                // ends as a false answer.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
