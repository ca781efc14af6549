/*
 * Records a deleted e-reçete by sending the request's receteNo to the database function
 * fun_silinen_erecete_insert. The response starts out successful, and only a thrown exception
 * turns it into a failure that carries the exception message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.ERecete
{
    /// <summary>
    /// silinen e-reçete kaydı transaction
    /// </summary>
    public class SilinenEReceteInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var myRequest = RequestMessage as SilinenEReceteObjectInsertRequest;
            // Success is preset because the reader result below is never inspected. A call that
            // completes counts as success whatever it returns.
            var response = new ObjectInsertResponse() { IsTransactionSuccess = true };
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // receteNo is sent under the parameter name _islem_no, not a name taken from the
                // property.
                parameters.AddNewParameter("_islem_no", myRequest.receteNo);

                executer.ExecuteSpReader("fun_silinen_erecete_insert", parameters);
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger.Error("[SilinenEReceteInsertTransaction] silinen e-reçete kaydedilirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
