/*
 * Asks the service client to send a system e-mail of a given Type to one address, and defines the
 * SistemEPostaGonderRequest message that carries those two values.
 */
using System;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{

    public class SistemEpostaGonderTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// A public constant for use as the request's Type; the method passes Type on without
        /// checking it.
        /// </summary>
        public const int TypeSozlesmeBilgilendirme = 0;

        /// <summary>
        /// The logger is created once per class. In a static field initializer, GetCurrentMethod
        /// returns the type initializer, so DeclaringType is this class.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            SistemEPostaGonderRequest requestMsg = requestMessage as SistemEPostaGonderRequest;
            BaseBusinessResponse responseMsg = new BaseBusinessResponse();
            try
            {
                // Nothing is sent without a non-empty address, and IsTransactionSuccess then keeps
                // the response's initial value.
                if (requestMsg != null && !string.IsNullOrEmpty(requestMsg.Eposta))
                {
                    RalsarelServiceClient ralsarelService = new RalsarelServiceClient();
                    responseMsg.IsTransactionSuccess = ralsarelService.SistemEPostaGonder(requestMsg.Eposta, requestMsg.Type);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Eposta gönderilemedi.", ex);
                responseMsg.IsTransactionSuccess = false;
            }
            return responseMsg;
        }
    }

    public class SistemEPostaGonderRequest : BaseBusinessRequest
    {
        public int Type { get; set; }
        public string Eposta { get; set; }
    }
}
