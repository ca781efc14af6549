/*
 * Sends the request id as text to fun_icd10_hasta_eslestirme_selectbyid in the parameter "_id".
 * That name comes from the ralsarel_tbl_icd10_hasta_eslestirme id property found by reflection.
 * The first returned row is then mapped.
 */
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Reads one ICD-10 patient pairing by its id through a stored function. If the row is absent,
    /// the response still carries an empty object; a failed lookup reports IsTransactionSuccess false.
    /// </summary>
    public class Icd10HastaEslestirmeSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This must name a public property of the entity; otherwise GetProperty returns null,
        /// reading Name throws, and the catch reports failure.
        /// </summary>
        const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_icd10_hasta_eslestirme identifyObject = new ralsarel_tbl_icd10_hasta_eslestirme();

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            string identifyParameter = string.Empty;

            try
            {
                PropertyInfo propertyInfo = identifyObject.GetType().GetProperty(IdentifyColumnField);
                // This is read inside the try block, so a message that is not an
                // ObjectSelectByIdRequest is reported as failure rather than thrown. For example,
                // id 5 is sent as "_id" = "5".
                identifyParameter = request.id.ToString();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + propertyInfo.Name, identifyParameter, false);

                var select = Executor.ExecuteSpReader("fun_icd10_hasta_eslestirme_selectbyid", parameterBag);
                response.SelectedByIdItem = identifyObject;
                if (select.HasValue)
                {
                    // Only Rows[0] is mapped; any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_icd10_hasta_eslestirme>(select.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch { response.IsTransactionSuccess = false; }

            return response;
        }
        
    }
}
