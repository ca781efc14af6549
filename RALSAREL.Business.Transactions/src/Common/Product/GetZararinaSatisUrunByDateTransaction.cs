/*
 * Returns the ralsarel_view_urun_hareket rows that fun_mustahzar_zararina_satis_selectbydate gives
 * for the request's start and end dates.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetZararinaSatisUrunByDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A mismatched request type makes request.baslangicTarihi throw inside the try, which
            // produces a failed response.
            GetZararinaSatisUrunByDateRequest request = requestMessage as GetZararinaSatisUrunByDateRequest;
            GetZararinaSatisUrunByDateResponse response = new GetZararinaSatisUrunByDateResponse();

            try
            {
                var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_baslangic_tarihi", request.baslangicTarihi);
                prms.AddNewParameter("_bitis_tarihi", request.bitisTarihi);
                // The flag is set before the call, so completing counts as success; an exception
                // from the call or from mapping flips it to false in the catch.
                response.IsTransactionSuccess = true;
                var result = dal.ExecuteSpReader("fun_mustahzar_zararina_satis_selectbydate", prms);

                // With no result, Urunler is left unset while success stays true.
                if (result.HasValue)
                {
                    // Every row of the first table is mapped and materialized into a List.
                    var list = MappingHelper.MapMultipleObject<ralsarel_view_urun_hareket>(result.FirstTable).ToList();
                    response.Urunler = list;
                }
            }
            catch (Exception) { response.IsTransactionSuccess = false; }

            return response;
        }

    }
}
