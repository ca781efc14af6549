/*
 * Removes every promotion product linked to one campaign by calling
 * `fun_promosyon_urunleri_deletebykampanya`, under promotion-management delete rights. The
 * request's `id` is sent as the campaign id. The response reports only whether the call completed
 * without an exception.
 */
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class PromotionProductDeleteByKampanyaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu Fonksiyon
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.PromotionManagement;

        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu 
        /// </summary>
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Delete;


        /// <summary>
        /// Transaction Kodunu Calistirir.
        /// </summary>
        /// <param name="RequestMessage">Request Message : ObjectDeleteRequest</param>
        /// <returns>Response Message : ObjectDeleteResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;

            ObjectDeleteResponse response = new ObjectDeleteResponse();

            // The generic delete request's id is read as a campaign id here, not as a product id.
            int kampanyaId = request.id;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter("_kampanya_id", kampanyaId, false);

                // Whatever the function returns is discarded. The number of rows removed is not
                // checked, so a campaign with no products still reports success.
                commandExecuter.ExecuteSpReader("fun_promosyon_urunleri_deletebykampanya", parameters);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception is neither logged nor passed on; the caller sees only a false
                // success flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
