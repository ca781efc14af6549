/*
 * Deletes one patient image by calling fun_hasta_resim_delete with a single "_resim_id" parameter.
 * ExecuteTransaction takes the key from the resim_id property of a PatientImageObject in
 * DeleteItem, or else from the request's id. When neither is present it returns failure without a
 * database call. Exceptions inside the try block become IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Cards;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    ///Transaction Class for hasta resim delete transaction
    /// </summary>
    public class HastaResimDeleteTransaction : BaseBusinessTransaction
    {
        // Identify column of transaction.
        private const string IdentifyColumnField = "resim_id";
        /// <summary>
        /// Associates this transaction with the PatientInformation function and the Delete
        /// operation, as the insert and update transactions do with their own operations.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.PatientInformation;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Delete;

        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest tRequestMessage = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse tResponseMessage = new ObjectDeleteResponse();

            PatientImageObject tHastaResimItem;
            string IdentifyFieldValue = string.Empty;

            System.Reflection.PropertyInfo tPropInfo = null;

            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                // Check if identity column has value or not, for execute transaction.
                if (tRequestMessage.DeleteItem != null)
                {
                    // DeleteItem is checked first and must be a PatientImageObject, not the
                    // ralsarel_tbl_hasta_resim used by the insert and update transactions. Any
                    // other type gives null, and the GetType call throws into the catch.
                    tHastaResimItem = tRequestMessage.DeleteItem as PatientImageObject;
                    tPropInfo = tHastaResimItem.GetType().GetProperty(IdentifyColumnField);
                    if (tPropInfo.GetValue(tHastaResimItem, null) != null)
                    {
                        // A null resim_id leaves IdentifyFieldValue at its initial value, and the
                        // procedure is still called.
                        IdentifyFieldValue = tPropInfo.GetValue(tHastaResimItem, null).ToString();
                    }
                }
                else if (tRequestMessage.id != 0)
                {
                    // The new object only supplies the resim_id property name; for id 8 the
                    // parameter is "_resim_id" = "8".
                    tHastaResimItem = new PatientImageObject();
                    tPropInfo = tHastaResimItem.GetType().GetProperty(IdentifyColumnField);
                    IdentifyFieldValue = tRequestMessage.id.ToString();
                }
                else
                {
                    // No DeleteItem and an id of 0 mean there is no key, so nothing is deleted and
                    // failure is returned.
                    tResponseMessage.IsTransactionSuccess = false;
                    return tResponseMessage;
                }

                // Set sp parameters.
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + tPropInfo.Name, IdentifyFieldValue, false);

                //Execute sp
                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_delete", tSpParameters);
                // Success means only that the procedure call returned without an exception; its
                // result bag is not read.
                tResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
