/*
 * Reads stock log rows for a date range through one database call, maps each row of the first
 * result table to a StokAffiLog, and returns them as a list on the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSStokAffiSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Lists stock log entries between StartDate and EndDate, as the database function filters
        /// them.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The `as` cast yields null for any other request type.
            ITSStokAffiLogSelectFilteredRequest myRequest = RequestMessage as ITSStokAffiLogSelectFilteredRequest;
            ITSStokAffiLogSelectFilteredResponse myResponse = new ITSStokAffiLogSelectFilteredResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();


            try
            {
                var parameters = new ParameterBag();
                // Both dates go to the database unchanged, so whether the bounds are inclusive is
                // decided there.
                parameters.AddNewParameter("_start_date", myRequest.StartDate);
                parameters.AddNewParameter("_end_date", myRequest.EndDate);

                var result = executer.ExecuteSpReader("fun_stok_affi_log_select_filtered", parameters);

                // With no result, StokAffiLog is left unset rather than emptied, and success is
                // not flagged.
                if(result.HasValue)
                {
                    // Each row becomes one list entry; for example, three rows give a list of
                    // three.
                    myResponse.StokAffiLog = MappingHelper.MapMultipleObjectToArray<StokAffiLog>(result.FirstTable).ToList();
                    myResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // An exception during the call or the mapping only clears the flag; StokAffiLog
                // stays unset.
                myResponse.IsTransactionSuccess = false;
            }


            return myResponse;
        }
    }
}
