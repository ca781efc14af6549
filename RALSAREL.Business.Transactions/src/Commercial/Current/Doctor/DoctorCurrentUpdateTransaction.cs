/*
 * Writes an edited doctor row through fun_cari_doktor_update and returns the same instance as the
 * updated item. A parameter bag is built from the item's fields. The response flag tells only
 * whether building the bag and running the procedure threw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    /// <summary>
    /// Applies an edited doctor record through fun_cari_doktor_update.
    /// </summary>
    public class DoctorCurrentUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest objectInsertRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse objectInsertResponse = new ObjectUpdateResponse();


            // Neither cast is checked: a request of another type throws here before the try, and a
            // non-doctor item becomes null and is handed to the parameter builder.
            ralsarel_tbl_cari_doktor currentItem = objectInsertRequest.UpdateItem as ralsarel_tbl_cari_doktor;
            // An open executer on the request is reused so the update can join the caller's work.
            ICommandExecuter commandExecuter = objectInsertRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : objectInsertRequest.OpenCommandExecuter;
            try
            {

                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_doktor>(currentItem);
                // The reader result is ignored, so success means only that the call did not throw.
                commandExecuter.ExecuteSpReader("fun_cari_doktor_update", parameterBag);
                objectInsertResponse.IsTransactionSuccess = true;
                objectInsertResponse.UpdatedItem = currentItem;
            }
            catch
            {
                // The exception is swallowed without logging, so the caller sees only the false
                // flag and never the cause.
                objectInsertResponse.IsTransactionSuccess = false;
            }
            return objectInsertResponse;
        }
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            // Access is checked as an update on the Cari function.
            get { return AuthenticationOperationType.Update; }
        }
    }
}
