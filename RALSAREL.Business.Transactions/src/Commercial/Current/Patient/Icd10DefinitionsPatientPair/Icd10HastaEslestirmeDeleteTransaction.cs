/*
 * Deletes one ICD-10/patient pairing row by calling the fun_icd10_hasta_eslestirme_delete
 * procedure with a single key parameter. ExecuteTransaction takes the key from the id property of
 * a supplied DeleteItem, or else from the request's id field. It builds a ParameterBag entry named
 * "_id" and runs the procedure through a command executer from Build. The ObjectDeleteResponse
 * carries only success or failure, and any exception inside the try block becomes
 * IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    ///Transaction Class for icd10 hasta eslestirme delete transaction
    /// </summary>
    public class Icd10HastaEslestirmeDeleteTransaction : BaseBusinessTransaction
    {
        // Identify column of transaction.
        private const string IdentifyColumnField = "id";
        /// <summary>
        /// Ties this transaction to the HS_PARAMETRE_AYARLARI function and the Delete operation;
        /// the insert transaction pairs the same function with Insert.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.HS_PARAMETRE_AYARLARI;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Delete;

        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // RequestMessage is expected to be an ObjectDeleteRequest. Any other type yields null
            // here, and the first dereference inside the try block then throws and ends as a
            // failed response.
            ObjectDeleteRequest tRequestMessage = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse tResponseMessage = new ObjectDeleteResponse();

            ralsarel_tbl_icd10_hasta_eslestirme tICD10HastaEslestirmeItem;
            string IdentifyFieldValue = string.Empty;

            System.Reflection.PropertyInfo tPropInfo = null;

            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                // Check if identity column has value or not, for execute transaction.
                if (tRequestMessage.DeleteItem != null)
                {
                    // DeleteItem takes priority over id when both are set. The item must be a
                    // ralsarel_tbl_icd10_hasta_eslestirme; otherwise the as cast gives null and
                    // the GetType call throws into the catch.
                    tICD10HastaEslestirmeItem = tRequestMessage.DeleteItem as ralsarel_tbl_icd10_hasta_eslestirme;
                    tPropInfo = tICD10HastaEslestirmeItem.GetType().GetProperty(IdentifyColumnField);
                    if (tPropInfo.GetValue(tICD10HastaEslestirmeItem, null) != null)
                    {
                        // If the id property is null, IdentifyFieldValue keeps its initial value
                        // and the procedure is still called with it.
                        IdentifyFieldValue = tPropInfo.GetValue(tICD10HastaEslestirmeItem, null).ToString();
                    }
                }
                else if (tRequestMessage.id != 0)
                {
                    // The new instance is used only to look up the id PropertyInfo, so the
                    // parameter name matches the DeleteItem path; for request id 42 the parameter
                    // becomes "_id" = "42".
                    tICD10HastaEslestirmeItem = new ralsarel_tbl_icd10_hasta_eslestirme();
                    tPropInfo = tICD10HastaEslestirmeItem.GetType().GetProperty(IdentifyColumnField);
                    IdentifyFieldValue = tRequestMessage.id.ToString();
                }
                else
                {
                    // With neither a DeleteItem nor a non-zero id there is no key, so the method
                    // returns failure without touching the database.
                    tResponseMessage.IsTransactionSuccess = false;
                    return tResponseMessage;
                }

                // Set sp parameters.
                ParameterBag tSpParameters = new ParameterBag();
                // The parameter name is the property name prefixed with an underscore, and the
                // value is always passed as a string.
                tSpParameters.AddNewParameter("_" + tPropInfo.Name, IdentifyFieldValue, false);

                //Execute sp
                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_icd10_hasta_eslestirme_delete", tSpParameters);
                // Success only means the procedure call returned without throwing; the returned
                // result bag is not inspected.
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
