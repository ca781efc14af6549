/*
 * Runs one write command built from the whole request by
 * CommandBuilderHelper.GenerateSatisIptalCommand, and reports success when execution throws
 * nothing.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class IptalSatisInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Overrides the base class's function and operation types with IptalSatisInsert and
        /// YetkiliGiris; code that reads these properties on this transaction sees those values.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.IptalSatisInsert; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.YetkiliGiris; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as IptalSatisInsertRequest;
            var response = new IptalSatisInsertResponse();
            // Built before the try, so an exception from Build.GetCommandExecuter reaches the
            // caller rather than becoming a failed response.
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                //satis iptali commandBuilder
                var command = CommandBuilderHelper.GenerateSatisIptalCommand(request);

                //Command execute
                commandExecuter.ExecuteCommandNonReader(command);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception itself is discarded; only the flag reports the failure.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
