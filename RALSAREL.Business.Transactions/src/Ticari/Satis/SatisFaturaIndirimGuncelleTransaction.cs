/*
 * Turns an invoice insert request into a cost correction statement through CommandBuilderHelper
 * and runs it as a plain command on a newly built executer. The executer is stored in a field and
 * replaced on every call. Success is flagged only after the command returns. Any exception,
 * including one from building the executer, is written to the exception log, and the response is
 * returned without IsTransactionSuccess being set.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Ticari;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Applies discount cost corrections to an invoice by running generated SQL directly rather
    /// than a stored procedure.
    /// </summary>
    public class SatisFaturaIndirimGuncelleTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.SATIS; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.UPDATE; } }

        ICommandExecuter _iExecuter;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // This takes the insert request type. Any other type becomes null, and that null is
            // what the statement generator receives.
            var request = RequestMessage as SatisFaturaInsertRequest;
            var response = new SatisFaturaInsertResponse();

            try
            {
                _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                // The whole statement comes from the request contents. The second argument to
                // ExecuteCommandNonReader is false.
                var sql = CommandBuilderHelper.GenerateFaturaMaliyetDuzenleme(request);
                _iExecuter.ExecuteCommandNonReader(sql, false);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // IsTransactionSuccess is not set here and no message is placed on the response,
                // so the response looks the same as one that was never run.
                SystemHelpers.SaveExceptionLog(ex);
            }

            return response;
        }

        protected void GenerateLogObjectForInsert() { }
    }
}
