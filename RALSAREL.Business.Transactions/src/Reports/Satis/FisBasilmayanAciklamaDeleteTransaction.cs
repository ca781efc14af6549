/*
 * Deletes the notes attached to sales whose receipts were not printed, for the operation ids and
 * operation type in a YazarKasaFisBasimInsertObjectsRequest, by calling a database function. The
 * function's result is not read. The response carries only IsTransactionSuccess: true unless an
 * exception occurs, in which case the error is logged under the runtime type.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class FisBasilmayanAciklamaDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The same request type serves both insert and delete of notes; a different message
            // type gives null and the reads below fail inside the try.
            var requestMessage = RequestMessage as YazarKasaFisBasimInsertObjectsRequest;

            #region Define variables
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            
            // Assumed true; only the catch block changes it.
            response.IsTransactionSuccess = true;
            #endregion

            #region DB

            try
            {
                var DBExecutor = Build.GetCommandExecuter();
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_islem_id_list", requestMessage.IslemIdList, false);
                paramBag.AddNewParameter("_islem_turu", requestMessage.IslemTuru, false);
                // The returned reader result is discarded; the call is made for its effect, so any
                // exception it raises is the only failure signal.
                DBExecutor.ExecuteSpReader("fun_fis_basilmayan_fatura_aciklama_delete", paramBag);
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The logger is fetched with GetType() at failure time, so a subclass would log
                // under its own type name.
                RALSAREL.Common.Objects.Logs.RalsarelLogger.GetLogger(GetType()).Error($"[FisBasilmayanAciklamaDeleteTransaction] fiş basılmayan satışa ait açıklama silinirken bir hata ile karşılaşıldı. ", ex);
            }
            #endregion
            return response;
        }

    }
}
