/*
 * Checks whether a QR code already exists by sending its four parts to fun_qr_code_check_contains
 * and reading the first result cell as a count. Mevcut is set only when that cell is something
 * other than "0".
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class QRKodMevcutKontrolTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QRKodMevcutKontrolRequest request = RequestMessage as QRKodMevcutKontrolRequest;
            QRKodMevcutKontrolResponse response = new QRKodMevcutKontrolResponse();
            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // All four parts are read from request.QRKod, so the request must carry a QRKod
                // object.
                parameterBag.AddNewParameter("_global_ticaret_numarasi", request.QRKod.global_ticaret_numarasi);
                parameterBag.AddNewParameter("_miad", request.QRKod.miad);
                parameterBag.AddNewParameter("_parti_numarasi", request.QRKod.parti_numarasi);
                parameterBag.AddNewParameter("_seri_numarasi", request.QRKod.seri_numarasi);

                var result = Executer.ExecuteSpReader("fun_qr_code_check_contains", parameterBag);

                // When no table comes back, neither flag is set here, so IsTransactionSuccess
                // keeps its initial value.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // The cell is compared as a string, so any value other than exactly "0", such
                    // as "1" or "3", marks the code as present.
                    if (result.FirstTable.Rows[0][0].ToString() != "0")
                    {
                        // When nothing matches, Mevcut stays false while IsTransactionSuccess is
                        // still true, so a not-found result can be told apart from a failure
                        // by this flag.
                        response.Mevcut = true;
                    }
                }
            }
            catch
            {
                // The bare catch turns any exception into a failed response without logging it.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
