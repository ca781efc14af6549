/*
 * Lists the ralsarel_tbl_medula_recete_notu rows for one ReceteNo via
 * fun_medula_recete_not_select_by_receteno. The response is marked successful and given an empty
 * list before anything else, so an early return and an empty result both already carry a usable
 * list. A ReceteNo equal to the string "0" returns at once without touching the database. On
 * failure the exception message is copied into ErrorMessageText as well as being logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotListSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static logger shared by all instances of this transaction.
        /// </summary>
        static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageCasted = requestMessage as MedulaReceteNotSelectByReceteNoRequest;

            var responseMessage = new MedulaReceteNotListSelectByReceteNoResponse();

            try
            {
                // Success is set first and turned back to false only in the catch block; the early
                // return relies on this.
                responseMessage.IsTransactionSuccess = true;

                responseMessage.ReceteNotListesi = new List<ralsarel_tbl_medula_recete_notu>();

                // Calling Equals on the literal keeps this check from throwing when ReceteNo is
                // null. A null ReceteNo goes on to the database call.
                if ("0".Equals(requestMessageCasted.ReceteNo))
                {
                    return responseMessage;
                }
            
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_no", requestMessageCasted.ReceteNo, false);
               
                ResultBag resultBag = executer.ExecuteSpReader("fun_medula_recete_not_select_by_receteno", parameters);

                if (resultBag.HasValue)
                {
                    // The mapped array is converted to a List to match ReceteNotListesi.
                    responseMessage.ReceteNotListesi = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_medula_recete_notu>(resultBag.FirstTable).ToList<ralsarel_tbl_medula_recete_notu>();
                }

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;
                log.Error("[MedulaReceteNotListSelectByReceteNoTransaction]: reçete no'suna göre reçete notları listenirken bir hata ile karşılaşıldı. ", ex);
            }
            return responseMessage;
        }
    }
}
