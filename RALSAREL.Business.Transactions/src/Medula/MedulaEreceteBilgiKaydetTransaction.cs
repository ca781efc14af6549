/*
 * Saves e-prescription detail in two steps when a detail with a YazilanIlaclar list is present.
 * First, the HTML from GetHtml is stored under EReceteNo through
 * fun_medula_erecete_bilgi_insert_update. Then a command that CommandBuilderHelper builds from the
 * same detail is run. Without a detail or a drug list nothing is written, yet the response still
 * reports success.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaEreceteBilgiKaydetTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EreceteDetayKaydetRequest;
            var response = new EreceteDetayKaydetResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

                // Setting the flag to false first means it reads true only after the guarded block
                // finishes without an exception.
                response.IsTransactionSuccess = false;

                // html bilgisini da kaydet
                if (request.receteDetay != null && request.receteDetay.YazilanIlaclar != null)
                {
                    var paramBag = new ParameterBag();
                    paramBag.AddNewParameter("_id", 0);
                    paramBag.AddNewParameter("_erecete_no", request.receteDetay.EReceteNo);
                    paramBag.AddNewParameter("_erecete_html", request.receteDetay.GetHtml());

                    _commandExecuter.ExecuteSpReader("fun_medula_erecete_bilgi_insert_update", paramBag);

                    // This command runs after the HTML call, so if it throws, the HTML call has
                    // already been made and the catch still reports failure.
                    var cmd = CommandBuilderHelper.GenerateReceteDetayKayitCommand(request.receteDetay);
                    _commandExecuter.ExecuteCommandNonReader(cmd, false);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
