/*
 * Marks a single order line as read through `fun_urun_siparis_urun_oku`, under SiparisKabulIptal
 * update rights. It sends the order id, depot and product quantity from the request, with a fixed
 * free-goods quantity. Unlike the list variant, it sends no due date or depot price. Errors are
 * saved through SystemHelpers.SaveExceptionLog and reported as a false success flag.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisOkumaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu Fonksiyon
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SiparisKabulIptal;

        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu 
        /// </summary>
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;


        /// <summary>
        /// Transaction Kodunu Calistirir.
        /// </summary>
        /// <param name="RequestMessage">Request Message : SiparisOkuRequest</param>
        /// <returns>Response Message : SiparisOkuResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SiparisOkuRequest request = RequestMessage as SiparisOkuRequest;
            SiparisOkuResponse response = new SiparisOkuResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new ParameterBag();

                // These values are copied straight from the request without checks. A zero or
                // negative UrunAdet reaches the database function unchanged.
                parameters.AddNewParameter("_id", request.SiparisId, false);
                parameters.AddNewParameter("_depo_id", request.DepoID, false);
                parameters.AddNewParameter("_urun_adet", request.UrunAdet, false);
                // The request carries no free-goods quantity, so none is recorded.
                parameters.AddNewParameter("_mf_adet", 0, false);

                // The function's result is ignored, so success means only that the call completed
                // without throwing.
                commandExecuter.ExecuteSpReader("fun_urun_siparis_urun_oku", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
