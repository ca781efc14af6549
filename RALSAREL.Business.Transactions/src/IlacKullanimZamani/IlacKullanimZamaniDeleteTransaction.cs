/*
 * Deletes an ilac kullanim zamani record by sending the request's id as _id to
 * fun_ilac_kullanim_zamani_delete. Success is set after the call returns. On an exception the
 * response is flagged with HasErrorMessage and the exception message, and the error is logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.IlacKullanimZamani
{
    /// <summary>
    /// ilaç kullanım zamanı transaction
    /// </summary>
    public class IlacKullanimZamaniDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var myRequest = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_id", myRequest.id);

                executer.ExecuteSpReader("fun_ilac_kullanim_zamani_delete", parameters);

                // This is reached only if the delete call does not throw, and the function's
                // result is not inspected.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The error branch fills all three fields, so callers can detect failure and show
                // the message, while the log keeps the full exception.
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger.Error("[IlacKullanimZamaniDeleteTransaction] ilaç kullanim zamani kaydı silinirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
