/*
 * Runs fun_rpt_recete_urun for the recete date range of a ReceteRaporRequest and returns
 * ralsarel_view_recete_rapor_urun rows. It uses the same request type as
 * ReceteRaporSelectTransaction, but reads only ReceteStartDate and ReceteEndDate; the Islem dates
 * and KurumId have no effect here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Business.Transactions.Reports.ReceteRapor
{
    public class ReceteRaporUrunSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteRaporRequest requestMessage = RequestMessage as ReceteRaporRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_baslangic", ConvertHelper.DateMinDateFixer(requestMessage.ReceteStartDate));
                parameters.AddNewParameter("_bitis", ConvertHelper.DateMinDateFixer(requestMessage.ReceteEndDate));
                var dataSet = ex.ExecuteSpReader("fun_rpt_recete_urun", parameters);
                
                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_recete_rapor_urun>(dataSet.FirstTable);
                }
                // Success is reported even with no rows; SelectedAllItem then keeps its
                // constructed value.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex1)
            {
                // The log text is the exception message followed directly by the inner exception's
                // message, with no separator, when an inner exception exists. The exception is
                // then swallowed.
                SystemHelpers.SaveLogs(ex1.Message + (ex1.InnerException == null ? string.Empty : ex1.InnerException.Message));
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
