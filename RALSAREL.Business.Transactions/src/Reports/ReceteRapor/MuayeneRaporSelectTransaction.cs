/*
 * Runs fun_rpt_muayene_ucret with two independent date ranges from a MuayeneRequest, one bound as
 * _satis_* and one as _takip_*, and maps the first result table to ralsarel_view_muayene rows. All
 * four dates pass through ConvertHelper.DateMinDateFixer. Any exception, including the one raised
 * by reading a date from a null request, becomes IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Reports.ReceteRapor
{
    public class MuayeneRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MuayeneRequest requestMessage = RequestMessage as MuayeneRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // The Satis range and the Takip range are bound separately, so each can be
                // narrowed without affecting the other.
                parameters.AddNewParameter("_satis_start_date", ConvertHelper.DateMinDateFixer(requestMessage.SatisStartDate));
                parameters.AddNewParameter("_satis_end_date", ConvertHelper.DateMinDateFixer(requestMessage.SatisEndDate));
                parameters.AddNewParameter("_takip_start_date", ConvertHelper.DateMinDateFixer(requestMessage.TakipStartDate));
                parameters.AddNewParameter("_takip_end_date", ConvertHelper.DateMinDateFixer(requestMessage.TakipEndDate));
                var dataSet = ex.ExecuteSpReader("fun_rpt_muayene_ucret", parameters);

                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_muayene>(dataSet.FirstTable);
                }
                // Success is set whether or not rows came back; with no data, SelectedAllItem
                // keeps its constructed value.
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
