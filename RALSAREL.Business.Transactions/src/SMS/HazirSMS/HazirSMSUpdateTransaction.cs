/*
 * Updates a ralsarel_tbl_hazir_sms by building parameters from the item in an ObjectUpdateRequest
 * with ParameterHelper.UpdateParametersBuilder and calling fun_hazir_sms_update. It has the same
 * shape as HazirSMSSatisBilgiUpdateTransaction, which calls fun_hazir_sms_satis_bilgi_update
 * instead. FunctionType and OperationType mark it as an SMS edit (Duzenleme).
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
    public class HazirSMSUpdateTransaction : BaseBusinessTransaction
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
                ParameterBag parameters = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hazir_sms>(updateItem);
                // The result is ignored, so success only means no exception was thrown; a call
                // that matches no row still reports true.
                ResultBag result = executer.ExecuteSpReader("fun_hazir_sms_update", parameters);

                response.IsTransactionSuccess = true;
                // The caller's own object is returned unchanged as UpdatedItem; nothing is read
                // back from the database.
                response.UpdatedItem = updateItem;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
