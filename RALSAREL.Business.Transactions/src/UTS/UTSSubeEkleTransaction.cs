/*
 * Sends one ralsarel_tbl_cari_sube item, taken from an ObjectInsertRequest, to
 * fun_cari_sube_insert_or_update as parameters built by UpdateParametersBuilder.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSSubeEkleTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log =
          RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // These lines sit outside the try, so a request of another type or a null InsertItem
            // throws to the caller instead of producing an error response.
            var item = request.InsertItem as ralsarel_tbl_cari_sube;
            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                var param = UpdateParametersBuilder.Build(item);
                // The returned result is never read. Success is reported whenever the call
                // completes without an exception, and any exception's message is copied into
                // ErrorMessageText.
                var returnResults = connector.ExecuteSpReader("fun_cari_sube_insert_or_update", param);



                response.IsTransactionSuccess = true;

            }
            catch (Exception Ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = Ex.Message;

                log.Error("[UTSSubeEkleTransaction] bir hata oluştur", Ex);

            }
            return response;
        }
    }
}
