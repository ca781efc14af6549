/*
 * Applies an invoice-type change to a prescription's QR records by running SQL text built from the
 * whole request. CommandBuilderHelper.GenerateMedulaQrFaturaTipiDuzenlemeSql produces the
 * statement and ExecuteCommandNonReader runs it. Failures are logged before being reported.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteFaturaTuruQrUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteFaturaTuruQrUpdateRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteFaturaTuruQrUpdateRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // The executer is obtained outside the try block, so an error here reaches the caller
            // rather than the log.
            var db = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                string sql = String.Empty;
                sql = CommandBuilderHelper.GenerateMedulaQrFaturaTipiDuzenlemeSql(request);
                db.ExecuteCommandNonReader(sql,true);
                response.IsTransactionSuccess = true;
            }
            catch(Exception ex)
            {
                // Unlike the other transactions in this document, this one saves the exception
                // with the tag MEDULAFATQRAKTARIM before setting the flag false.
                RALSAREL.Common.Helpers.SystemHelpers.SaveExceptionLog(ex, "MEDULAFATQRAKTARIM");
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
