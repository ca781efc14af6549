/*
 * Runs rpt_fun_karlilik_urun_filtresi with baslangic_tarihi, bitis_tarihi and the request's
 * urun_liste, and maps the first returned row to a GenelEczaneRaporuKarlilikUrunFlitresi in
 * response.Bilgi. The request, response and row types are spelled Flitresi, unlike this class
 * name, so a search needs both spellings.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Objects.CommonObjects.Report;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Web;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GenelEczaneRaporuKarlilikUrunFiltresiTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelEczaneRaporuKarlilikUrunFlitresiRequest;
            var response = new GenelEczaneRaporuKarlilikUrunFlitresiResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);
                // urun_liste is passed through unchanged, so the database function receives it in
                // whatever form the request holds it.
                parameterBag.AddNewParameter("_urun_liste", request.urun_liste);

                var resultBag = connector.ExecuteSpReader("rpt_fun_karlilik_urun_filtresi", parameterBag);
                response.Bilgi = new GenelEczaneRaporuKarlilikUrunFlitresi();
                if (resultBag.HasValue)
                {
                    // Only Rows[0] is mapped and any further rows are dropped. With no data, Bilgi
                    // stays the empty object set above.
                    var query = MappingHelper.MapSingleObject<GenelEczaneRaporuKarlilikUrunFlitresi>(resultBag.FirstTable.Rows[0]);
                    response.Bilgi = query;

                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Exceptions are not logged; only the flag reports them.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
