/*
 * Deletes the product notes matching a product id, note text and esdeger flag through
 * fun_mustahzar_urun_aciklama_delete_by_aciklama. The transaction is declared as a Mustahzar
 * function with the Silme operation type, and failures are logged and reported through
 * IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar.MustahzarUrunAciklama
{
    public class MustahzarUrunAciklamaDeleteByAciklamaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These two overrides supply the authentication function and operation values that the
        /// base transaction type exposes for this class.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.Mustahzar;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Silme;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            MustahzarUrunAciklamaDeleteByAciklamaRequest request = requestMessage as MustahzarUrunAciklamaDeleteByAciklamaRequest;
            MustahzarUrunAciklamaDeleteByAciklamaResponse response = new MustahzarUrunAciklamaDeleteByAciklamaResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.urun_id);
                parameterBag.AddNewParameter("_aciklama", request.aciklama);
                parameterBag.AddNewParameter("_esdeger", request.esdeger);
                // The call runs as a reader, but its result is discarded. Success means only that
                // no exception occurred, not that any row was removed.
                commandExecuter.ExecuteSpReader("fun_mustahzar_urun_aciklama_delete_by_aciklama", parameterBag);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // Logger is null-conditional, so with no logger the failure is recorded only in
                // the response flag.
                Logger?.Error("[MustahzarUrunAciklamaDeleteByAciklamaTransaction] transaction işlemi sırasında hata oluştu:", ex);
            }
            return response;
        }
    }
}
