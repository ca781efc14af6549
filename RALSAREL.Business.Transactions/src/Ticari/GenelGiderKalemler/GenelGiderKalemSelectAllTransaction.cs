/*
 * Calls fun_genel_gider_kalemler_selectall with no parameters and maps its first result table into
 * an array of ralsarel_tbl_genel_gider_kalemler on the response. The request argument is never
 * read, so any message, including null, runs the same query.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler
{
    /// <summary>
    /// Returns all general expense items. An empty result leaves the response unsuccessful.
    /// </summary>
    public class GenelGiderKalemSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            // The executer is obtained before the try block, so a failure here reaches the caller
            // as an exception instead of an unsuccessful response.
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var resultBag = iCommandExecuter.ExecuteSpReader("fun_genel_gider_kalemler_selectall");

                if (resultBag.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_kalemler>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
