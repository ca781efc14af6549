/*
 * Links a sales invoice to a current account by sending the request's FaturaId and CariId to one
 * stored procedure. Any exception becomes a failed response that carries the exception message.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaHastaUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.SATIS; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.UPDATE; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaHastaUpdateRequest;
            var response = new SatisFaturaHastaUpdateResponse();
            var iDataExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_satis_fatura_id", request.FaturaId);
                iParameterBag.AddNewParameter("_cari_id", request.CariId);
                // The reader result is not inspected; reaching the next line without an exception
                // counts as success.
                iDataExecuter.ExecuteSpReader("fun_satis_fatura_hasta_update", iParameterBag);
                response.IsTransactionSuccess = true;
                return response;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText=e.Message ;
            }
            return response;
        }
    }
}
