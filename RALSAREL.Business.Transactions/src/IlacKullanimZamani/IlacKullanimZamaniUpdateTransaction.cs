/*
 * Changes the KullanimZamani of an existing ilac kullanim zamani record by sending Id and the new
 * value to fun_ilac_kullanim_zamani_update. The response starts out successful, and only an
 * exception makes it fail. On failure ErrorMessageText holds the exception message, the error is
 * logged, and HasErrorMessage is left as it was.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.IlacKullanimZamani
{
    /// <summary>
    /// ilaç kullanım zamanı transaction
    /// </summary>
    public class IlacKullanimZamaniUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var myRequest = RequestMessage as IlacKullanimZamaniInfoObjectRequest;
            // Success is preset because the update's result is never read. A call that returns
            // normally counts as success even if it matched no row.
            var response = new ObjectUpdateResponse() { IsTransactionSuccess = true };
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // Id selects the record to change, and KullanimZamani is the value written to it.
                parameters.AddNewParameter("_id", myRequest.Id);
                parameters.AddNewParameter("_kullanim_zamani", myRequest.KullanimZamani);

                executer.ExecuteSpReader("fun_ilac_kullanim_zamani_update", parameters);
            }
            catch (Exception ex)
            {
                // This branch does not set HasErrorMessage, so callers must check
                // IsTransactionSuccess to detect failure.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger.Error("[IlacKullanimZamaniUpdateTransaction] ilaç kullanım zamanı güncellenirken bir hata ile karşılaşıldı.", ex);
            }
            return response;
        }
    }
}
