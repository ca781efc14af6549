/*
 * Sends product ids, prices and shelf locations in one call that reads no result rows. Success
 * means only that the call returned without throwing. Errors are logged with the class tag and
 * returned as a false flag.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    /// <summary>
    /// Saves selling prices and shelf locations. The three lists are matched by position and sent
    /// together to the same stored function that the pricing query uses.
    /// </summary>
    public class SetSatisFiyatlariTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The logger is created once per class from the declaring type, so its entries are tagged
        /// with this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type leaves this null, so the first property read throws and
            // the call ends as a logged failure.
            SetSellingPriceRequest request = RequestMessage as SetSellingPriceRequest;
            SetSellingPriceResponse response = new SetSellingPriceResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                // The three lists are not checked for equal length here, so callers must keep them
                // aligned item by item.
                parameterBag.AddNewParameter("_urun_id", request.UrunIdList);
                parameterBag.AddNewParameter("_urun_fiyat", request.UrunFiyatList);
                parameterBag.AddNewParameter("_urun_raf_yeri", request.UrunRafYeriList);
                commandExecuter.ExecuteSpNonReader("fun_satis_fiyati_belirle", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                log.Error("[SetSatisFiyatlariTransaction] hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
