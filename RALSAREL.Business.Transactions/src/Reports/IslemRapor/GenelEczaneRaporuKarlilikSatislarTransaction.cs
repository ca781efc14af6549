/*
 * Returns the result of rpt_fun_karlilik_satislar for baslangic_tarihi and bitis_tarihi as one
 * GenelEczaneRaporuKarlilikSatislar object. It follows the same pattern as the IsPayi sales totals
 * transaction: an empty default object, then a mapping of the first row only.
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
    public class GenelEczaneRaporuKarlilikSatislarTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelEczaneRaporuKarlilikSatislarRequest;
            var response = new GenelEczaneRaporuKarlilikSatislarResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);

                var resultBag = connector.ExecuteSpReader("rpt_fun_karlilik_satislar", parameterBag);
                // This is the preset default object. If the function returns no data, callers
                // receive this empty instance with IsTransactionSuccess true.
                response.Bilgi = new GenelEczaneRaporuKarlilikSatislar();
                if (resultBag.HasValue)
                {
                    // Only the first row is mapped, and any additional rows from the function are
                    // ignored.
                    var query = MappingHelper.MapSingleObject<GenelEczaneRaporuKarlilikSatislar>(resultBag.FirstTable.Rows[0]);
                    response.Bilgi = query;

                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Nothing is logged here. A null request from the as-cast fails at the first
                // parameter read and lands in this branch.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
