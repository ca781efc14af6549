/*
 * Passes a prescription number and its reviewed value from the request to the update function on a
 * new command executer. Success is reported whenever that call returns without throwing. Any
 * exception, including one from a null or mistyped request (the as cast yields null), is caught
 * and returned as a failed response.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Sets the reviewed flag on one prescription.
    /// </summary>
    public class MedulaReceteKontrolEdildiUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteKontrolEdildiRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteKontrolEdildiRequest;
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteKontrolEdildiResponse response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteKontrolEdildiResponse();
            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // Both values are passed unchanged, so the function receives whatever
                // KontrolEdildi holds and no validation happens here.
                parameterBag.AddNewParameter("_recete_no", request.ReceteNo, false);
                parameterBag.AddNewParameter("_kontrol_edildi", request.KontrolEdildi, false);
                // The function's result is ignored; success only means no exception was thrown,
                // not that a row changed.
                var result = db.ExecuteSpReader("fun_recete_kontrol_edildi_update", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            // Only IsTransactionSuccess is set on the response here.
            return response;
        }
    }
}
