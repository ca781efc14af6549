/*
 * Sets the onay iptal date on a group of records by sending IdList and OnayiIptalEdenKullaniciId
 * to fun_medula_recete_onay_update_iptal_tarih_by_id. No date value is passed from here, so any
 * date written comes from the database side. The result is not read, and the outcome is reported
 * as an ObjectDeleteResponse with ErrorMessageText filled on failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteOnayIptalTarihiUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageCasted = requestMessage as MedulaReceteOnayIptalInsertRequest;

            var responseMessage = new ObjectDeleteResponse();

            try
            {
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                ParameterBag parameters = new ParameterBag();
                // IdList travels as a single parameter, so every id is handled in one call. How a
                // null or empty list is treated is up to the database function.
                parameters.AddNewParameter("_id_list", requestMessageCasted.IdList, false);
                parameters.AddNewParameter("_onay_iptal_user_id", requestMessageCasted.OnayiIptalEdenKullaniciId, false);
                
                executer.ExecuteSpReader("fun_medula_recete_onay_update_iptal_tarih_by_id", parameters);

                // Success means only that the call did not throw. The number of rows actually
                // updated is not checked.
                responseMessage.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;
                log.Error("[MedulaReceteOnayIptalTarihiUpdateTransaction]: id'ye göre reçete onayı iptal tarihi güncellenirken bir hata ile karşılaşıldı. ", ex);
            }

            return responseMessage;
        }
    }
}
