/*
 * Reads the full list of e-prescription prefixes from fun_erecete_sorgu_prefix_select and maps the
 * first result table into ERecetePrefix items. The request message is never read, so any request,
 * or none, gives the same result. On success the list is always set, and it is empty when there is
 * no result.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.ERecete
{
    public class ERecetePrefixSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One static logger is shared by every instance and named after the declaring type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ERecetePrefixSelectByReceteNoResponse returnMessage = new ERecetePrefixSelectByReceteNoResponse();
            var bLayer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The bag stays empty because the function is called without arguments.
                var parameters = new ParameterBag();

                var resultBag = bLayer.ExecuteSpReader("fun_erecete_sorgu_prefix_select", parameters);

                if (resultBag.HasValue)
                {
                    returnMessage.ERecetePrefixListesi = MappingHelper.MapMultipleObjectToCollection<ERecetePrefix>(resultBag.FirstTable).ToList();
                }
                else
                {
                    // With no result the list is empty rather than null, so a successful response
                    // can be iterated without a null check.
                    returnMessage.ERecetePrefixListesi = new List<ERecetePrefix>();
                }
                returnMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                returnMessage.IsTransactionSuccess = false;
                // The exception text is copied to the response for the caller, and the full
                // exception is logged.
                returnMessage.ErrorMessageText = ex.Message;
                log.Error("[ERecetePrefixSelectTransaction] e-reçeteler prefixine ait sorgulama sırasında bir hata ile karşılaşıldı.", ex);
            }
            return returnMessage;
        }
    }
}
