/*
 * Records payments for batches of prescriptions by calling the stored procedure
 * fun_cari_hasta_toplu_aktarim_odeme_ayarla up to twice. One call covers the credit-card list with
 * payment type 1, and one covers the cash list with type 0. Both calls carry the requesting user's
 * id and the same flag for resetting earlier payments. The credit-card call runs first; if it
 * throws, the cash call is skipped and the response fails with the exception logged. When both
 * lists are null or empty, no procedure runs and the response reports success.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// reçetelere ödeme ekleme/düzenleme işlemleri için transaction
    /// </summary>
    public class TopluAktarimOdemeDuzenleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The function and operation types classify this transaction as a sales edit under the
        /// selling function.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.SATIS_YAPMA;
            }
        }


        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.SATIS_DUZENLEME;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null, and the list check in the try block then
            // throws, giving a logged failure.
            var requestMessage = RequestMessage as TopluAktarimOdemeDuzenleRequest;
            var response = new TopluAktarimOdemeDuzenleResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                // kredi kartı ile ödeme alıyor ise
                if (requestMessage.KrediKartiKaydedilecekReceteler != null && requestMessage.KrediKartiKaydedilecekReceteler.Count > 0)
                {
                    // Each branch builds its own parameter bag, so the two calls share no
                    // parameters.
                    var parameters = new ParameterBag();
                    parameters.AddNewParameter("_recete_no_list", requestMessage.KrediKartiKaydedilecekReceteler);
                    // Payment type 1 marks these prescriptions as paid by credit card; the cash
                    // branch below passes 0.
                    parameters.AddNewParameter("_odeme_tipi", 1);
                    // The user id comes from the uncast base request, so it is available even
                    // though the cast request is used for the lists.
                    parameters.AddNewParameter("_user_id", RequestMessage.RequestUser.UserId);
                    parameters.AddNewParameter("_onceki_odemeleri_sifirla", requestMessage.OncekiIslemleriSifirla);
                    commandExecutor.ExecuteSpReader("fun_cari_hasta_toplu_aktarim_odeme_ayarla", parameters);
                }
                // nakit ile ödeme alıyor ise
                if (requestMessage.NakitKaydedilecekReceteler != null && requestMessage.NakitKaydedilecekReceteler.Count > 0)
                {
                    var parameters = new ParameterBag();
                    parameters.AddNewParameter("_recete_no_list", requestMessage.NakitKaydedilecekReceteler);
                    // Cash payments use type 0 and the same reset flag as the credit-card call.
                    parameters.AddNewParameter("_odeme_tipi", 0);
                    parameters.AddNewParameter("_user_id", RequestMessage.RequestUser.UserId);
                    parameters.AddNewParameter("_onceki_odemeleri_sifirla", requestMessage.OncekiIslemleriSifirla);
                    commandExecutor.ExecuteSpReader("fun_cari_hasta_toplu_aktarim_odeme_ayarla", parameters);
                }

                // Success is reached only when every call that ran returned without an exception;
                // results are not inspected.
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception exception)
            {
                // The exception is logged before the failure flag is set, so a partial update,
                // where the credit-card call succeeded and the cash call failed, stays traceable.
                SystemHelpers.SaveExceptionLog(exception);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
