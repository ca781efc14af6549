/*
 * Sends request.id and request.kapatildi_mi to fun_kurum_fatura_kapatildi_update through
 * ExecuteSpReader, and treats a returned value as success. A new executer is built for every call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class KurumFaturaKapatildiUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as KurumFaturaKapatildiRequest;
            var response = new KurumFaturaKapatildiResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_id", request.id);
                parameters.AddNewParameter("_kapatildi_mi", request.kapatildi_mi);
                var result = commandExecuter.ExecuteSpReader("fun_kurum_fatura_kapatildi_update", parameters);

                // Success is set only when the function returns a value. A call that returns
                // nothing leaves IsTransactionSuccess untouched here, while an exception sets it
                // false.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
