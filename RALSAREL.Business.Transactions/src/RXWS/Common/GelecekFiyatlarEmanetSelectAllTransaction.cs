/*
 * Reads every row from the fun_gelecek_fiyat_emanet_selectall database function and returns them
 * as ralsarel_view_gelecek_fiyat_emanet objects in an ObjectSelectAllResponse. It reads no request
 * fields.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Common
{
    public class GelecekFiyatlarEmanetSelectAllTransaction : BaseBusinessTransaction
    {
        public GelecekFiyatlarEmanetSelectAllTransaction()
        {
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var result = db.ExecuteSpReader("fun_gelecek_fiyat_emanet_selectall");

                // Success is set as soon as the call returns. An empty result therefore still
                // counts as success and leaves SelectedAllItem unset.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_gelecek_fiyat_emanet>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                // Any database or mapping exception is swallowed here, and the caller only sees
                // the false flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
