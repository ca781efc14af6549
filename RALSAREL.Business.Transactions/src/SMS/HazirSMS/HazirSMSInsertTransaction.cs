/*
 * Inserts a ralsarel_tbl_hazir_sms taken from an ObjectInsertRequest.
 * ParameterHelper.InsertParametersBuilder turns the item into the parameter bag,
 * fun_hazir_sms_insert stores it, and the first cell it returns is written back into the item's
 * id. The same item instance is returned as InsertedItem, so the caller's object carries the new
 * id. FunctionType and OperationType mark this as an SMS insertion (Ekleme).
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using AuthenticationFunctionType = RALSAREL.Common.Objects.Enums.AuthenticationFunctionType;
using AuthenticationOperationType = RALSAREL.Common.Objects.Enums.AuthenticationOperationType;
using BaseBusinessRequest = RALSAREL.Common.BusinessMessages.BaseBusinessRequest;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
using ObjectInsertRequest = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertRequest;
using ObjectInsertResponse = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
    public class HazirSMSInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SMS; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Ekleme; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest requestItem = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            ralsarel_tbl_hazir_sms insertItem = requestItem.InsertItem as ralsarel_tbl_hazir_sms;
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_hazir_sms>(insertItem);
                ResultBag result = executer.ExecuteSpReader("fun_hazir_sms_insert", parameters);
                // Success is set before the id is copied. If the id conversion then throws, the
                // catch turns the flag back to false while InsertedItem is already assigned.
                response.IsTransactionSuccess = true;
                response.InsertedItem = insertItem;
                // For example, when the function returns a row whose first cell is 17, the item's
                // id becomes 17; with no rows, the id keeps whatever the caller supplied.
                if (result.HasValue) { (response.InsertedItem as ralsarel_tbl_hazir_sms).id = Convert.ToInt32(result.FirstTable.Rows[0][0]); }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
