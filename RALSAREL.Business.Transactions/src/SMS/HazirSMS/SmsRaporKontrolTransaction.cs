/*
 * Reads the ralsarel_tbl_hazir_sms for a given type. It calls fun_hazir_sms_select_by_type with
 * _tipi taken from an ObjectSelectByTypeRequest and returns the first row as SelectedByIdItem. Its
 * body matches HazirSMSSatisBilgiSelectTransaction, so both return the same record for the same
 * type.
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
    public class SmsRaporKontrolTransaction : BaseBusinessTransaction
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
                // Without rows, the response keeps an unset item and the success flag's default;
                // extra rows are dropped.
                if (result.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hazir_sms>(result.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Any exception, including the null dereference when the request has another type,
                // is reported only as a false flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
