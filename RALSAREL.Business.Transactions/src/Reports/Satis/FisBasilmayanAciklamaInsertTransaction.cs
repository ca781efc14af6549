/*
 * Adds a note to sales whose receipts were not printed. The operation id list, operation type and
 * note text from a YazarKasaFisBasimInsertObjectsRequest are passed to a database function. The
 * function's result is ignored. IsTransactionSuccess stays true unless building or running the
 * call throws, in which case the error is logged with the exception.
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
    public class FisBasilmayanAciklamaInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Any other message type yields null, and the property reads below then throw inside
            // the try, giving a failed response.
            var requestMessage = RequestMessage as YazarKasaFisBasimInsertObjectsRequest;

            #region Define variables
            ObjectInsertResponse response = new ObjectInsertResponse();
            
            // Assumed true; only the catch block changes it.
            response.IsTransactionSuccess = true;
            #endregion

            #region DB

            try
            {
                var DBExecutor = Build.GetCommandExecuter();
                var paramBag = new ParameterBag();
                // The same id list and type are used by the delete transaction in this folder, so
                // one request object can drive both.
                paramBag.AddNewParameter("_islem_id_list", requestMessage.IslemIdList, false);
                paramBag.AddNewParameter("_islem_turu", requestMessage.IslemTuru, false);
                paramBag.AddNewParameter("_aciklama", requestMessage.Aciklama, false);
                // Only an exception signals failure here; the reader result is discarded.
                DBExecutor.ExecuteSpReader("fun_fis_basilmayan_fatura_aciklama_insert", paramBag);
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The logger is looked up per failure from the runtime type rather than kept in a
                // static field.
                RALSAREL.Common.Objects.Logs.RalsarelLogger.GetLogger(GetType()).Error($"[FisBasilmayanAciklamaInsertTransaction] fiş basılmayan satışa açıklama eklenirken bir hata ile karşılaşıldı. ", ex);
            }
            #endregion
            return response;
        }

    }
}
