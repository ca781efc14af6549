/*
 * Returns all rows of fun_kullanici_lisans_bilgi_selectall in SelectedAllItem, mapped to an array
 * of ralsarel_tbl_kullanici_lisans_bilgi.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class PcRuntimeSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            // result stays null when the query returns nothing or throws, so SelectedAllItem is
            // null in both cases. The exception is discarded, and IsTransactionSuccess is never
            // assigned in this method.
            ralsarel_tbl_kullanici_lisans_bilgi[] result = null;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var queryResult = executer.ExecuteSpReader("fun_kullanici_lisans_bilgi_selectall");
                if (queryResult.HasValue)
                {
                    result = queryResult.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_kullanici_lisans_bilgi>();
                }
            }
            catch (Exception ex)
            {

            }

            response.SelectedAllItem = result;

            return response;
        }
    }
}
