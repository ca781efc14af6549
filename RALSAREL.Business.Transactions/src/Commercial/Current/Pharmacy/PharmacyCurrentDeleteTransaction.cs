/*
 * Deletes one ralsarel_tbl_cari_eczane record by calling the database function
 * fun_cari_eczane_delete with a single key parameter. The key comes from the id property of a
 * supplied object, read by reflection, or from the request's numeric id when no object is given.
 * Any exception during the lookup or the call is caught and shows up only as IsTransactionSuccess
 * being false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This is the name of the key property looked up by reflection. The parameter name is an
        /// underscore plus this name, so "id" becomes "_id".
        /// </summary>
        private const String IdentifyColumnField = "id";
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Delete; } }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();


            ralsarel_tbl_cari_eczane deleteItem;
            string identifyValue = string.Empty;
            PropertyInfo identifyPropertyInfo = null;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // A supplied object takes priority over request.id. Its key is read by reflection
                // and turned into text, so an id of 42 becomes the string "42".
                if (request.DeleteItem != null)
                {
                    deleteItem = request.DeleteItem as ralsarel_tbl_cari_eczane;

                    identifyPropertyInfo = deleteItem.GetType().GetProperty(IdentifyColumnField);
                    if (identifyPropertyInfo.GetValue(deleteItem, null) != null)
                    {

                        identifyValue = identifyPropertyInfo.GetValue(deleteItem, null).ToString();
                    }
                }
                else if (request.id != 0)
                {/* id sutun degeri uzerinde ilerliyor */

                    deleteItem = new ralsarel_tbl_cari_eczane();

                    identifyPropertyInfo = deleteItem.GetType().
                        GetProperty(IdentifyColumnField);

                    identifyValue = request.id.ToString();
                }

                else
                {
                    response.IsTransactionSuccess = false;
                }

                ParameterBag parameterbag = new ParameterBag();
                // For example, key 42 gives the single parameter "_id" = "42".
                parameterbag.AddNewParameter("_" + identifyPropertyInfo.Name,
                    identifyValue);

                var ret = commandExecuter.ExecuteSpReader("fun_cari_eczane_delete", parameterbag);

                // Success is set as soon as the call returns without throwing.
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
