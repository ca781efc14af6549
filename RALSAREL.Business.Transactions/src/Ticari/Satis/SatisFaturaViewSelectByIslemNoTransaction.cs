/*
 * Looks up one sale in the sales list view by its prescription transaction number and returns the
 * view row together with its veresiye value. Only the first row of the result is mapped. Success
 * is reported whether or not a row is found; only an exception marks failure, and it is also
 * written to the class logger.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Reflection;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaViewSelectByIslemNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static, so the logger is created once for the class; GetCurrentMethod here is the static
        /// constructor, whose DeclaringType is this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaViewSelectByIslemNoRequest;
            var response = new SatisFaturaViewSelectByIslemNoResponse();
            ICommandExecuter manager = Build.GetCommandExecuter();

            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter("_islem_no",request.ReceteIslemNo);

                var data = manager.ExecuteSpReader("fun_satis_fatura_by_islem_no_select",hBag);
                // Set before the query result is checked, so when no row comes back Veresiye is an
                // empty string rather than null.
                response.Veresiye = string.Empty;

                if (data.HasValue)
                {
                    ralsarel_view_satis_liste satis = MappingHelper.MapSingleObject<ralsarel_view_satis_liste>(data.FirstTable.Rows[0]);
                    // Veresiye is copied from the row as well as being reachable through
                    // SatisBilgisi, so callers can read it directly.
                    response.Veresiye = satis.veresiye;
                    response.SatisBilgisi = satis;
                }

                response.IsTransactionSuccess = true;
                // Returning inside try means the final return is reached only after the catch has
                // run.
                return response;
            }
            catch(Exception ex)
            {
                response.IsTransactionSuccess = false;
                log.Error("[SatisFaturaViewSelectByIslemNoTransaction] islem numarasına göre satış bilgileri sorgulanırken bir hata ile karşılaşıldı. ",ex);
            }

            return response;
        }
    }
}
