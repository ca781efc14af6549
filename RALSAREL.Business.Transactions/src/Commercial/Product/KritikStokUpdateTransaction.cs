/*
 * Updates a critical stock record by passing the item through the update parameter builder to
 * fun_kritik_stok_update, under write access to the MustahzarTemelBilgiler function.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KritikStokUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType 
        {
            get { return AuthenticationFunctionType.MustahzarTemelBilgiler; }
        }
        public override AuthenticationOperationType OperationType 
        {
            get { return AuthenticationOperationType.Write; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest Request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            var _item = Request.UpdateItem as ralsarel_tbl_kritik_stok;

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(_item);
                var result = executer.ExecuteSpReader("fun_kritik_stok_update", @params);
                // The item is echoed back as UpdatedItem only when the reader returns a value, and
                // the returned content itself is not read. With no value, the response leaves both
                // the flag and the item as they started.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.UpdatedItem = _item;
                }
            }
            catch
            {
                // Exceptions from the builder or from the call land here and are not passed on.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
