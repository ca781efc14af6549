/*
 * Writes the outcome of posting a queue entry back to the EczaciPos queue through
 * fun_eczacipos_queue_list_after_post_update. The request carries the values originally queued
 * alongside their _post counterparts, such as invoiceid_post, totalamount_post and the posted
 * customer identifier and names. It also carries status, the finished flag, the terminal serial
 * number and notes. The first cell of the returned table decides the result: a non-zero value
 * means success and becomes the response Id, while zero means failure with Id 0.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueSendUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here. The first property read inside the try
            // then throws, and the result is reported as failure.
            var request = RequestMessage as EczaciPosQueueListAfterPostUpdateRequest;

            EczaciPosQueueListAfterPostUpdateResponse response = new EczaciPosQueueListAfterPostUpdateResponse();

            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parametreler = new ParameterBag();
                parametreler.AddNewParameter("_id", request.id);
                parametreler.AddNewParameter("_satis_fatura_id", request.satis_fatura_id);
                parametreler.AddNewParameter("_invoiceid_post", request.invoiceid_post);
                parametreler.AddNewParameter("_date_post", request.date_post);
                parametreler.AddNewParameter("_pospaymentid_post", request.pospaymentid_post);
                parametreler.AddNewParameter("_status", request.status);
                parametreler.AddNewParameter("_finished", request.finished);
                parametreler.AddNewParameter("_totalamount", request.totalamount);
                parametreler.AddNewParameter("_currentidentifier", request.currentidentifier);
                parametreler.AddNewParameter("_currentfirstname", request.currentfirstname);
                parametreler.AddNewParameter("_currentlastname", request.currentlastname);
                parametreler.AddNewParameter("_currentcity", request.currentcity);
                parametreler.AddNewParameter("_currentdistrict", request.currentdistrict);
                parametreler.AddNewParameter("_currentemail", request.currentemail);
                parametreler.AddNewParameter("_currenttitle", request.currenttitle);
                parametreler.AddNewParameter("_currenttaxofficecode", request.currenttaxofficecode);
                parametreler.AddNewParameter("_recsource", request.recsource);
                parametreler.AddNewParameter("_cashamount", request.cashamount);
                parametreler.AddNewParameter("_creditcardfirstamount", request.creditcardfirstamount);
                parametreler.AddNewParameter("_creditcardsecondamount", request.creditcardsecondamount);
                parametreler.AddNewParameter("_openaccountamount", request.openaccountamount);
                parametreler.AddNewParameter("_efttransferamount", request.efttransferamount);
                parametreler.AddNewParameter("_explanation", request.explanation);
                parametreler.AddNewParameter("_currentidentifier_post", request.currentidentifier_post);
                parametreler.AddNewParameter("_currentfirstname_post", request.currentfirstname_post);
                parametreler.AddNewParameter("_currentlastname_post", request.currentlastname_post);
                // Original and _post values are sent side by side, for example totalamount next to
                // totalamount_post. Both reach the function unchanged, and nothing here compares
                // them.
                parametreler.AddNewParameter("_totalamount_post", request.totalamount_post);
                parametreler.AddNewParameter("_updatedate", request.updatedate);
                parametreler.AddNewParameter("_aciklama", request.aciklama);
                parametreler.AddNewParameter("_terminalserialnumber", request.terminalserialnumber);

                var table = connector.ExecuteSpReader("fun_eczacipos_queue_list_after_post_update", parametreler);
                // HasValue is not checked first, so an empty or missing result makes the index
                // access throw and the catch reports failure. For example, a returned 57 gives
                // success with Id 57, and a returned 0 gives failure with Id 0. A DBNull cell
                // makes Convert.ToInt32 throw, which also ends as failure.
                if (Convert.ToInt32(table.FirstTable.Rows[0][0]) != 0)
                {
                    response.IsTransactionSuccess = true;
                    response.Id = Convert.ToInt32(table.FirstTable.Rows[0][0]);
                }
                else
                {
                    response.IsTransactionSuccess = false;
                    response.Id = 0;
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
