/*
 * Returns every ralsarel_tbl_hazir_sms row from the parameterless fun_hazir_sms_selectall as an
 * array in an ObjectSelectAllResponse; the request is not read.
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
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
using ObjectSelectAllResponse = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
    public class HazirSMSSelectAllTransaction : BaseBusinessTransaction
    {

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_hazir_sms[] items = null;
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                ResultBag result = executer.ExecuteSpReader("fun_hazir_sms_selectall");
                // SelectedAllItem is first set to null, so when the function returns no rows the
                // response carries a null array rather than an empty one, and the success flag is
                // left untouched.
                response.SelectedAllItem = items;
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hazir_sms>(result.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Errors from the call or the mapping are reported only through this flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
