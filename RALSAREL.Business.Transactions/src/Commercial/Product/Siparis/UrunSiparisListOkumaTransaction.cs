/*
 * Marks order lines as read, one line at a time. For each SiparisOkuObject in the request, a
 * separate `fun_urun_siparis_urun_oku` call sends depot, quantity, free-goods quantity, due date
 * and depot price. All the calls share one executer and one try block. Any failure ends the loop
 * and turns the whole response into a failure.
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
    public class UrunSiparisListOkumaTransaction : BaseBusinessTransaction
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
                ParameterBag parameters = null;
                // An empty list skips the loop and still reports success. A null list makes
                // `foreach` throw, and that is caught as a failure.
                foreach (SiparisOkuObject siparis in request.SiparisOkuObjects)
                {
                    // A new ParameterBag is built for each order, so no parameter from the
                    // previous iteration is carried into the next call.
                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_id", siparis.SiparisId, false);
                    parameters.AddNewParameter("_depo_id", siparis.DepoID, false);
                    parameters.AddNewParameter("_urun_adet", siparis.UrunAdet, false);
                    parameters.AddNewParameter("_mf_adet", siparis.MfAdet, false);
                    parameters.AddNewParameter("_vade_tarihi", siparis.VadeTarihi, false);
                    parameters.AddNewParameter("_depocu_fiyati", siparis.DepocuFiyati, false);

                    commandExecuter.ExecuteSpReader("fun_urun_siparis_urun_oku", parameters);

                }

                // Success is set only after every item has gone through. If item three of five
                // throws, items four and five are never sent and the response reports failure,
                // even though the first two were already sent.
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
