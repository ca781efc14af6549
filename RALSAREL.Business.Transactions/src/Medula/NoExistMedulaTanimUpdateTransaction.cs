/*
 * Passes the barcode and Medula definition lists from a MedulaTanimRequest to a database update
 * function and returns whatever rows it yields as MedulaTanimBilgi items. It follows the same path
 * as the select transaction in this folder: a ParameterBag is filled, the function runs through
 * the executer from Build, the first table is mapped, and errors are caught, logged and reported
 * through IsTransactionSuccess.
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
    public class NoExistMedulaTanimUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A message of another request type yields null here; the property reads below then
            // throw inside the try and end in a failed response.
            var request = RequestMessage as MedulaTanimRequest;

            #region Define variables
            MedulaTanimResponse response = new MedulaTanimResponse();            
            // The list is pre-set so callers get an empty list, not null, when the update returns
            // no rows or fails.
            response.medulaTanimBilgiListesi = new List<MedulaTanimBilgi>();
            // Stays true unless the catch block runs.
            response.IsTransactionSuccess = true;

            #endregion
            #region DB

            try
            {
                var DBExecutor = Build.GetCommandExecuter();
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("_barkod_list", request.BarkodListesi, false);
                paramBag.AddNewParameter("_medula_tanim_list", request.MedulaTanimListesi, false);
                // The function's rows are the only output; an update that returns no table still
                // counts as success with an empty list.
                var result = DBExecutor.ExecuteSpReader("fun_update_not_exist_medula_tanim", paramBag);

                if (result.HasValue)
                {
                    // Mapping runs before the assignment, so a mapping failure leaves the empty
                    // list rather than a partial one.
                    response.medulaTanimBilgiListesi = MappingHelper.MapMultipleObjectToArray<MedulaTanimBilgi>(result.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                log.Error($"[NoExistMedulaTanimUpdateTransaction] barkod bilgisine göre medula tanımı güncellenirken bir hata ile karşılaşıldı.", ex);
            }
            #endregion
            return response;
        }

    }
}
