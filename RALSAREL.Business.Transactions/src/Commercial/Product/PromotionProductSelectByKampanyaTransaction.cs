/*
 * Lists the promotion entries that `fun_mustahzar_temel_promotion_select_by_kampanya` returns for
 * a given id. The request's `id` is passed to the function as `_urun_grup`. Every row of the first
 * result table is mapped to a Promotion, and the resulting array becomes the response's selected
 * item.
 */
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class PromotionProductSelectByKampanyaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction Kodunu Calistirir.
        /// </summary>
        /// <param name="RequestMessage">Request Message : ObjectSelectByIdRequest</param>
        /// <returns>Response Message : ObjectSelectByIdResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var urunGrupId = request.id;
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // The id is sent under the `_urun_grup` parameter name, whatever the class name
                // suggests.
                parameters.AddNewParameter("_urun_grup", urunGrupId, false);

                var resultValues = commandExecuter.ExecuteSpReader("fun_mustahzar_temel_promotion_select_by_kampanya", parameters);

                response.IsTransactionSuccess = true;

                // When the result has no value, the response still reports success but
                // `SelectedByIdItem` is left unset. Callers must handle that case as well as an
                // empty array.
                if (resultValues.HasValue)
                {
                    var promotionItem = MappingHelper
                     .MapMultipleObjectToArray<Promotion>(resultValues.FirstTable);

                    response.SelectedByIdItem = promotionItem;
                }

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
