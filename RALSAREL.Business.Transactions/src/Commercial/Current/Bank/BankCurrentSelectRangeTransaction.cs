/*
 * Returns one page of bank account records from fun_cari_banka_select_range, bounded by the
 * request's StartRow and EndRow. The rows are mapped into ralsarel_tbl_cari_banka objects and
 * returned as SelectedByRangeItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentSelectRangeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If the message is not an ObjectSelectRangeRequest, request is null, reading StartRow
            // throws, and the catch reports failure.
            ObjectSelectRangeRequest request = RequestMessage as ObjectSelectRangeRequest;
            ObjectSelectRangeResponse response = new ObjectSelectRangeResponse();
            ralsarel_tbl_cari_banka[] query = null;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // Both bounds are passed through unchanged, and their parameter names have no
                // leading underscore; whether the bounds are inclusive or zero-based is up to the
                // database function.
                parameters.AddNewParameter("StartRow", request.StartRow);
                parameters.AddNewParameter("EndRow", request.EndRow);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_select_range", parameters);
                // Stays null if no rows come back or if the call throws; IsTransactionSuccess tells
                // the two apart.
                response.SelectedByRangeItem = query;

                if (mResult.HasValue)
                {
                    response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_banka>(mResult.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
