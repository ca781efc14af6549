/*
 * Lists the rows of rpt_fun_karlilik_kullanici_dagilimi for baslangic_tarihi and bitis_tarihi as
 * GenelEczaneRaporuKarlilikKullaniciDagilimi items in response.Bilgi, one item per row of the
 * first result table. The outcome is reported by IsTransactionSuccess, and nothing is logged.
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
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GenelEczaneRaporuKarlilikKullaniciDagilimiTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelEczaneRaporuKarlilikKullaniciDagilimiRequest;
            var response = new GenelEczaneRaporuKarlilikKullaniciDagilimiResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);

                var resultBag = connector.ExecuteSpReader("rpt_fun_karlilik_kullanici_dagilimi", parameterBag);
                // Bilgi starts as an empty list, so an empty result gives an empty list with
                // success true rather than null.
                response.Bilgi = new List<GenelEczaneRaporuKarlilikKullaniciDagilimi>();
                if (resultBag.HasValue)
                {
                    // This uses MapMultipleObject, whereas the IsPayi per-user report uses
                    // MapMultipleObjectToArray. ToList builds a new list of the type that Bilgi
                    // holds before it is assigned.
                    var query = MappingHelper.MapMultipleObject<GenelEczaneRaporuKarlilikKullaniciDagilimi>(resultBag.FirstTable).ToList();
                    response.Bilgi = query;

                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // A failure only clears the success flag. Bilgi keeps whatever it held when the
                // exception occurred.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
