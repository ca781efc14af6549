/*
 * Updates the note and the noting user of a queried e-prescription record, found by its id, by
 * calling fun_sorgulanan_erecete_not_update. The response reports only whether the call threw.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.ERecete
{
    public class SorgulananEReceteNotUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as SorgulananEReceteNotUpdateObjectRequest;
            // Success is preset and cleared only by the catch, so an id that matches no record
            // still returns success.
            ObjectUpdateResponse respMsg = new ObjectUpdateResponse()
            {
                IsTransactionSuccess = true
            };

            var bLayer = Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter("_id", msg.id);
                parameters.AddNewParameter("_recete_notu", msg.not);
                parameters.AddNewParameter("_not_kullanici", msg.kullanici);

                // The result bag is not inspected.
                var resultBag = bLayer.ExecuteSpReader("fun_sorgulanan_erecete_not_update", parameters);
            }
            catch (Exception ex)
            {
                // Unlike the delete and insert transactions, HasErrorMessage is not set here, so
                // only IsTransactionSuccess and ErrorMessageText report the failure.
                respMsg.IsTransactionSuccess = false;
                respMsg.ErrorMessageText = ex.Message;
                log.Error("[SorgulananEReceteNotUpdateTransaction] sorgulanan e-reçete notu güncellenirken bir hata ile karşılaşıldı.", ex);
            }
            return respMsg;
        }
    }
}
