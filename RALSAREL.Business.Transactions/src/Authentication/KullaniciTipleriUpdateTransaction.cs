/*
 * Updates one user-type record by sending its five fields to the database update function, and
 * returns the same item when the call completes. Exceptions raised inside the try are logged and
 * reported as IsTransactionSuccess = false instead of being thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullaniciTipleriUpdateTransaction : BaseBusinessTransaction
    {
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            ObjectUpdateRequest CurrentRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse businessResponse = new ObjectUpdateResponse();
            // The cast runs outside the try, so a null request throws to the caller rather than
            // returning a failed response.
            ralsarel_tbl_kullanici_tipleri CurrentItem = CurrentRequest.UpdateItem as ralsarel_tbl_kullanici_tipleri;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Parameters are added by hand and must match the names the update function
                // expects.
                ParameterBag paramBag = new ParameterBag();
                // If UpdateItem is not a user-type row, CurrentItem is null and this first
                // property read throws inside the try, so the call ends as a logged failure.
                paramBag.AddNewParameter("_id", CurrentItem.id);
                paramBag.AddNewParameter("_isim", CurrentItem.isim);
                paramBag.AddNewParameter("_is_admin", CurrentItem.is_admin);
                paramBag.AddNewParameter("_can_delete", CurrentItem.can_delete);
                paramBag.AddNewParameter("_is_deleted", CurrentItem.is_deleted);

                // The reader result is not inspected, so success here means only that the call
                // returned without throwing.
                executer.ExecuteSpReader("fun_kullanici_tipleri_update", paramBag);

                // UpdatedItem is the request's item as it was sent, not a row read back from the
                // database.
                businessResponse.UpdatedItem = CurrentItem;
                businessResponse.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                businessResponse.IsTransactionSuccess = false;
                Logger.Error("KullaniciTipleriUpdateTransaction işleminde bir hata oluştu.", ex);
            }

            return businessResponse;
        }

        #endregion
    }
}
