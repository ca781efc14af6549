/*
 * Deletes one ralsarel_tbl_hazir_sms record by id through fun_hazir_sms_delete. The id comes from
 * the id property of the DeleteItem attached to an ObjectDeleteRequest, read by reflection, or
 * from the request's own id when no item is attached. The parameter name is built from the
 * reflected property name, so it becomes "_id". FunctionType and OperationType mark the
 * transaction as an SMS deletion (Silme).
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Reflection;
using AuthenticationFunctionType = RALSAREL.Common.Objects.Enums.AuthenticationFunctionType;
using AuthenticationOperationType = RALSAREL.Common.Objects.Enums.AuthenticationOperationType;
using ResultBag = RALSAREL.Data.DBExecuter.DBBases.ResultBag;
using ralsarel_tbl_hazir_sms = RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_hazir_sms;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
using ObjectDeleteRequest = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteRequest;
using ObjectDeleteResponse = RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteResponse;
namespace RALSAREL.Business.Transactions.SMS.HazirSMS
{
    public class HazirSMSDeleteTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Name of the key property read by reflection; it also forms the stored function's
        /// parameter name.
        /// </summary>
        private const string IdentifyColumnField = "id";


        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SMS; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Silme; }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest requestItem = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_hazir_sms deleteItem;
            string deleteId = string.Empty;
            PropertyInfo prop = null;
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                // An attached item takes priority over the numeric id on the request.
                if (requestItem.DeleteItem != null)
                {
                    deleteItem = requestItem.DeleteItem as ralsarel_tbl_hazir_sms;
                    prop = deleteItem.GetType().GetProperty(IdentifyColumnField);
                    // When the property value is null, deleteId stays string.Empty.
                    if (prop.GetValue(deleteItem, null) != null)
                    {
                        deleteId = prop.GetValue(deleteItem, null).ToString();
                    }
                }
                else if (requestItem.id != 0)
                {
                    // The new empty instance exists only so the same property name can be
                    // reflected. For example, id 42 is sent as "42" under "_id".
                    deleteItem = new ralsarel_tbl_hazir_sms();
                    prop = deleteItem.GetType().GetProperty(IdentifyColumnField);
                    deleteId = requestItem.id.ToString();
                }
                else
                {
                    // In this branch prop stays null, so building the parameter name below throws
                    // and the catch reports failure.
                    response.IsTransactionSuccess = false;
                }
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_"+prop.Name, deleteId);
                // The returned result is not inspected; reaching the next line counts as success
                // whether or not a row was removed.
                var result = executer.ExecuteSpReader("fun_hazir_sms_delete", parameters);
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
