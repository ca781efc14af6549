/*
 * Returns the images of one patient by passing the request's hasta_id as "_hasta_id" to
 * fun_hasta_resim_selectbyhastaid. All returned rows are mapped to PatientImageObject and placed
 * in a PatientImageResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.PatientImage;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Cards;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    /// Transaction class for hasta resim select by hasta id
    /// </summary>
    public class HastaResimSelectByHastaId : BaseBusinessTransaction
    {
        /// <summary>
        /// which returns the result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message object</param>
        /// <returns>Response message object</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request that is not a PatientImageRequest gives null here, and reading hasta_id
            // inside the try block then throws into the catch.
            PatientImageRequest tRequestMessage = RequestMessage as PatientImageRequest;
            PatientImageResponse tResponseMessage = new PatientImageResponse();

            var tCommandExecuter = Build.GetCommandExecuter();
            string IdentifyFieldValue = string.Empty;
            try
            {
                // hasta_id is sent in its string form; for patient 12 the parameter is "_hasta_id"
                // = "12".
                IdentifyFieldValue = tRequestMessage.hasta_id.ToString();
                string tColumnName = "hasta_id";
                //Set sp parameters
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + tColumnName, IdentifyFieldValue, false);

                //execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_selectbyhastaid", tSpParameters);
                // Success is set only when rows come back; otherwise patientImage and
                // IsTransactionSuccess are left as the new response created them. This differs
                // from the select-all transactions, which report success with no rows.
                if (tQuery.HasValue)
                {
                    tResponseMessage.IsTransactionSuccess = true;
                    tResponseMessage.patientImage = MappingHelper.MapMultipleObjectToArray<PatientImageObject>(tQuery.FirstTable);
                }
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
