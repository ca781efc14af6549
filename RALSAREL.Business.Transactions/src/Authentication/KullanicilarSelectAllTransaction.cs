/*
 * Reads every user row through the database select-all function and returns them as an array of
 * user objects. Success is reported only when the reader returns a value. Exceptions are logged
 * and turn into a failed response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullanicilarSelectAllTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Methods

        /// <summary>
        /// RequestMessage is never read, so any request type, or none at all, is accepted.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            ObjectSelectAllResponse businessResponse = new ObjectSelectAllResponse();
            // selectedUsers is never assigned, so SelectedAllItem is null until the mapping below.
            ralsarel_tbl_kullanicilar[] selectedUsers = null;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var result = executer.ExecuteSpReader("fun_kullanicilar_selectall");

                businessResponse.SelectedAllItem = selectedUsers;

                // Success is set only when the reader has a value; with no value the response
                // carries a null list and failure.
                if (result.HasValue)
                {
                    // Each row of the first table becomes one user object; any other tables in the
                    // result are not read.
                    businessResponse.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kullanicilar>(result.FirstTable);
                    businessResponse.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The two literals are joined in front of the exception, so the class name appears
                // in the logged text.
                log.Error("[KullanicilarSelectAllTransaction] " + " methodunda hata oluştu. ", ex);
                businessResponse.IsTransactionSuccess = false;
            }

            return businessResponse;
        }

        #endregion
    }
}
