/*
 * Resolves the key of a warehouse supplier either from the ralsarel_tbl_cari_depo in DeleteItem,
 * reading its "id" property by reflection, or from the request's id, and sends it as text under
 * "_id" to "fun_cari_depo_delete". Success means only that the call did not throw; the result is
 * not read for affected rows. Any exception, including those from the reflection steps, becomes a
 * failed response.
 */
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    /// <summary>
    /// Deletes a warehouse supplier, identified either by the object in the request or by its id.
    /// </summary>
    public class WarehouseCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the property read by reflection; it also forms the parameter name, so renaming
        /// the property breaks both.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                // With the operation type below, this declares the authorization area the base
                // transaction uses for this delete.
                return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.CurrentDepo;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Delete;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            string inValue = string.Empty;

            PropertyInfo identifyField = null;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                // DeleteItem takes precedence over id; an item whose id property is null sends an
                // empty string as the key.
                if (request.DeleteItem != null)
                {
                    // If DeleteItem is of another type, depoItem is null and reading the instance
                    // property below throws, which is reported as failure.
                    ralsarel_tbl_cari_depo depoItem = request.DeleteItem as ralsarel_tbl_cari_depo;
                    // GetProperty returns null when no public property has this name, making the
                    // GetValue call below throw.
                    identifyField = (typeof(ralsarel_tbl_cari_depo)).GetProperty(IdentifyColumnField);
                    if (identifyField.GetValue(depoItem, null) != null)
                    {
                        inValue = identifyField.GetValue(depoItem, null).ToString();
                    }

                }
                else if (request.id != 0)
                {
                    ralsarel_tbl_cari_depo depoItem = new ralsarel_tbl_cari_depo();
                    // In this branch the property is looked up only for its name; the key comes
                    // from request.id, so 15 is sent as "15".
                    identifyField = (typeof(ralsarel_tbl_cari_depo)).GetProperty(IdentifyColumnField);
                    inValue = request.id.ToString();
                }
                else
                {
                    // identifyField is still null here, so the AddNewParameter call below throws,
                    // the delete function is never called and the catch reports failure.
                    response.IsTransactionSuccess = false;
                }

                ParameterBag parameters = new ParameterBag();
                // The parameter name becomes "_id", taken from the property name.
                parameters.AddNewParameter("_" + identifyField.Name, inValue);
                // The returned result is not inspected.
                executer.ExecuteSpReader("fun_cari_depo_delete", parameters);
                // Reached only when the call did not throw, overwriting any earlier value.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception itself is discarded, so callers see only the flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
