/*
 * Deletes one ralsarel_tbl_cari_eczane_ilgili record by passing its id to
 * fun_cari_eczane_ilgili_delete. Only a supplied object is accepted; a bare numeric id is not used
 * as a fallback, as it is in the pharmacy delete. The transaction declares the Update operation
 * type for authorization. Any exception is reported as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;


namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyRelatedDeleteTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// This is used directly as the parameter name. It already carries the underscore that the
        /// other transactions add at run time.
        /// </summary>
        private const String IdentifyColumnField = "_id";
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Update; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();


            String identifyValue = String.Empty;
            ralsarel_tbl_cari_eczane_ilgili deleteItem;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                if (request.DeleteItem != null)
                {
                    deleteItem = request.DeleteItem as ralsarel_tbl_cari_eczane_ilgili;

                    ParameterBag parameterbag = new ParameterBag();
                    // The id is passed as its own value, not converted to text as in the pharmacy
                    // delete.
                    parameterbag.AddNewParameter(IdentifyColumnField, deleteItem.id);

                    commandExecuter.ExecuteSpReader("fun_cari_eczane_ilgili_delete", parameterbag);
                    response.IsTransactionSuccess = true; 
                }
                else
                {
                    // Without an object, nothing is executed and the response reports failure.
                    response.IsTransactionSuccess = false;
                }

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }



            return response;
        }
    }
}
