/*
 * Fetches the report notes for a list of report numbers in one call to
 * fun_medula_rapor_notu_select_by_raporno_list. The rows are mapped into a list of
 * ralsarel_tbl_medula_rapor_notu on the response. A query with no result still reports success,
 * and exceptions are logged through a static logger shared by all instances.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaRaporNotSelectByRaporNoTransaction : BaseBusinessTransaction
    {
        #region Member
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region RequestTransactions
        /// <summary>
        /// rapor no listesine göre medula rapor notlarını sorgulayan transaction.
        /// </summary>
        /// <param name="requestMessage">Request</param>
        /// <returns>rapor notu sorgulaması sonucu dönülen response.</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A null or wrongly typed request makes request.RaporNoList throw inside the try, so
            // it ends as a logged failure.
            MedulaRaporNotSelectByRaporNoRequest request = requestMessage as MedulaRaporNotSelectByRaporNoRequest;

            MedulaRaporNotSelectByRaporNoResponse response = new MedulaRaporNotSelectByRaporNoResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameterBag = new ParameterBag();
                // The whole list is passed as a single parameter, so the stored function receives
                // every number at once.
                parameterBag.AddNewParameter("_rapor_no_list", request.RaporNoList);

                var resultBag = executer.ExecuteSpReader("fun_medula_rapor_notu_select_by_raporno_list", parameterBag);
                // When there are no rows, RaporNotu is not assigned, so it keeps its initial value
                // while the call still reports success.
                if (resultBag.HasValue)
                {
                    // The mapped array is converted to a List so the response holds a modifiable
                    // collection.
                    response.RaporNotu = resultBag.FirstTable.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_medula_rapor_notu>().ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

                response.IsTransactionSuccess = false;
                // The exception object is passed to the logger together with the message, so the
                // stack trace is kept in the log.
                log.Error("[MedulaRaporNotSelectByRaporNoTransaction]: rapor no'suna göre medula rapor notu sorgulaması yapılırken bir hata ile karşılaşıldı.", ex);
            }

            return response;
        }
        #endregion

    }
}
