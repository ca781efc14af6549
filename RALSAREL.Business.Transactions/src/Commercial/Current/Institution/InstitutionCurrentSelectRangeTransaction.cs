/*
 * Returns one block of institution current accounts, between the request's StartRow and EndRow,
 * from fun_cari_kurum_select_range as a ralsarel_tbl_cari_kurum array.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentSelectRangeTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectRangeRequest request = RequestMessage as ObjectSelectRangeRequest;
            ObjectSelectRangeResponse response = new ObjectSelectRangeResponse();
            ralsarel_tbl_cari_kurum[] selectRangeObject = null;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // These parameter names carry no underscore prefix and must match the function's
                // arguments. The request is read inside the try block, so a null request is
                // reported as failure.
                parameterBag.AddNewParameter("StartRow", request.StartRow, false);
                parameterBag.AddNewParameter("EndRow", request.EndRow, false);
                var select = Executor.ExecuteSpReader("fun_cari_kurum_select_range", parameterBag);

                // Null is assigned first, so the item reads null rather than an empty array when
                // no rows come back.
                response.SelectedByRangeItem = selectRangeObject;
                if (select.HasValue)
                {
                    response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_kurum>(select.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch { response.IsTransactionSuccess = false; }

            return response;
        }
        
    }
}
