/*
 * Inserts one ralsarel_tbl_medula_recete_notu. The request's InsertItem is turned into a
 * ParameterBag with UpdateParametersBuilder.Build and passed to fun_medula_recete_notu_insert.
 * Whatever the function returns is discarded and InsertedItem is left unset, so callers learn only
 * whether the call succeeded.
 */
using System;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotuInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var castedRequestMessage = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();

            try
            {
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                // The as cast gives null when InsertItem is of another type. That null goes to the
                // builder, and any exception it raises ends in the catch block.
                ParameterBag parameters = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_medula_recete_notu>(castedRequestMessage.InsertItem as ralsarel_tbl_medula_recete_notu);

                executer.ExecuteSpReader("fun_medula_recete_notu_insert", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Unlike the onay transactions, this one does not copy the exception text into
                // ErrorMessageText.
                response.IsTransactionSuccess = false;
                log.Error("[MedulaReceteNotuInsertTransaction]: reçete notu kaydedilirken bir hata ile karşılaşıldı. ", ex);
            }

            return response;
        }
    }
}
