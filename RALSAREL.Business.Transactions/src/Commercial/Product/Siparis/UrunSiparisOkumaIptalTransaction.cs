/*
 * Cancels the read mark on one order line. It uses the same `fun_urun_siparis_urun_oku_iptal`
 * function as the list variant, but passes a single `_id` where that variant passes `_id_list`. It
 * runs under SiparisKabulIptal update rights, and errors are saved through
 * SystemHelpers.SaveExceptionLog.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisOkumaIptalTransaction : BaseBusinessTransaction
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

                // Only the order id is sent. No depot or quantity is needed to cancel a read mark.
                parameters.AddNewParameter("_id", request.SiparisId, false);

                commandExecuter.ExecuteSpReader("fun_urun_siparis_urun_oku_iptal", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets a normal response
                // whose success flag is false.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
