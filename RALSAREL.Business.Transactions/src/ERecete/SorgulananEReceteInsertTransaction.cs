/*
 * Stores one queried e-prescription. The seven fields of a SorgulananEReceteObjectInsertRequest
 * are copied into parameters and fun_sorgulanan_erecete_insert is called. Nothing is read back, so
 * the response holds only success and error details.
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
    public class SorgulananEReceteInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as SorgulananEReceteObjectInsertRequest;
            // Success is preset in the initializer and cleared only by the catch, so any call that
            // does not throw counts as success.
            ObjectInsertResponse respMsg = new ObjectInsertResponse()
            {
                IsTransactionSuccess = true
            };

            var bLayer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // A request of another type leaves msg null. The first access here then throws
                // inside the try and produces a failed response.
                parameters.AddNewParameter("_tc_no", msg.tcNo);
                parameters.AddNewParameter("_erecete_no", msg.ereceteNo);
                parameters.AddNewParameter("_takip_no", msg.takipNo);
                parameters.AddNewParameter("_ad_soyad", msg.adSoyad);
                parameters.AddNewParameter("_erecete_tarihi", msg.ereceteTarihi);
                parameters.AddNewParameter("_islem_tarihi", msg.islemTarihi);
                parameters.AddNewParameter("_erecete_silindi", msg.ereceteSilindi);

                // No id or other value is read back from the insert.
                var resultBag = bLayer.ExecuteSpReader("fun_sorgulanan_erecete_insert", parameters);
            }
            catch (Exception ex)
            {
                // All three failure fields are set, as in the delete transaction, and the
                // exception is logged with the class's static logger.
                respMsg.HasErrorMessage = true;
                respMsg.IsTransactionSuccess = false;
                respMsg.ErrorMessageText = ex.Message;
                log.Error("[EReceteSorgulamaInsertTransaction] sorgulanan e-reçete kaydedilirken bir hata oluştu.", ex);
            }
            return respMsg;
        }
    }
}
