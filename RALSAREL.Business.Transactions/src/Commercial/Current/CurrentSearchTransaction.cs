/*
 * Serves account autocomplete by sending the search text to fun_cari_auto_complete_select and
 * mapping the rows to CariItem objects. Elapsed milliseconds are written to the console after the
 * query and again after mapping. An exception is logged, and the response is returned without
 * setting the success flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CurrentSearchTransaction : BaseBusinessTransaction
    {
        #region Variables

        private const string IdentifyColumnField = "id";
        #endregion 

        #region Overrides
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var requestMessage = RequestMessage as AutoCompleteSelectRequest;
            var responseMessage = new AutoCompleteSelectResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag parameter = new ParameterBag();

                // SearchText is passed as given, so any matching or trimming happens in the
                // procedure.
                parameter.AddNewParameter("_search_text", requestMessage.SearchText);

                // Taken just before the database call, so both timings start here.
                var start = DateTime.Now;
                var resultBag = commandExecuter.ExecuteSpReader("fun_cari_auto_complete_select", parameter);

                // The first timing covers only the procedure call.
                var totalTime = DateTime.Now.Subtract(start).TotalMilliseconds;
                System.Console.WriteLine($"TotalTime: {totalTime}");
                if (resultBag.HasValue)
                {
                    // With rows, all of them are mapped and success is set. With none,
                    // IsTransactionSuccess is not set here.
                    responseMessage.ResultList = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.Product.CariItem>(resultBag.FirstTable);
                    responseMessage.IsTransactionSuccess = true;

                }

                // The second timing measures from the same start, so it also includes the mapping
                // time.
                totalTime = DateTime.Now.Subtract(start).TotalMilliseconds;
                System.Console.WriteLine($"TotalTime: {totalTime}");
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown. IsTransactionSuccess is left as it
                // was, so a failure looks the same as an empty search.
                SystemHelpers.SaveExceptionLog(ex);
            }
            return responseMessage;

        }

        #endregion

    }
}
