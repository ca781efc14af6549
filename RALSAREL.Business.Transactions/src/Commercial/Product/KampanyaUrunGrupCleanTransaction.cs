/*
 * Deletes a product group's campaign entries through the `fun_kampanya_clean_kampanya_urun_grup`
 * stored function, for callers that hold promotion-management delete rights. The request's `id` is
 * taken as the product group id and sent as the only parameter. The response carries just a
 * success flag. Nothing the function returns is read.
 */
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KampanyaUrunGrupCleanTransaction : BaseBusinessTransaction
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

            int urunGrupId = request.id;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter("_urun_grup_id", urunGrupId, false);

                // The call goes through the reader API, but its result is discarded. Any rows the
                // function returns are ignored, and only whether it threw matters.
                commandExecuter.ExecuteSpReader("fun_kampanya_clean_kampanya_urun_grup", parameters);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Every exception is swallowed without being logged, so a failing delete shows up
                // to the caller only as `IsTransactionSuccess` being false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
