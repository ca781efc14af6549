/*
 * Deletes a checklist entry of a calendar appointment by calling the database function
 * fun_takvim_appointment_checklist_delete with the appointment id and the appointment-user id
 * taken from a GorevListesiObjectDeleteRequest. The caller learns the outcome only through
 * IsTransactionSuccess.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.GorevListesi;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class GorevListesiDeleteTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            GorevListesiObjectDeleteRequest request = requestMessage as GorevListesiObjectDeleteRequest;
            GorevListesiObjectDeleteResponse response = new GorevListesiObjectDeleteResponse();

            // When the caller supplies an open command executer it is reused; otherwise a new one
            // is built through the dependency controller.
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = request.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_appointment_id", request.appointment_id);
                parameters.AddNewParameter("_appointment_kullanici_id", request.appointment_kullanici_id);

                // The returned rows are not read, so reaching the next line is what counts as
                // success.
                var data = cmdExecuter.ExecuteSpReader("fun_takvim_appointment_checklist_delete", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                // Any exception from building parameters or from the call ends here and becomes a
                // false flag, with no error detail in the response.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
