/*
 * Reads the result of rpt_fun_is_payi_satislar for baslangic_tarihi and bitis_tarihi into a single
 * GenelEczaneRaporuIsPayiSatislar object. Unlike the per-user variant, which maps every row into a
 * list, this transaction maps only the first row.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Helpers;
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
    public class GenelEczaneRaporuIsPayiSatislarTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelEczaneRaporuIsPayiSatislarRequest;
            var response = new GenelEczaneRaporuIsPayiSatislarResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);

                var resultBag = connector.ExecuteSpReader("rpt_fun_is_payi_satislar", parameterBag);
                // A new default object is assigned first, so a run without data still returns a
                // non-null Bilgi with default field values and a successful flag.
                response.Bilgi = new GenelEczaneRaporuIsPayiSatislar();
                if (resultBag.HasValue)
                {
                    // Only Rows[0] is mapped, and any further rows are ignored.
                    var query = MappingHelper.MapSingleObject<GenelEczaneRaporuIsPayiSatislar>(resultBag.FirstTable.Rows[0]);
                    response.Bilgi = query;

                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Exceptions end here without being logged, including the one from a null request
                // after the as-cast.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
