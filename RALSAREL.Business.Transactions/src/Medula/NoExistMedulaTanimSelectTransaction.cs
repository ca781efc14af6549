/*
 * Asks a database function which entries lack a Medula definition, using the Medula definition and
 * barcode lists from a MedulaTanimRequest. The matching rows come back as MedulaTanimBilgi items.
 * ExecuteTransaction fills a ParameterBag and runs the function through the command executer from
 * Build. It then maps the first result table. Outcome is reported through IsTransactionSuccess;
 * exceptions are caught, not thrown to the caller.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class NoExistMedulaTanimSelectTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If the message is not a MedulaTanimRequest this is null, and the first property read
            // below throws inside the try, so the caller gets a failed response instead of an
            // exception.
            var request = RequestMessage as MedulaTanimRequest;

            #region Define variables
            MedulaTanimResponse response = new MedulaTanimResponse();            
            // Starting from an empty list means callers never see null here: it stays empty when
            // the function returns nothing or the call fails.
            response.medulaTanimBilgiListesi = new List<MedulaTanimBilgi>();
            // Success is assumed up front; only the catch block turns it off.
            response.IsTransactionSuccess = true;

            #endregion
            #region DB

            try
            {
                var DBExecutor = Build.GetCommandExecuter();
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("_medula_tanim_list", request.MedulaTanimListesi, false);
                paramBag.AddNewParameter("_barkod_list", request.BarkodListesi, false);
                var result = DBExecutor.ExecuteSpReader("fun_get_not_exist_medula_tanim", paramBag);

                if (result.HasValue)
                {
                    // Only the first table of the reader result is used; because this assignment
                    // is the last step, any earlier failure leaves the empty list in place.
                    response.medulaTanimBilgiListesi = MappingHelper.MapMultipleObjectToArray<MedulaTanimBilgi>(result.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                // Covers failures in getting the executor, running the function and mapping alike;
                // all are logged with the exception and reported only through the flag.
                response.IsTransactionSuccess = false;
                log.Error($"[NoExistMedulaTanimSelectTransaction] medula tanımı olmayan ilaçlar sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            #endregion
            return response;
        }

    }
}
