/*
 * Sends request.baslangic_tarihi and request.bitis_tarihi to rpt_fun_is_payi_kullanicilar. Each
 * row of the first result table becomes a GenelEczaneRaporuIsPayiSatisKullanici in response.Bilgi,
 * and the outcome is reported only through IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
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
    public class GenelEczaneRaporuIsPayiSatislarKullaniciTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelEczaneRaporuIsPayiSatislarKullaniciRequest;
            var response = new GenelEczaneRaporuIsPayiSatislarKullaniciResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);

                var resultBag = connector.ExecuteSpReader("rpt_fun_is_payi_kullanicilar", parameterBag);
                // Bilgi is set to an empty list before the check, so a run without data still
                // returns a non-null list together with a successful flag.
                response.Bilgi = new List<GenelEczaneRaporuIsPayiSatisKullanici>();
                if (resultBag.HasValue)
                {   

                    // MapMultipleObjectToArray converts every row of the first table, and ToList
                    // replaces the empty placeholder list.
                    response.Bilgi = MappingHelper.MapMultipleObjectToArray<GenelEczaneRaporuIsPayiSatisKullanici>(resultBag.FirstTable).ToList();
                    
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The caught exception is not logged. Callers see only the false flag, and Bilgi
                // may already hold the empty list.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
