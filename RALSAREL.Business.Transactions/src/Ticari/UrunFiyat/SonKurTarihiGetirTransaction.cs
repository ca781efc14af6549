/*
 * Reads the latest date returned by fun_kur_son_kur_getir into SonKurTarih, and uses a fixed
 * fallback date when the function returns no rows.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.ProductPrice;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using System;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    public class SonKurTarihiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SonKurTarihGetirResponse response = new SonKurTarihGetirResponse();
            try
            {
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                var result = commandExecuter.ExecuteSpReader("fun_kur_son_kur_getir");
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    DateTime temp;
                    // If the first cell does not parse as a date, TryParse leaves temp at
                    // DateTime.MinValue, so SonKurTarih gets that value instead of the fallback.
                    // Parsing follows the current culture.
                    DateTime.TryParse(result.FirstTable.Rows[0][0].ToString(),out temp);
                    response.SonKurTarih = temp;
                }
                else
                {
                    // The fallback is used only when the result has no value.
                    response.SonKurTarih = new DateTime(1980, 1, 1);
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

                return response;
            }
    }
}
