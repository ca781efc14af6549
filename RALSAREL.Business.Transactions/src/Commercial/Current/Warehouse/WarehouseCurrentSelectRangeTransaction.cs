/*
 * Returns a slice of ralsarel_tbl_cari_depo rows by passing StartRow and EndRow from the request
 * to fun_cari_depo_select_range and mapping the result to an array. The database function decides
 * how the bounds are read. Success is reported whenever the call returns, even with no rows, and
 * then the array is null. Exceptions give IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentSelectRangeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectRangeRequest request = RequestMessage as ObjectSelectRangeRequest;
            ObjectSelectRangeResponse response = new ObjectSelectRangeResponse();

            ralsarel_tbl_cari_depo[] items = null;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                ParameterBag parameterBag = new ParameterBag();
                // These parameter names have no underscore prefix, unlike the id-based calls, and
                // the values are passed without conversion to text.
                parameterBag.AddNewParameter("StartRow", request.StartRow);
                parameterBag.AddNewParameter("EndRow", request.EndRow);

                var ret = commandExecuter.ExecuteSpReader("fun_cari_depo_select_range", parameterBag);

                // Null is the result when the function returns no rows.
                response.SelectedByRangeItem = items;

                if (ret.HasValue)
                    response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_depo>(ret.FirstTable);

                response.IsTransactionSuccess = true;


            }
            catch
            { response.IsTransactionSuccess = false; }

            return response;
        }

    }
}
