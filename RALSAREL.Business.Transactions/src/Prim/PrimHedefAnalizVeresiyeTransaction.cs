/*
 * Runs a command built by CommandBuilderHelper.GeneratePrimVeresiyeAnalizCommand from the request.
 * It maps the first result table to PrimHedefAyarlarVeresiyeObject rows in ResultVeresiye.
 * Exceptions thrown while executing or mapping become IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefAnalizVeresiyeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PrimAnalizRequest request = RequestMessage as PrimAnalizRequest;
            PrimAnalizResponse response = new PrimAnalizResponse();

            var executer = Build.GetCommandExecuter();

            // The command is built outside the try block, so any exception the builder throws
            // reaches the caller instead of becoming a failed response.
            var command = RALSAREL.Common.Helpers.CodeBuilders.CommandBuilderHelper.GeneratePrimVeresiyeAnalizCommand(request);

            try
            {
                var executerResult = executer.ExecuteReaderCommand(command);

                // With no value, ResultVeresiye stays unset while the call still reports success.
                if (executerResult.HasValue)
                {
                    response.ResultVeresiye = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.BusinessMessages.Prim.PrimHedefAyarlarVeresiyeObject>(executerResult.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
