/*
 * Resets the database by calling the stored procedure veritabani_sifirla with no parameters,
 * without reading the request. The transaction reports EczaneAyarlari as its function and Sent as
 * its operation type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Settings
{
    public class CleanDatabaseTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EczaneAyarlari;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Sent;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            CleanDatabaseResponse response = new CleanDatabaseResponse();
            try
            {
                // The call returns nothing to inspect, so success means only that no exception was
                // raised.
                Data.DependencyController.Build.GetCommandExecuter().ExecuteSpNonReader("veritabani_sifirla");               
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception is discarded, and callers get the false flag with no message.
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
