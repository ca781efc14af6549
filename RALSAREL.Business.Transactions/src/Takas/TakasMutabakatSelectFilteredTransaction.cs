/*
 * Lists mutabakat records that match a filter. The eczane id, two start/end date pairs and a
 * mutabakat id from the request are passed to fun_takas_mutabakat_select_filtered. The first
 * result table is mapped to ralsarel_view_takas_mutabakat objects and collected into
 * MutabakatList. Any exception sets failure and is not logged here.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasMutabakatSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasMutabakatSelectFilteredRequest request = RequestMessage as TakasMutabakatSelectFilteredRequest;
            TakasMutabakatSelectFilteredResponse response = new TakasMutabakatSelectFilteredResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                // All six filter values are sent as given; how each one narrows the result is
                // decided inside the stored function.
                param.AddNewParameter("_eczane_id", request.EczaneId);
                param.AddNewParameter("_start_date", request.StartDate);
                param.AddNewParameter("_end_date", request.EndDate);
                param.AddNewParameter("_mut_start_date", request.MutStartDate);
                param.AddNewParameter("_mut_end_date", request.MutEndDate);
                param.AddNewParameter("_mutabakat_id", request.MutabakatId);

                var resultBag = executer.ExecuteSpReader("fun_takas_mutabakat_select_filtered", param);

                // Success is set before the result is checked, so a query with no rows still
                // reports success and leaves MutabakatList unset.
                response.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    // ToList converts the mapped result into the List the response holds.
                    response.MutabakatList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas_mutabakat>(resultBag.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
