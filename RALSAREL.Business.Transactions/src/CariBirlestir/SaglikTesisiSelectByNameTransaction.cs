/*
 * Searches hospital records by name through a database function and returns the matches as an
 * array. Only hastane_adi from the request is sent; with any other request type the function is
 * called with no parameters. Exceptions are swallowed, which leaves the response's success flag at
 * its default.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class SaglikTesisiSelectByNameTransaction : BaseBusinessTransaction
    {
        
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            // The request is cast to the filtered hospital request; for any other type the name
            // parameter is omitted.
            var CurrentRequest = RequestMessage as HastaneSelectFilteredRequest;
            ObjectSelectAllResponse businessResponse = new ObjectSelectAllResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag paramBag = new ParameterBag();
                if (CurrentRequest != null)
                {
                    paramBag.AddNewParameter("_name", CurrentRequest.hastane_adi);
                }

                var result = executer.ExecuteSpReader("fun_cari_hastane_selectby_name", paramBag);

                if (result.HasValue)
                {
                    // Each row of the first table becomes one hospital object in the array.
                    businessResponse.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hastane>(result.FirstTable);
                }
                // Success is set even when no rows come back, so an empty search does not count as
                // a failure.
                businessResponse.IsTransactionSuccess = true;
            }
            catch
            {
            }

            return businessResponse;
        }

        #endregion
    }
}
