/*
 * Deletes one doctor account. The key comes either from the DeleteItem's "id" property, read by
 * reflection, or from the request's own id when no item is given. It is sent as "_id" to
 * fun_cari_doktor_delete. The result is only IsTransactionSuccess, and the transaction reports
 * itself as the Cari function with the Delete operation.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    public class DoctorCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The property looked up by reflection. Its name, prefixed with "_", also becomes the
        /// routine's argument name, giving "_id".
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest objectDeleteRequest = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse objectDeleteResponse = new ObjectDeleteResponse();

            ralsarel_tbl_cari_doktor currentItem;
            string keyValue = string.Empty;
            PropertyInfo propertyInfo = null;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // A null request throws here. The catch below turns that into a false result.
                if (objectDeleteRequest.DeleteItem != null)
                {
                    currentItem = objectDeleteRequest.DeleteItem as ralsarel_tbl_cari_doktor;
                    propertyInfo = currentItem.GetType().GetProperty(IdentifyColumnField);
                    // When the item's id is null, keyValue stays string.Empty and that value is
                    // still sent.
                    if (propertyInfo.GetValue(currentItem, null) != null)
                        keyValue = propertyInfo.GetValue(currentItem, null).ToString();
                }
                else
                {
                    if (objectDeleteRequest.id != 0)
                    {
                        // A fresh instance is made only so reflection can supply the property
                        // name; its values are never used.
                        currentItem = new ralsarel_tbl_cari_doktor();
                        propertyInfo = currentItem.GetType().GetProperty(IdentifyColumnField);
                        keyValue = objectDeleteRequest.id.ToString();
                    }
                    else
                    {
                        // Here propertyInfo remains null, so building the parameter below throws
                        // and the catch keeps the result false.
                        objectDeleteResponse.IsTransactionSuccess = false;
                    }
                }
                ParameterBag parameterBag = new ParameterBag();
                // The key travels as a string; a request id of 15 sends "_id" = "15".
                parameterBag.AddNewParameter("_" + propertyInfo.Name, keyValue, false);
                commandExecuter.ExecuteSpReader("fun_cari_doktor_delete", parameterBag);
                // The reader's result is discarded, so success means only that the routine call
                // did not throw.
                objectDeleteResponse.IsTransactionSuccess = true;
            }
            catch
            {
                objectDeleteResponse.IsTransactionSuccess = false;
            }

            return objectDeleteResponse;
        }
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Delete; }
        }
    }
}
