/*
 * Saves a user's note on an appointment assignment by passing the assignment id and the note text
 * from a generic ObjectUpdateRequest to fun_appointment_kullanici_not_update. On success, the same
 * item object is sent back as UpdatedItem.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class GorevListesiKullaniciNotuUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            ObjectUpdateRequest request = requestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // For a request of any other type the cast yields null, and the empty response is
            // returned without touching the database.
            if (request != null)
            {
                // If UpdateItem is not a ralsarel_tbl_appointment_kullanici, this is null. The
                // field reads below then throw inside the try and give a false flag.
                ralsarel_tbl_appointment_kullanici updatedItem = request.UpdateItem as ralsarel_tbl_appointment_kullanici;
                // A new executer is always built here instead of reusing one from the request.
                RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                try
                {
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_id", updatedItem.appointment_kullanici_id);
                    parameters.AddNewParameter("_kullanici_notu", updatedItem.kullanici_notu);

                    cmdExecuter.ExecuteSpReader("fun_appointment_kullanici_not_update", parameters);

                    response.IsTransactionSuccess = true;
                    // The response returns the caller's own object, not a row read back from the
                    // database.
                    response.UpdatedItem = updatedItem;
                }
                catch (System.Exception ex)
                {
                    response.IsTransactionSuccess = false;
                }
            }


            return response;
        }
    }
}
