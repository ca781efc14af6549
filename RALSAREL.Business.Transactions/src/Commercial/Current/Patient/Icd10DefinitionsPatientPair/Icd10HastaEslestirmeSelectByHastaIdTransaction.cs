/*
 * Returns all ICD-10/patient pairing rows for one patient by calling
 * fun_icd10_hasta_eslestirme_selectbyhastaid with the request's id as the "_hasta_id" parameter.
 * Rows from the first result table are mapped to an array of ralsarel_tbl_icd10_hasta_eslestirme
 * and placed in SelectedByIdItem. Any exception in the try block yields a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Transaction Class for icd10_hasta_eslestirme select by hasta id
    /// </summary>
    public class Icd10HastaEslestirmeSelectByHastaIdTransaction : BaseBusinessTransaction
    {        
        // Identify column of transaction.
        private const string IdentifyColumnField = "hasta_id";

        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest tRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse tResponseMessage = new ObjectSelectByIdResponse();
            ralsarel_tbl_icd10_hasta_eslestirme[] tResultItem = null;

            var tCommandExecuter = Build.GetCommandExecuter();
            string IdentifyFieldValue = string.Empty;
            try
            {
                // The request's id is read as the patient id, not a pairing id, and is passed as a
                // string; for id 5 the parameter is "_hasta_id" = "5". A request of another type
                // gives null here, so this dereference falls into the catch.
                IdentifyFieldValue = tRequestMessage.id.ToString();
                //Set sp parameters
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + IdentifyColumnField, IdentifyFieldValue, false);

                //execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_icd10_hasta_eslestirme_selectbyhastaid", tSpParameters);
                // SelectedByIdItem is null when the procedure returns no value, yet the
                // transaction still counts as successful.
                tResponseMessage.SelectedByIdItem = tResultItem;

                if (tQuery.HasValue)
                {
                    tResponseMessage.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_icd10_hasta_eslestirme>(tQuery.FirstTable);
                }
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
