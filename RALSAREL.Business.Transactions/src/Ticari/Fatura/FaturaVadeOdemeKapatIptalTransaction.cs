/*
 * Sends request.CariHareketIdList as _cari_hareket_id_list to fun_fatura_kapatma_iptal and reads
 * no result back. The response is successful whenever the call does not throw. On an exception,
 * the message is copied to ErrorMessageText and the exception is passed to
 * SystemHelpers.SaveExceptionLog.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaVadeOdemeKapatIptalTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as FaturaKapatmaIptalRequest;
            var response = new FaturaKapatmaIptalResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isReadCommandExecuter: true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_cari_hareket_id_list", request.CariHareketIdList);
                // This is a non-reader call, so nothing from the function's output reaches the
                // response.
                commandExecuter.ExecuteSpNonReader("fun_fatura_kapatma_iptal", parameters);
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                SystemHelpers.SaveExceptionLog(ex);
            }

            return response;
        }
    }
}
