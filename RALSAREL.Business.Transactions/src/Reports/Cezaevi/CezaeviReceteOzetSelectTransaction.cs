/*
 * Reads summary rows from fun_cezaevi_farkli_ozet_selectfiltered for a date range and a KurumId,
 * after passing both dates through ConvertHelper.DateMinDateFixer. Success is marked only when the
 * call returns a value, and the rows are mapped to ralsarel_view_cezaevi_farkli_ozet and listed on
 * ResultList.
 */
using RALSAREL.Common.BusinessMessages;

using RALSAREL.Common.BusinessMessages.Raporlar;

using RALSAREL.Common.Helpers;

using RALSAREL.Common.Objects.DataBaseTypes;

using RALSAREL.Data;

using RALSAREL.Data.DBExecuter.DBHelpers;

using RALSAREL.Data.DBExecuter.Interfaces;



using System.Linq;




namespace RALSAREL.Business.Transactions.Reports.Cezaevi

{
    public class CezaeviReceteOzetSelectTransaction : BaseBusinessTransaction

    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)

        {

            var requestMessage = RequestMessage as CezaeviReceteOzetSelectRequest;

            var response = new CezaeviReceteOzetSelectResponse();
            // These assignments write the adjusted dates back onto the caller's request object.
            // They run before the try, so a request of another type throws a null reference
            // exception out of this method instead of producing a failed response.
            requestMessage.EndDate = ConvertHelper.DateMinDateFixer(requestMessage.EndDate);
            requestMessage.StartDate = ConvertHelper.DateMinDateFixer(requestMessage.StartDate);
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_start_date", requestMessage.StartDate);
                parameters.AddNewParameter("_end_date", requestMessage.EndDate);
                parameters.AddNewParameter("_kurum_id", requestMessage.KurumId);
                var result = commandExecuter.ExecuteSpReader("fun_cezaevi_farkli_ozet_selectfiltered", parameters);
                // With no value, IsTransactionSuccess is not set here and keeps the response's
                // default. The bare catch below turns any exception into false without logging it.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_cezaevi_farkli_ozet>(result.FirstTable).ToList();
                }
            }
            catch
            { response.IsTransactionSuccess = false; }
            return response;
        }

    }

}
