/*
 * Records an onay entry by passing ReceteId, ReceteNo, KullaniciId and IslemTarihi from a
 * MedulaReceteOnayInsertRequest to fun_medula_recete_onay_insert. The function's result is not
 * read, so success means only that the call returned without an exception. On failure the
 * exception message goes into ErrorMessageText and the exception is logged.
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
    public class MedulaReceteOnayInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageCasted = requestMessage as MedulaReceteOnayInsertRequest;

            var responseMessage = new ObjectInsertResponse();

            try
            {
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                // The parameters are listed by hand rather than built from an entity, so any extra
                // argument the function takes needs its own AddNewParameter line here.
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_id", requestMessageCasted.ReceteId, false);
                parameters.AddNewParameter("_recete_no", requestMessageCasted.ReceteNo, false);
                parameters.AddNewParameter("_kullanici_id", requestMessageCasted.KullaniciId, false);
                // IslemTarihi is taken from the request as sent; this code does not fill in the
                // current time.
                parameters.AddNewParameter("_islem_tarihi", requestMessageCasted.IslemTarihi, false);

                executer.ExecuteSpReader("fun_medula_recete_onay_insert", parameters);

                responseMessage.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;
                log.Error("[MedulaReceteOnayInsertTransaction]: reçete onayı kaydedilirken bir hata ile karşılaşıldı. ", ex);
            }

            return responseMessage;
        }
    }
}
