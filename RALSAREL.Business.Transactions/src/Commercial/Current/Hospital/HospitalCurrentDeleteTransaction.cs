/*
 * Deletes one hospital account record by calling the database function fun_cari_hastane_delete
 * with the record's id. ExecuteTransaction takes the id from the DeleteItem object through
 * reflection on its "id" property, or from the request's plain id field when no object is given.
 * DeleteItem is used when both are set. The id is sent as a string parameter named "_" plus the
 * property name. Any exception is swallowed and reported as IsTransactionSuccess false, and the
 * class reports CariHareketleriTakibi and SIL as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Property looked up by reflection on the record; its Name also forms the parameter name,
        /// so "id" becomes "_id".
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CariHareketleriTakibi;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.SIL;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_cari_hastane selectedRecord;
            string columnFieldValue = string.Empty;
            PropertyInfo columnField = null;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // A null request throws here and ends in the catch. A DeleteItem of another type
                // makes the cast below yield null, so the reflection call throws and the result is
                // a failure.
                if (request.DeleteItem != null)
                {
                    selectedRecord = request.DeleteItem as ralsarel_tbl_cari_hastane;
                    columnField = selectedRecord.GetType().GetProperty(IdentifyColumnField);

                    // A null id leaves columnFieldValue as the empty string, which is still sent
                    // to the delete function.
                    if (columnField.GetValue(selectedRecord, null) != null)
                        columnFieldValue = columnField.GetValue(selectedRecord, null).ToString();
                }
                else if (request.id != 0)
                {
                    // With no object, an empty record is built only to find the id property; for
                    // request.id 42 the call sends "_id" = "42".
                    selectedRecord = new ralsarel_tbl_cari_hastane();
                    columnField = selectedRecord.GetType().GetProperty(IdentifyColumnField);
                    columnFieldValue = request.id.ToString();
                }
                else
                {
                    // Neither an object nor a non-zero id means there is nothing to delete, so the
                    // call is skipped and failure is returned.
                    response.IsTransactionSuccess = false;
                    return response;
                }
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_" + columnField.Name, columnFieldValue);
                // The function's result set is not read; success means only that the call did not
                // throw.
                commandExecuter.ExecuteSpReader("fun_cari_hastane_delete", parameters);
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
