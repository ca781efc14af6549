/*
 * Returns the list from OfflineSatisHelper.GetOfflineSellingList on OfflineSatisList without
 * reading the request, so any request, including null, is accepted. An exception from the helper
 * marks the response failed.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class KapatilmamisSatisSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new KapatilmamisSatisSelectAllResponse();
            try
            {
                response.OfflineSatisList = OfflineSatisHelper.GetOfflineSellingList();
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
