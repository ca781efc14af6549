/*
 * Fetches credit-sale debt rows for the request's date range, Hasta_Id and Satis_Fatura_Id by
 * calling the database function fun_cari_veresiye_borc_getir, and maps the first returned table
 * into the response's VeresiyeList. A failure is rethrown after the response is flagged, so
 * callers receive the exception rather than the response.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariDokumVeresiyeGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes the cast yield null, so reading its fields below
            // throws inside the try and reaches the rethrow.
            CariDokumVeresiyeGetirRequest currentRequestMessage = RequestMessage as CariDokumVeresiyeGetirRequest;
            CariDokumVeresiyeGetirResponse response = new CariDokumVeresiyeGetirResponse();

            try
            {
                Data.DBExecuter.DBBases.ResultBag CurrentResult;
                Data.DBExecuter.Interfaces.ICommandExecuter CurrentExecuter;
                CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                ParameterBag CurrentParameters = new ParameterBag();
                // The four request values are passed to the function as they are, with no null or
                // range check here.
                CurrentParameters.AddNewParameter("_start_date", currentRequestMessage.Start_Date);
                CurrentParameters.AddNewParameter("_end_date", currentRequestMessage.End_Date);
                CurrentParameters.AddNewParameter("_hasta_id", currentRequestMessage.Hasta_Id);
                CurrentParameters.AddNewParameter("_satis_fatura_id", currentRequestMessage.Satis_Fatura_Id);
                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_veresiye_borc_getir", CurrentParameters);

                // When the result has no value, VeresiyeList keeps whatever the new response
                // started with, yet success is still set below.
                if (CurrentResult.HasValue)
                {
                    response.VeresiyeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta_veresiye_satis>(CurrentResult.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {
                response.IsTransactionSuccess = false;
                // Because throw ends the method, the caller never sees the flag set just above;
                // the bare throw keeps the original stack trace.
                throw;
            }

            return response;
        }
    }
}
