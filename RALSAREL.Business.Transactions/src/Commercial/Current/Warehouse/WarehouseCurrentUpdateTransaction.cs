/*
 * Updates a ralsarel_tbl_cari_depo record by passing its properties, built by the shared update
 * builder, to fun_cari_depo_update. The returned result is not read. The response echoes the
 * request's object and reports success once the call returns. Any exception while building or
 * executing is caught and reported as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Update; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            ralsarel_tbl_cari_depo updateItem = request.UpdateItem as ralsarel_tbl_cari_depo;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterbag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(updateItem);

                commandExecuter.ExecuteSpReader("fun_cari_depo_update", parameterbag);

                // The object is returned as sent, so nothing the database produces during the
                // update is read back into it.
                response.IsTransactionSuccess = true;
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
