/*
 * Reads the rows that the fun_hasta_gsm_getir_by_smsonay database function returns for one tckn
 * value and maps them into a list of HastaGsmSmsOnay objects on the response. An exception inside
 * the try is not logged and is turned into IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages.SMSIzin;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaGsmSmsIzinGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaGsmSmsOnayRequest CurrentRequest = RequestMessage as HastaGsmSmsOnayRequest;
            HastaGsmSmsOnayResponse CurrentResponse = new HastaGsmSmsOnayResponse();
            // A command executer already on the request is reused, and a new one is built only
            // when none is given. This runs before the try, so a request that is not a
            // HastaGsmSmsOnayRequest throws here and the exception reaches the caller.
            var Executer = CurrentRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true) : CurrentRequest.OpenCommandExecuter;

            try
            {

                ParameterBag SmsIzinParameters = new ParameterBag();

                SmsIzinParameters.AddNewParameter("_TCNO", CurrentRequest.tckn);

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_hasta_gsm_getir_by_smsonay, SmsIzinParameters);

                if (result.HasValue)
                {
                    // When the function returns no data, the list keeps whatever value the
                    // response was constructed with, and the call still counts as successful.
                    CurrentResponse.HastaGsmSmsOnayList = MappingHelper.MapMultipleObjectToCollection<HastaGsmSmsOnay>(result.FirstTable).ToList();
                }

                CurrentResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers learn of a failure only through this
                // flag.
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
