/*
 * Lists the diagnosis-group pairings of one group by calling
 * fun_hasta_teshis_grup_eslestirme_selectbygrupid with the request's id as "_teshis_grup_id". The
 * rows are mapped to ralsarel_view_hasta_teshis_grup_eslestirme, a different type from the table
 * item used for the parameter name. The resulting array goes into SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroupPair
{
    /// <summary>
    /// Transaction Class for hasta teshis grup eslestirme select by group id
    /// </summary>
    public class HastaTeshisGrupEslestirmeSelectByGroupIdTransaction : BaseBusinessTransaction
    {        
        // Identify column of transaction.
        private const string IdentifyColumnField = "teshis_grup_id";
        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest tRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse tResponseMessage = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_teshis_grup_eslestirme tResultItem = new ralsarel_tbl_hasta_teshis_grup_eslestirme();

            var tCommandExecuter = Build.GetCommandExecuter();
            string IdentifyFieldValue = string.Empty;
            try
            {
                // GetProperty on ralsarel_tbl_hasta_teshis_grup_eslestirme supplies only the name
                // teshis_grup_id; for request id 3 the procedure receives "_teshis_grup_id" = "3".
                System.Reflection.PropertyInfo tPropInfo = tResultItem.GetType().GetProperty(IdentifyColumnField);
                IdentifyFieldValue = tRequestMessage.id.ToString();
                //Set sp parameters
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + tPropInfo.Name, IdentifyFieldValue, false);
                //execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_selectbygrupid", tSpParameters);
                // With no returned value, SelectedByIdItem holds a single empty table item and
                // success is still reported as true. With a value, it holds an array of view
                // objects, so the type of SelectedByIdItem depends on whether rows came back.
                tResponseMessage.SelectedByIdItem = tResultItem;
                if (tQuery.HasValue)
                {
                    tResponseMessage.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_hasta_teshis_grup_eslestirme>(tQuery.FirstTable);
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
