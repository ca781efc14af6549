/*
 * Deletes kampanya havuz rows by passing the request's id as _kampanya_id to a database function
 * and reporting only whether that call threw. The call's result is not read, so success means no
 * exception was raised, not that any row was removed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaHavuzUrunDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Together with OperationType, this marks the transaction as the delete operation on the
        /// kampanya_list function type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.kampanya_list; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.delete; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectDeleteRequest request = requestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            // This is read before the try, so a null or mistyped request throws to the caller
            // instead of coming back as a failed response.
            var id = request.id;

            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_kampanya_id", id);

                commandExecuter.ExecuteSpReader("fun_kampanya_havuz_urunleri_delete_by_kampanya_id", parameters);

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
