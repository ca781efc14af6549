/*
 * Lists MedulaReceteOnayObjects for one ReceteNo through
 * fun_medula_recete_onay_list_select_by_receteno and returns them in a
 * MedulaReceteKontroluListSelectByReceteNoResponse. The response is set to success with an empty
 * list first. The string "0" returns that response at once, and a call with no rows leaves the
 * empty list in place. A failure sets the flag to false, copies the exception message into
 * ErrorMessageText and logs it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteOnayListesiSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageCasted = requestMessage as MedulaReceteReceteNoRequest;

            var responseMessage = new MedulaReceteKontroluListSelectByReceteNoResponse();

            try
            {
                responseMessage.IsTransactionSuccess = true;

                // The empty list is assigned before the "0" check, so the early return never hands
                // back a null list.
                responseMessage.MedulaReceteOnayListesi = new List<MedulaReceteOnayObjects>();

                if ("0".Equals(requestMessageCasted.ReceteNo))
                {
                    return responseMessage;
                }

                responseMessage.IsTransactionSuccess = true;

                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_no", requestMessageCasted.ReceteNo, false);
                

                ResultBag resultBag = executer.ExecuteSpReader("fun_medula_recete_onay_list_select_by_receteno", parameters);

               
                if (resultBag.HasValue)
                {
                    // The first result table replaces the empty list only when the result has a
                    // value.
                    responseMessage.MedulaReceteOnayListesi = MappingHelper.MapMultipleObject<MedulaReceteOnayObjects>(resultBag.FirstTable);
                }

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;
                log.Error("[MedulaKontrolEdilenReceteSelectByReceteNoTransaction]: reçete no'suna göre reçete kontrolu listenirken bir hata ile karşılaşıldı. ", ex);
            }
            return responseMessage;
        }
    }
}
