/*
 * Lists the sales-invoice collection records shown on the collection screen, using a command
 * executer built with readFromSourceControl set. Rows are mapped into an array of view objects. An
 * empty result gives an empty array rather than null, so callers can iterate over it without a
 * check. Errors are logged together with the exception and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBBases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatSelectAllTransaction : BaseBusinessTransaction 
    {
        /// <summary>
        /// One static logger for the class, keyed by the declaring type.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KasaTahsilatSelectResponse result = new KasaTahsilatSelectResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter(readFromSourceControl:true);

            try
            {

                ResultBag rb = cmd.ExecuteSpReader("fun_kasa_tahsilat_select_satis_fatura");
                // Set before mapping; if mapping throws, the catch sets it back to false.
                result.IsTransactionSuccess = true;

                if (rb.HasValue)
                {
                    result.ResultList = rb.FirstTable.MapMultipleObjectToArray<ralsarel_view_kasa_tahsilat_ekran>();
                }
                else
                {
                    // An empty array instead of null keeps ResultList always safe to enumerate on
                    // success.
                    result.ResultList = new List<ralsarel_view_kasa_tahsilat_ekran>().ToArray();
                }
            }
            catch (Exception ex)
            {
                Log.Error("[TahsilatSelectAllTransaction] tahsilat sorgusu sırasında hata oluştu:", ex);
                result.IsTransactionSuccess = false;
            }

            return result;
        }

    }
}
