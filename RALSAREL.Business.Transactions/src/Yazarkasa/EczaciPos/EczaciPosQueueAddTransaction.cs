/*
 * Adds one entry to the EczaciPos queue through fun_eczacipos_queue_list_insert. The request's
 * sale invoice id, change amount, payment breakdown, customer details, dates and document number
 * are passed as named parameters. The first cell of the returned table is taken as the new entry's
 * id and returned in EczaciPosQueueAddResponse.Id. Exceptions are caught and reported only as
 * IsTransactionSuccess false; nothing is logged.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueAddTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here. The first property read inside the try
            // then throws, and the result is reported as a plain failure.
            var request = RequestMessage as EczaciPosQueueAddRequest;

            EczaciPosQueueAddResponse response = new EczaciPosQueueAddResponse();

            // The executer is created outside the try, so an exception while obtaining it reaches
            // the caller.
            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parametreler = new ParameterBag();
                parametreler.AddNewParameter("_satis_fatura_id", request.satis_fatura_id);
                parametreler.AddNewParameter("_paraustu", request.paraUstu);
                parametreler.AddNewParameter("_date_post", request.date_post);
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
                // The per-method amounts are passed as given. Nothing here checks that the cash,
                // both credit card, open account and EFT amounts add up to totalamount.
                parametreler.AddNewParameter("_cashamount", request.cashamount);
                parametreler.AddNewParameter("_creditcardfirstamount", request.creditcardfirstamount);
                parametreler.AddNewParameter("_creditcardsecondamount", request.creditcardsecondamount);
                parametreler.AddNewParameter("_openaccountamount", request.openaccountamount);
                parametreler.AddNewParameter("_efttransferamount", request.efttransferamount);
                parametreler.AddNewParameter("_updatedate", request.updatedate);
                parametreler.AddNewParameter("_pospaymentid_post", request.pospaymentid_post);
                parametreler.AddNewParameter("_documentno", request.documentno);


                parametreler.AddNewParameter("_cari_id", request.cari_id);


                var table = connector.ExecuteSpReader("fun_eczacipos_queue_list_insert", parametreler);
                // With no returned table, Id keeps its initial value and the success flag is not
                // set. If the first cell is not convertible to a number, Convert.ToInt32 throws
                // and the catch reports failure.
                if (table.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.Id = Convert.ToInt32(table.FirstTable.Rows[0][0]);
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
