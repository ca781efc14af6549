/*
 * Updates one ralsarel_tbl_kullanici_lisans_bilgi record. The udid, udid_key and runtime_version
 * of the item in an ObjectUpdateRequest go to fun_kullanici_lisans_bilgi_update, and the same item
 * is echoed back in UpdatedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Users
{
    public class PcRuntimeUpdateTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // These casts run outside the try. A null or mistyped request therefore throws out of
            // the method. An UpdateItem of another type gives a null item, which throws inside the
            // try instead.
            ralsarel_tbl_kullanici_lisans_bilgi item =
                request.UpdateItem as ralsarel_tbl_kullanici_lisans_bilgi;

            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag bag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                bag.AddNewParameter("_udid", item.udid);
                bag.AddNewParameter("_udid_key", item.udid_key);
                bag.AddNewParameter("_runtime_version", item.runtime_version);

                // The call is made only for its effect and the returned rows are ignored. Success
                // is reported once it returns without throwing.
                executer.ExecuteSpReader("fun_kullanici_lisans_bilgi_update", bag);

                response.IsTransactionSuccess = true;
                response.UpdatedItem = item;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
