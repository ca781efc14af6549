/*
 * Inserts one UTS notification row through the database function fun_uts_bildirimler_insert and
 * reports the outcome in an ObjectInsertResponse. The item is normalised first and then turned
 * into parameters. The generated key from the first result cell is written back onto the request's
 * own item, not onto the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSBildirimEkleTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log =
          RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // These lines run before the try, so a request of another type or a null InsertItem
            // throws to the caller instead of becoming an error response.
            var item = request.InsertItem as ralsarel_tbl_uts_bildirimler;
            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                item.tckn = item.tckn?.Trim();
                item.islem_tarihi = DateTime.Now;

                var param = UpdateParametersBuilder.Build(item);
                var returnResults = connector.ExecuteSpReader("fun_uts_bildirimler_insert", param);


                if (returnResults.HasValue)
                {
                    // The new id lands on the caller's item. int.Parse throwing on a non-numeric
                    // cell ends in the catch as a failed response.
                    item.id = int.Parse(returnResults.FirstTable.Rows[0][0].ToString());
                }
                response.IsTransactionSuccess = true;

            }
            catch (Exception Ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = Ex.Message;

                log.Error("[UTSBildirimEkleTransaction] bir hata oluştur", Ex);

            }
            return response;
        }
    }
}
