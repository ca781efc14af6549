/*
 * Fetches one ralsarel_tbl_hazir_sms by its type. The type from an ObjectSelectByTypeRequest is
 * passed as _tipi to fun_hazir_sms_select_by_type, and the first returned row is mapped onto
 * SelectedByIdItem of an ObjectSelectByIdResponse.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
    public class HazirSMSSatisBilgiSelectTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "tipi";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var requestItem = RequestMessage as ObjectSelectByTypeRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            string selectId = string.Empty;
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_tipi", requestItem.type);
                var result = executer.ExecuteSpReader("fun_hazir_sms_select_by_type", parameters);
                // Success is flagged only when rows come back. An empty result leaves
                // SelectedByIdItem unset and the flag at its default, and rows after the first are
                // ignored.
                if (result.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hazir_sms>(result.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Any exception ends here as a false flag, including the null dereference when the
                // request is not an ObjectSelectByTypeRequest.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
