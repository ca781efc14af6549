/*
 * Looks up one patient diagnosis group by its name through
 * fun_hasta_teshis_grup_select_by_grup_ismi and returns it in a
 * HastaTeshisGrupSelectByNameResponse. The command executer comes from the request's
 * OpenCommandExecuter when one is set; otherwise a new one is built. Only the first returned row
 * is mapped, and success is reported only when the procedure returns a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroup
{
    /// <summary>
    /// Transaction Class for hasta teshis grup select by name
    /// </summary>
    public class HastaTeshisGrupSelectByNameTransaction : BaseBusinessTransaction
    {            
        // Identify column of transaction.
        private const string IdentifyColumnField = "grup_ismi";
        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaTeshisGrupSelectByNameRequest tRequestMessage = RequestMessage as HastaTeshisGrupSelectByNameRequest;
            HastaTeshisGrupSelectByNameResponse tResponseMessage = new HastaTeshisGrupSelectByNameResponse();

            ralsarel_tbl_hasta_teshis_grup tResultItem = new ralsarel_tbl_hasta_teshis_grup();

            // A non-null OpenCommandExecuter on the request is reused instead of building a new
            // executer, so the lookup runs on the executer the caller already holds. Precondition:
            // the request must be a HastaTeshisGrupSelectByNameRequest, because this dereference
            // sits outside the try block.
            var tCommandExecuter = tRequestMessage.OpenCommandExecuter == null ? Build.GetCommandExecuter() : tRequestMessage.OpenCommandExecuter;
            string IdentifyFieldValue = string.Empty;
            try
            {
                // GetProperty on ralsarel_tbl_hasta_teshis_grup supplies only the name grup_ismi,
                // giving the parameter name "_grup_ismi". If no such property exists, GetProperty
                // returns null and the later tPropInfo.Name throws into the catch.
                System.Reflection.PropertyInfo tPropInfo = tResultItem.GetType().GetProperty(IdentifyColumnField);
                IdentifyFieldValue = tRequestMessage.grup_ismi.ToString();

                //Set sp parameters
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + tPropInfo.Name, IdentifyFieldValue, false);

                //execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_teshis_grup_select_by_grup_ismi", tSpParameters);
                // When the procedure returns no value, the response carries a new, unfilled group
                // object and IsTransactionSuccess is not set here.
                tResponseMessage.grup = tResultItem;
                if (tQuery.HasValue)
                {
                    tResponseMessage.IsTransactionSuccess = true;
                    // Only Rows[0] is mapped; any further rows are ignored.
                    tResponseMessage.grup = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_teshis_grup>((tQuery.FirstTable).Rows[0]);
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
