/*
 * Applies a "yok" list to several order lines in one call. The order ids and the request's
 * YokListesi go to `fun_urun_siparis_yok_duzenle`, under SiparisKabulIptal update rights.
 * Exceptions are stored through SystemHelpers.SaveExceptionLog and reported only as a false
 * success flag.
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
    public class UrunSiparisListYokEkleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These names must match the database function's parameter names exactly. Renaming either
        /// one changes the call that is sent.
        /// </summary>
        private const string IdentifyColumnField = "_id_list";
        private const string YokListesiColumnField = "_yok_listesi";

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
        /// <param name="RequestMessage">Request Message : SiparisListYokListesiEkleRequest</param>
        /// <returns>Response Message : SiparisListYokListesiEkleResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SiparisListYokListesiEkleRequest request = RequestMessage as SiparisListYokListesiEkleRequest;
            SiparisListYokListesiEkleResponse response = new SiparisListYokListesiEkleResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new ParameterBag();

                parameters.AddNewParameter(IdentifyColumnField, request.SiparisIdList, false);
                // Both lists are sent in the same call, so the function receives the ids and the
                // yok list together and not as pairs.
                parameters.AddNewParameter(YokListesiColumnField, request.YokListesi, false);

                commandExecuter.ExecuteSpReader("fun_urun_siparis_yok_duzenle", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is saved before the flag is cleared, so the cause of a failure can
                // be found even though the caller only sees false.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
