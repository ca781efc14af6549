/*
 * Marks tracking-service notifications inactive by passing the request's barcode and serial-number
 * lists as JSON parameters to the fun_its_bildirim_pasiflestir database function. The outcome
 * reaches the caller only through the response's success flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSHataliBildirimPasifYapTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            // A request of any other type leaves this null, so the parameter step below throws and
            // the catch reports failure.
            var request = RequestMessage as ITSBildirimPasifRequest;

            // execute db events
            var cmd = Data.DependencyController.Build.GetCommandExecuter(dontUseIndividiualTransaction: true);
            try
            {
                ParameterBag pcb = new ParameterBag();
                // GTIN and serial lists go to the function as separate JSON arrays and are
                // presumably paired by position, so their order and length have to match.
                pcb.AddNewParameterSpecialType("_global_ticaret_numarasi_list", request.barkodList, SpecialTypes.JSON);
                pcb.AddNewParameterSpecialType("_seri_numarasi_list", request.seriNoList, SpecialTypes.JSON);

                var executer = cmd.ExecuteSpReader("fun_its_bildirim_pasiflestir", pcb);
                var executeResult = executer.HasValue;

                // Success is set as soon as the function call returns without throwing.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Every exception ends here without any error text, so callers see only
                // IsTransactionSuccess set to false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
