/*
 * Retrieves ralsarel_tbl_mustahzar_esgrup rows for one product via
 * fun_mustahzar_esgrup_selectbyid, passing the product id and the TamEsdegerSorgula flag.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class ProductEsdegerSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductEsdegerSelectRequest request = RequestMessage as ProductEsdegerSelectRequest;
            var response = new ProductEsdegerSelectResponse();
            try
            {
                var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_urun_id", request.UrunId);
                prms.AddNewParameter("_tam_sorgula", request.TamEsdegerSorgula);
                var ds = dal.ExecuteSpReader("fun_mustahzar_esgrup_selectbyid", prms);
                // When nothing comes back, EsGrupMustList stays unset but the response still
                // reports success.
                if (ds.HasValue)
                {
                    // The rows are mapped to an array first, then copied into the List the
                    // response holds.
                    var list = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_esgrup>(ds.FirstTable);
                    response.EsGrupMustList = list.ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Any failure ends here, including a null or mismatched request reaching
                // request.UrunId.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
