/*
 * Updates a ralsarel_tbl_hazir_sms through fun_hazir_sms_satis_bilgi_update, with parameters built
 * from the item by ParameterHelper.UpdateParametersBuilder. The item passed in the
 * ObjectUpdateRequest is echoed back as UpdatedItem. FunctionType and OperationType mark the
 * transaction as an SMS edit (Duzenleme).
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using AuthenticationFunctionType = RALSAREL.Common.Objects.Enums.AuthenticationFunctionType;
using AuthenticationOperationType = RALSAREL.Common.Objects.Enums.AuthenticationOperationType;
using BaseBusinessRequest = RALSAREL.Common.BusinessMessages.BaseBusinessRequest;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
using ObjectUpdateRequest = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateRequest;
using ObjectUpdateResponse = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
    public class HazirSMSSatisBilgiUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SMS; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Duzenleme; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest requestItem = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            ralsarel_tbl_hazir_sms updateItem = requestItem.UpdateItem as ralsarel_tbl_hazir_sms;
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                // This uses the same builder and item type as HazirSMSUpdateTransaction, so both
                // stored functions receive the same parameter set; only the function name differs.
                ParameterBag parameters = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hazir_sms>(updateItem);
                ResultBag result = executer.ExecuteSpReader("fun_hazir_sms_satis_bilgi_update", parameters);

                // The result bag is not read, so success means only that the call did not throw.
                // UpdatedItem is the request's own object, not a row read back from the database.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = updateItem;
            }
            catch
            {
                // Errors from building the parameters or from the call are reported only through
                // this flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
