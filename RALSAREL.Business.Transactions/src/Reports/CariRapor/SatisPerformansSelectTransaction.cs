/*
 * Reads the rows of fun_rpt_satis_performans for a date range and maps its first table to an array
 * of ralsarel_tmp_satis_performans in SelectedAllItem.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class SatisPerformansSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as ObjectSelectByDateRequest;
            var response = new ObjectSelectAllResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                // The two dates are bound exactly as received, with no ConvertHelper fixer and no
                // formatting, unlike the other reports in this folder. Whatever the request holds
                // reaches the function.
                paramBag.AddNewParameter("_start_date", currentRequest.tarihBaslangic);
                paramBag.AddNewParameter("_end_date", currentRequest.tarihBitis);

                var executeResult = build.ExecuteSpReader("fun_rpt_satis_performans", paramBag);
                if (executeResult.HasValue)
                    response.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_satis_performans>(executeResult.FirstTable);
                // Success does not depend on rows being returned. Any exception is swallowed by
                // the catch and only clears the flag.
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
