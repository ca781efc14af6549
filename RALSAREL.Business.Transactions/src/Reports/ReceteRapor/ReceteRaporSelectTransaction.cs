/*
 * Runs fun_rpt_recete_kurum_select for a ReceteRaporRequest, filtering by two date ranges (Recete
 * and Islem) and a KurumId, and returns the first result table as ralsarel_view_recete_rapor rows.
 * The four dates go through ConvertHelper.DateMinDateFixer, while KurumId is passed as it is.
 * Exceptions are caught and reported only through IsTransactionSuccess = false, with nothing
 * logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Business.Transactions.Reports.ReceteRapor
{
    public class ReceteRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteRaporRequest requestMessage = RequestMessage as ReceteRaporRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // The Recete dates are bound as _baslangic_recete and _bitis_recete, and the Islem
                // dates as _baslangic_islem and _bitis_islem.
                parameters.AddNewParameter("_baslangic_recete", ConvertHelper.DateMinDateFixer(requestMessage.ReceteStartDate));
                parameters.AddNewParameter("_bitis_recete", ConvertHelper.DateMinDateFixer(requestMessage.ReceteEndDate));
                parameters.AddNewParameter("_baslangic_islem", ConvertHelper.DateMinDateFixer(requestMessage.IslemStartDate));
                parameters.AddNewParameter("_bitis_islem", ConvertHelper.DateMinDateFixer(requestMessage.IslemEndDate));
                // KurumId is bound without conversion, so whatever value the request carries,
                // including an unset default, reaches the function as a filter.
                parameters.AddNewParameter("_kurum_id", requestMessage.KurumId);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag dataSet = new RALSAREL.Data.DBExecuter.DBBases.ResultBag();
                dataSet = ex.ExecuteSpReader("fun_rpt_recete_kurum_select", parameters);

                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_recete_rapor>(dataSet.FirstTable);
                }
                // An empty result still reports success, with SelectedAllItem left as constructed.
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
