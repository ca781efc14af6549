/*
 * Deletes a queried e-prescription record, matched by prescription number and tcNo, by calling
 * fun_sorgulanan_erecete_delete. The outcome is reported only through the flags and error text on
 * an ObjectDeleteResponse.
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
    public class SorgulananEReceteDeleteTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as SorgulananEReceteDeleteObjectRequest;
            ObjectDeleteResponse respMsg = new ObjectDeleteResponse();
            
            var bLayer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter("_erecete_no", msg.ereceteNo);
                parameters.AddNewParameter("_tc_no", msg.tcNo);
                
                // The returned bag is not read. Success means only that the call did not throw,
                // not that a row was matched.
                var resultBag = bLayer.ExecuteSpReader("fun_sorgulanan_erecete_delete", parameters);
                respMsg.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // HasErrorMessage, IsTransactionSuccess and ErrorMessageText are all set, so a
                // caller checking any one of them sees the failure.
                respMsg.HasErrorMessage = true;
                respMsg.IsTransactionSuccess = false;
                respMsg.ErrorMessageText = ex.Message;
                log.Error("[EReceteSorgulamaDeleteTransaction] sorgulanan e-reçete kaydı silinirken bir hata oluştu.", ex);
            }
            return respMsg;
        }
    }
}
