/*
 * Fetches one page of pharmacy accounts. The request's StartRow and EndRow go to
 * fun_cari_eczane_select_range as named parameters, and the first result table is mapped to an
 * array. Any exception, including the one raised when the request is not an
 * ObjectSelectRangeRequest and so is null here, ends as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyCurrentSelectRangeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectRangeRequest request = RequestMessage as ObjectSelectRangeRequest;
            ObjectSelectRangeResponse response = new ObjectSelectRangeResponse();

            ralsarel_tbl_cari_eczane[] items = null;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                ParameterBag parameterBag = new ParameterBag();
                // For example, StartRow 1 and EndRow 20 are sent unchanged, with no check here
                // that StartRow is not greater than EndRow.
                parameterBag.AddNewParameter("StartRow", request.StartRow);
                parameterBag.AddNewParameter("EndRow", request.EndRow);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag ret =
                    commandExecuter.ExecuteSpReader("fun_cari_eczane_select_range", parameterBag);

                // With no result, callers get null, not an empty array.
                response.SelectedByRangeItem = items;

                if (ret.HasValue)
                    response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane>(ret.FirstTable);
        
                response.IsTransactionSuccess = true;
            }
            catch
            { response.IsTransactionSuccess = false; }

            return response;
        }

    }
}
