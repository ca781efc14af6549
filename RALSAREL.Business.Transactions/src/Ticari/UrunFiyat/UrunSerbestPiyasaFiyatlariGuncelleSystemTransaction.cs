/*
 * Runs fun_urun_serbest_piyasa_kontrol_fiyat_uygula with no parameters and ignores its result, so
 * success means only that the call finished without throwing.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.ProductPrice;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    public class UrunSerbestPiyasaFiyatlariGuncelleSystemTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Only IsTransactionSuccess and ErrorMessageText are set on this response.
            UrunSerbestPiyasaKontrolFiyatGuncellemeObjectsResponse response = new UrunSerbestPiyasaKontrolFiyatGuncellemeObjectsResponse();

            try
            {
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                var resultProduct = commandExecuter.ExecuteSpReader("fun_urun_serbest_piyasa_kontrol_fiyat_uygula");
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                // On failure the exception message goes into ErrorMessageText, and the exception
                // is logged when a Logger is set.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                this.Logger?.Error($"[UrunSerbestPiyasaKontrolFiyatlariGuncelleTransaction] Serbest Piyasa Ürün - Fiyat Kontrol işlemleri sırasında hata oluştu:", ex);
            }

            return response;
        }
    }
}
