/*
 * Runs the fun_rpt_dozaj_takip database function for a start and end date and returns its first
 * result table as an array of ralsarel_view_dozaj_takip rows in an ObjectSelectAllResponse. The
 * two dates pass through ConvertHelper.DateMinDateFixer before they are bound, and any exception
 * inside the try becomes IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Business.Transactions.Reports.DozajTakip
{
    public class DozajTakipSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DozajTakipRequest requestMessage = RequestMessage as DozajTakipRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            // The executer is obtained before the try, so an exception from the dependency
            // controller reaches the caller instead of becoming an unsuccessful response.
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // A null or differently typed request leaves requestMessage null, so this read
                // throws inside the try and the catch reports failure.
                parameters.AddNewParameter("_baslangic", ConvertHelper.DateMinDateFixer(requestMessage.StartDate));
                parameters.AddNewParameter("_bitis", ConvertHelper.DateMinDateFixer(requestMessage.EndDate));
                var dataSet = ex.ExecuteSpReader("fun_rpt_dozaj_takip", parameters);

                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_dozaj_takip>(dataSet.FirstTable);
                }
                // Success is set even when no rows came back, in which case SelectedAllItem keeps
                // the value the response was constructed with.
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
