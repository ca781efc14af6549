/*
 * Inserts an ilac kullanim zamani record by sending only the request's KullanimZamani to
 * fun_ilac_kullanim_zamani_insert. The response starts out successful and becomes a failure only
 * when the call throws. In that case HasErrorMessage and ErrorMessageText are set and the
 * exception is logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.IlacKullanimZamani
{
    /// <summary>
    /// ilaç kullanım zamanı transaction
    /// </summary>
    public class IlacKullanimZamaniInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var myRequest = RequestMessage as IlacKullanimZamaniObjectRequest;
            // Success is preset because the reader result is never checked. Completing the call
            // counts as success.
            var response = new ObjectInsertResponse() { IsTransactionSuccess = true };
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // KullanimZamani is the only value sent. No id is passed in, and none is read back
                // into the response.
                parameters.AddNewParameter("_kullanim_zamani", myRequest.KullanimZamani);

                executer.ExecuteSpReader("fun_ilac_kullanim_zamani_insert", parameters);
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger.Error("[IlacKullanimZamaniInsertTransaction] ilaç kullanım zamanı kaydedilirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
