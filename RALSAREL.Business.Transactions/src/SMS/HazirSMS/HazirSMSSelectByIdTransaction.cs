/*
 * Fetches one ralsarel_tbl_hazir_sms by id via fun_hazir_sms_selectbyid. The parameter name is
 * derived by reflecting the id property and prefixing an underscore, and the request's numeric id
 * is sent as a string.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Reflection;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
   public class HazirSMSSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var requestItem = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_hazir_sms selectItem = new ralsarel_tbl_hazir_sms();
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            string selectId = string.Empty;
            try
            {
                // Reflection on IdentifyColumnField yields the property named "id", so the
                // parameter becomes "_id". For example, request id 5 is sent as "_id" = "5".
                PropertyInfo prop = selectItem.GetType().GetProperty(IdentifyColumnField);
                selectId = requestItem.id.ToString();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_" + prop.Name, selectId);
                var result = executer.ExecuteSpReader("fun_hazir_sms_selectbyid", parameters);
                // A blank instance is placed on the response first, so an empty result returns an
                // object with default fields instead of null, and the success flag stays unset.
                response.SelectedByIdItem = selectItem;
                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hazir_sms>(result.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
