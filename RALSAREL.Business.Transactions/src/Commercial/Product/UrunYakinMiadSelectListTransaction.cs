/*
 * Returns the near-expiry records for a list of products. The request's id list is sent to
 * `fun_urun_yakin_miad_getir` as `_urun_id_list`, and each row of the first result table is mapped
 * to UrunYakinMiad. The result goes to the response as a List. Any exception yields a failed
 * response with no list.
 */
using System.Linq;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    /// <summary>
    /// Name : UrunYakinMiadSelectListTransaction.cs
    /// Desc : Urun Yakin Miad Listesi Okuma Transaction
    /// </summary>
    public class UrunYakinMiadSelectListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction Kodunu Calistirir.
        /// </summary>
        /// <param name="RequestMessage">Request Message : ObjectSelectByIdListRequest</param>
        /// <returns>Response Message : ObjectSelectByIdListResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdListRequest request = RequestMessage as ObjectSelectByIdListRequest;
            ObjectSelectByIdListResponse response = new ObjectSelectByIdListResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // All product ids go in one parameter, so one call covers the whole list.
                parameters.AddNewParameter("_urun_id_list", request.IdList, false);

                var resultValues = commandExecuter.ExecuteSpReader("fun_urun_yakin_miad_getir", parameters);


                // The mapping runs without a HasValue check, and the success flag is set only
                // after it finishes, so an error while mapping is reported as a failure.
                response.SelectedByIdListItem = MappingHelper
                    .MapMultipleObject<UrunYakinMiad>(resultValues.FirstTable).ToList();

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Errors are swallowed without logging, and `SelectedByIdListItem` is then left
                // unset.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
