/*
 * Writes a patient's birth date through fun_hasta_dogumtarihi_update. The id and dogum_tarihi come
 * from the ralsarel_tbl_cari_hasta carried in an ObjectUpdateRequest. The FunctionType and
 * OperationType overrides mark this transaction as a FunctionCariValueSave update. When the call
 * does not throw, the same object that came in is returned as UpdatedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentBirthDateUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.FunctionCariValueSave;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;


        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest PatientUpdateRqMessage = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse PatientUpdateRsMessage = new ObjectUpdateResponse();

            // UpdateItem must be a ralsarel_tbl_cari_hasta. Any other type casts to null, and
            // reading Patient.id inside the try then throws, which the catch turns into a failure
            // response.
            ralsarel_tbl_cari_hasta Patient = PatientUpdateRqMessage.UpdateItem as ralsarel_tbl_cari_hasta;

            ICommandExecuter commandExecuter = PatientUpdateRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : PatientUpdateRqMessage.OpenCommandExecuter;
            try
            {
                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter("_id", Patient.id);
                SpParameter.AddNewParameter("_dogum_tarihi", Patient.dogum_tarihi);

                // The reader result is not inspected, so success means only that the call did not
                // throw, not that a row matched _id.
                commandExecuter.ExecuteSpReader("fun_hasta_dogumtarihi_update", SpParameter);


                PatientUpdateRsMessage.IsTransactionSuccess = true;
                // Nothing is re-read from the database: UpdatedItem is the caller's own object,
                // including fields this update never wrote.
                PatientUpdateRsMessage.UpdatedItem = Patient;
            }
            catch
            {
                PatientUpdateRsMessage.IsTransactionSuccess = false;
            }

            return PatientUpdateRsMessage;
        }
    }
}
