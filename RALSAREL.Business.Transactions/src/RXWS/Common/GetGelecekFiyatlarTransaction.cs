/*
 * Loads all rows of fun_gelecek_fiyatlar_select without parameters and maps its first table into
 * ralsarel_view_gelecek_fiyatlar objects for an ObjectSelectAllResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Common
{
    public class GetGelecekFiyatlarTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // This reads the same way as the emanet version but returns
                // ralsarel_view_gelecek_fiyatlar rows.
                var result = db.ExecuteSpReader("fun_gelecek_fiyatlar_select");

                // The flag is set before the row check, so a call that returns no rows still
                // succeeds and SelectedAllItem keeps its default.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_gelecek_fiyatlar>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                // Exceptions from the call or from the mapping end up here and are neither logged
                // nor rethrown.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
