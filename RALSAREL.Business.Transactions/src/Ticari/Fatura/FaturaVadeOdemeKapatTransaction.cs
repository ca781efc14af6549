/*
 * Passes request.VadeDagilimIdList, CariId and CariHareketId as _vade_hareket_list, _cari_id and
 * _cari_hareket_id to fun_fatura_vade_kapat through a non-reader call. Success means only that no
 * exception was thrown. An exception message is copied to ErrorMessageText, with no exception
 * logging.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaVadeOdemeKapatTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as FaturaVadeKapatmaRequest;
            var response = new FaturaKapatmaResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isReadCommandExecuter: true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // The three parameter names must match the function's argument names. The id list
                // is handed to ParameterBag as a single value.
                parameters.AddNewParameter("_vade_hareket_list", request.VadeDagilimIdList);
                parameters.AddNewParameter("_cari_id", request.CariId);
                parameters.AddNewParameter("_cari_hareket_id", request.CariHareketId);
                commandExecuter.ExecuteSpNonReader("fun_fatura_vade_kapat", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }
    }
}
