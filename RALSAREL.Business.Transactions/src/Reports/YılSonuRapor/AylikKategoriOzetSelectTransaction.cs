/*
 * Builds the monthly category summary used by the YılSonuRapor reports. The request's Tarih,
 * UrunGrupId and SatisTipi go to rpt_fun_aylik_kategori_ozet_select, and the returned rows become
 * ralsarel_view_satis_aylik_ozet_bilgi items.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Reports.YılSonuRapor
{
    public class AylikKategoriOzetSelectTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // There is no null check here. A null or mistyped request throws on the first property
            // read, and the catch turns that into a failed response.
            AylikKategoriOzetRequest request = requestMessage as AylikKategoriOzetRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_tarih", request.Tarih);
                prmBag.AddNewParameter("_urun_grup_id", request.UrunGrupId);
                prmBag.AddNewParameter("_satis_tipi", request.SatisTipi);
                ResultBag r = _executer.ExecuteSpReader("rpt_fun_aylik_kategori_ozet_select", prmBag);
                // Success and the list are set only when rows come back. With no value, neither is
                // assigned, so the response keeps its initial state.
                if(r.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_aylik_ozet_bilgi>(r.FirstTable);
                }
            }
            catch
            {
                // The catch has no exception variable, so all failure detail is dropped.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
