/*
 * Fetches one patient follow-up record through fun_hasta_takip_selectbyid. The id is sent as text
 * in a parameter named after the ralsarel_tbl_hasta_takip id property, which is found by
 * reflection.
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
    /// Reads one follow-up record by id. It mirrors the ICD-10 pairing lookup, including the
    /// empty-object default; IsTransactionSuccess tells a failed lookup from a missing row.
    /// </summary>
    public class HastaTakipSelectByIdTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// This name is resolved by reflection. If no such public property exists, GetProperty
        /// returns null, reading its Name throws, and the catch reports failure.
        /// </summary>
        const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_takip identifyObject = new ralsarel_tbl_hasta_takip();

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            string identifyParameter = string.Empty;

            try
            {
                PropertyInfo propertyInfo = identifyObject.GetType().GetProperty(IdentifyColumnField);
                // The id is converted to text, so 17 goes into the bag as "17" rather than as an
                // integer.
                identifyParameter = request.id.ToString();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + propertyInfo.Name, identifyParameter, false);

                var select = Executor.ExecuteSpReader("fun_hasta_takip_selectbyid", parameterBag);
                // identifyObject is a fresh instance with no values assigned, so a missing row
                // yields an object whose fields are all unset rather than a null item.
                response.SelectedByIdItem = identifyObject;
                if (select.HasValue)
                {
                    // Only the first row is mapped; any extra rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_takip>(select.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch { response.IsTransactionSuccess = false; }

            return response;
        }
        
    }
}
