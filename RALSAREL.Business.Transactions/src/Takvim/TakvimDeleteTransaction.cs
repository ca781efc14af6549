/*
 * Deletes one ralsarel_tbl_takvim_appointment, identified by the appointment_id of the request's
 * DeleteItem, through a stored function, and reports success only when that call completes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takvim
{
    public class TakvimDeleteTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest Request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse objDeleteRespone = new ObjectDeleteResponse();

            ralsarel_tbl_takvim_appointment deleteItem;
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // A null DeleteItem is reported as failure without touching the database.
                if (Request.DeleteItem != null)
                {
                    // A DeleteItem of another type becomes null here, and the next line throws,
                    // which the catch turns into failure.
                    deleteItem = Request.DeleteItem as ralsarel_tbl_takvim_appointment;
                    var parameters = new ParameterBag();
                    parameters.AddNewParameter("_appointment_id", deleteItem.appointment_id);
                    cmd.ExecuteSpReader("fun_takvim_appointment_delete", parameters);
                    objDeleteRespone.IsTransactionSuccess = true;
                }
                else
                {
                    objDeleteRespone.IsTransactionSuccess = false;
                }
            }
            catch 
            {
                // The bare catch swallows every error, including a null request, and logs nothing.
                objDeleteRespone.IsTransactionSuccess = false;
                
            }
            return objDeleteRespone;
        }
    }
}
