/*
 * Updates one ralsarel_tbl_takvim_appointment through a stored function, with parameters built
 * from the object's properties, and returns the same object as UpdatedItem.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takvim
{
    public class TakvimUpdateTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest Request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse objUpdateResponse = new ObjectUpdateResponse();
            // This cast is outside the try, so a null request throws to the caller; an UpdateItem
            // of another type becomes null and is handed to the parameter builder.
            ralsarel_tbl_takvim_appointment objTakvim = Request.UpdateItem as ralsarel_tbl_takvim_appointment;
            
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // UpdateParametersBuilder derives the parameter set from
                // ralsarel_tbl_takvim_appointment, so a renamed property must match the stored
                // function's arguments.
                ParameterBag param =
                    UpdateParametersBuilder.Build<ralsarel_tbl_takvim_appointment>(objTakvim);

                // Result rows are ignored; success depends only on the call not throwing.
                cmd.ExecuteSpReader("fun_takvim_appointment_update", param);


                // The returned item is the request's own object, unchanged by the database call.
                objUpdateResponse.UpdatedItem = objTakvim;

              

                objUpdateResponse.IsTransactionSuccess = true;
            }
            catch 
            {
                // Every exception is swallowed without logging.
                objUpdateResponse.IsTransactionSuccess = false;
            }
           return objUpdateResponse;
        }
        
    }
}
