/*
 * Fetches a single ReceteNotOnay record for a ReceteNo through
 * fun_medula_recete_not_and_onay_select_by_receteno. Like the note list transaction, it reports
 * success up front and returns at once for the string "0", but here it leaves receteNotOnayBilgisi
 * null. When rows come back, only the first row of the first table is mapped.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotOnaySelectByReceteNoTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageCasted = requestMessage as MedulaReceteNotSelectByReceteNoRequest;

            var responseMessage = new MedulaReceteNotOnaySelectByReceteNoResponse();

            try
            {
                responseMessage.IsTransactionSuccess = true;
                // Null stands for "no record": the "0" shortcut and an empty result both leave it
                // null, so callers must null-check it even when IsTransactionSuccess is true.
                responseMessage.receteNotOnayBilgisi = null;

                if ("0".Equals(requestMessageCasted.ReceteNo))
                {
                    return responseMessage;
                }

                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_no", requestMessageCasted.ReceteNo, false);
                

                ResultBag resultBag = executer.ExecuteSpReader("fun_medula_recete_not_and_onay_select_by_receteno", parameters);

                responseMessage.IsTransactionSuccess = true;

                if (resultBag.HasValue)
                {
                    // Rows[0] is read right after the HasValue check. When there are several rows,
                    // every row after the first is ignored.
                    responseMessage.receteNotOnayBilgisi = MappingHelper.MapSingleObject<ReceteNotOnay>(resultBag.FirstTable.Rows[0]);
                }

            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                // The caller receives the exception text in ErrorMessageText, and the exception is
                // logged with full detail.
                responseMessage.ErrorMessageText = ex.Message;
                log.Error("[MedulaReceteInfoSelectByReceteNoTransaction]: reçete no'suna göre son reçete notu ve onay bilgisi sorgulanırken bir hata ile karşılaşıldı. ", ex);
            }
            return responseMessage;
        }
    }
}
