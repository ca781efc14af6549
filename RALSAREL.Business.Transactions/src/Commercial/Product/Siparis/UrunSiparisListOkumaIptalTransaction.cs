/*
 * Cancels the read mark on several order lines in one call. The request's id list goes to
 * `fun_urun_siparis_urun_oku_iptal` as `_id_list`, under SiparisKabulIptal update rights. Failures
 * are recorded with SystemHelpers.SaveExceptionLog, and the response carries only the success
 * flag.
 */
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisListOkumaIptalTransaction : BaseBusinessTransaction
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
        /// <param name="RequestMessage">Request Message : SiparisListOkuRequest</param>
        /// <returns>Response Message : SiparisListOkuResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SiparisListOkuRequest request = RequestMessage as SiparisListOkuRequest;
            SiparisListOkuResponse response = new SiparisListOkuResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new ParameterBag();

                // The whole list goes in a single parameter, so the database function handles all
                // ids in one call and not one call per id.
                parameters.AddNewParameter("_id_list", request.SiparisIdList, false);

                commandExecuter.ExecuteSpReader("fun_urun_siparis_urun_oku_iptal", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is stored through SystemHelpers before the failure flag is set, so
                // failed cancellations leave a trace, unlike the promotion transactions.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
