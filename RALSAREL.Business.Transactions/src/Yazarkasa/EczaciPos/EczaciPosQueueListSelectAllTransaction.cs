/*
 * Reads EczaciPos queue entries that match the request's filters through
 * fun_eczacipos_queue_list_select and returns them as an array of
 * ralsarel_tbl_eczacipos_queue_list. Twelve filter values are passed as given, among them ids,
 * status, finished, a date range, hasta_id and odeme_tipi. How null or empty values are treated is
 * up to the database function. Unlike the queue write transactions beside it, this one logs a
 * failure before clearing the flag.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueListSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The logger is shared by all instances and keyed by this class's type.
        /// </summary>
        static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EczaciPosQueueSelectRequest;

            EczaciPosQueueSelectResponse response = new EczaciPosQueueSelectResponse();

            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter("_id", request.id);
                parameters.AddNewParameter("_satis_fatura_id", request.satis_fatura_id);
                parameters.AddNewParameter("_invoiceid", request.invoiceid);
                parameters.AddNewParameter("_pospaymentid", request.pospaymentid);
                parameters.AddNewParameter("_status", request.status);
                parameters.AddNewParameter("_finished", request.finished);
                parameters.AddNewParameter("_startDate", request.startDate);
                parameters.AddNewParameter("_endDate", request.endDate);
                parameters.AddNewParameter("_hasta_id", request.hasta_id);
                parameters.AddNewParameter("_odeme_tipi", request.odeme_tipi);
                parameters.AddNewParameter("_veresiye", request.veresiye);
                parameters.AddNewParameter("_faturagonderimtipi", request.faturagonderimtipi);

                var table = commandExecuter.ExecuteSpReader("fun_eczacipos_queue_list_select", parameters);
                // Success is set before the result is checked. An empty match therefore still
                // counts as success and yields an empty array rather than null, so callers can
                // iterate it without a null check.
                response.IsTransactionSuccess = true;
                if (table.HasValue)
                    response.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_eczacipos_queue_list>(table.FirstTable);
                else
                    response.ResultList = new List<ralsarel_tbl_eczacipos_queue_list>().ToArray();
            }
            catch (Exception Ex)
            {
                Log.Error("[" + nameof(EczaciPosQueueListSelectAllTransaction) + "] EczaciPos Queue listesi alma sorgusu sırasında hata oluştu:", Ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
