/*
 * Forwards the request's input string to CallRxEcho and returns the reply's yanit as output,
 * setting IsTransactionSuccess only when that reply is not an empty string.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS;
using RALSAREL.Entegration.RXWSEntegration.Common;

namespace RALSAREL.Business.Transactions.RXWS
{
    public class EchoServiceTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var resultMessage = new EchoServiceResponse();
            try
            {
                // A request that is not an EchoServiceRequest makes the as-cast yield null, so
                // reading input throws and the catch below reports failure.
                var entegrationResult = CallRxEcho.ExecuteTransaction((RequestMessage as EchoServiceRequest).input);
                resultMessage.output = entegrationResult.yanit;
                if (resultMessage.output != string.Empty)
                {
                    resultMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                resultMessage.IsTransactionSuccess = false;
            }

            return resultMessage;
        }
    }
}
