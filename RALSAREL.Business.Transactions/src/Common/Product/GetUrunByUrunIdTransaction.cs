/*
 * Reads one row of ralsarel_view_mustahzar_static_data for the request's UrunId with an inline
 * SELECT and maps it to a single object.
 */
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetUrunByUrunIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetUrunByUrunIdObjectsRequest request = RequestMessage as GetUrunByUrunIdObjectsRequest;
            var response = new GetUrunByUrunIdObjectsResponse();
            // The response starts as a failure, so every path other than a mapped row returns
            // false, including exceptions swallowed by the bare catch.
            response.IsTransactionSuccess = false;
            try
            {
                ICommandExecuter dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                // The id is formatted straight into the SQL text; for UrunId 7 the query ends in
                // "WHERE urun_id = 7".
                string complatedString = string.Format("SELECT * FROM ralsarel_view_mustahzar_static_data WHERE urun_id = {0}", request.UrunId);
                var wordsListt = dal.ExecuteReaderCommand(complatedString, false);
                if (wordsListt.HasValue)
                {

                    // Only the first row is used and any further rows are ignored.
                    response.Urun = MappingHelper.MapSingleObject<ralsarel_view_mustahzar_static_data>(wordsListt.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;

                }
            }
            catch { }
            return response;
        }
    }
}
