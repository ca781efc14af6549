/*
 * Updates the status of one EczaciPos queue entry through fun_eczacipos_queue_list_status_update.
 * It sends the status, finished flag, terminal serial number, update date, document number, note
 * and the five per-method payment amounts. When the function returns a table, the response echoes
 * the identifying and status fields, copied from the request rather than read from the database.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateStatusTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EczaciPosQueueUpdateStatusRequest;

            EczaciPosQueueUpdateResponse response = new EczaciPosQueueUpdateResponse();

            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parametreler = new ParameterBag();
                parametreler.AddNewParameter("_id", request.id);
                parametreler.AddNewParameter("_status", request.status);
                parametreler.AddNewParameter("_finished", request.finished);
                parametreler.AddNewParameter("_terminalserialnumber", request.terminalserialnumber);
                parametreler.AddNewParameter("_updatedate", request.updatedate);
                parametreler.AddNewParameter("_documentno", request.documentno);
                parametreler.AddNewParameter("_aciklama", request.aciklama);
                parametreler.AddNewParameter("_cashamount", request.cashamount);
                parametreler.AddNewParameter("_creditcardfirstamount", request.creditcardfirstamount);
                parametreler.AddNewParameter("_creditcardsecondamount", request.creditcardsecondamount);
                parametreler.AddNewParameter("_openaccountamount", request.openaccountamount);
                parametreler.AddNewParameter("_efttransferamount", request.efttransferamount);

                var table = connector.ExecuteSpReader("fun_eczacipos_queue_list_status_update", parametreler);
                // The echoed values are the request's own, so the response shows what was sent
                // even if the function stored something else. The note and payment amounts are not
                // echoed. With no returned table, none of these fields is set.
                if (table.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.id = request.id;
                    response.status = request.status;
                    response.finished = request.finished;
                    response.terminalserialnumber = request.terminalserialnumber;
                    response.updatedate = request.updatedate;
                    response.documentno = request.documentno;
                }
            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
