/*
 * Lists every follow-up record for one patient. The request id is sent as "_hasta_id" to
 * fun_hasta_takip_selectbyhastaid, and the rows come back as a ralsarel_tbl_hasta_takip array.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    public class HastaTakipSelectByHastaIdTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Prefixed with an underscore, this forms the function parameter name.
        /// </summary>
        const string IdentifyColumnField = "hasta_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_takip[] identifyObject = null;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            string identifyParameter = string.Empty;

            try
            {
                // Here request.id is treated as the patient id, not a follow-up record id. It is
                // read inside the try block, so a null request is reported as failure.
                identifyParameter = request.id.ToString();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + IdentifyColumnField, identifyParameter, false);

                var select = Executor.ExecuteSpReader("fun_hasta_takip_selectbyhastaid", parameterBag);
                // Null is stored first, so a patient with no records yields a null item rather
                // than an empty array, and success is still true.
                response.SelectedByIdItem = identifyObject;
                if (select.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_takip>(select.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
        
    }
}
