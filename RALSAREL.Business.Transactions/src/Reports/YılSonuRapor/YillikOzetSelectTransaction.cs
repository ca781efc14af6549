/*
 * Runs rpt_fun_yillik_ozet_select for a date range, a product group and a sale type taken from a
 * YillikOzetRequest, and returns ralsarel_view_satis_aylik_ozet_bilgi rows. Unlike the other
 * report transactions here, it binds the dates without ConvertHelper.DateMinDateFixer and sets
 * success only when the function returns data.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Reports.YılSonuRapor
{
    public class YillikOzetSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            YillikOzetRequest request = requestMessage as YillikOzetRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // The dates are passed exactly as received, so whatever the request holds,
                // including an unset value, reaches the database unchanged.
                parameters.AddNewParameter("_baslangic_tarih", request.BaslangicTarih);
                parameters.AddNewParameter("_bitis_tarih", request.BitisTarih);
                parameters.AddNewParameter("_urun_grup_id", request.UrunGrupId);
                parameters.AddNewParameter("_satis_tipi", request.SatisTipi);
                var dataSet = ex.ExecuteSpReader("rpt_fun_yillik_ozet_select", parameters);

                if (dataSet.HasValue)
                {
                    // With no data, neither the flag nor SelectedAllItem is touched, so both keep
                    // the response's initial values.
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_aylik_ozet_bilgi>(dataSet.FirstTable);
                }
            }
            catch
            {
                // The bare catch covers every exception, including the one raised by reading a
                // null request, and reports only failure.
                response.IsTransactionSuccess = false;
            }


            return response;
        }
    }
}
