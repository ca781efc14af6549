/*
 * Applies pending product prices. fun_urun_fiyat_uygulama_getir returns the pending rows, their
 * urun_id values are sent to fun_urun_fiyat_uygulama_uygula, and two response flags tell the
 * caller whether to refresh every product or only those in the list.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.ProductPrice;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    public class UrunFiyatlariGuncelleSystemTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunFiyatGuncellemeResponse response = new UrunFiyatGuncellemeResponse();
            try
            {
                // Both flags start false, so a run with nothing to apply asks for no refresh.
                response.UpdateAllProducts = false;
                response.UpdateProductList = false;
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                var result = commandExecuter.ExecuteSpReader("fun_urun_fiyat_uygulama_getir");
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.FiyatUygulamaBilgisi = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_urun_fiyat_uygulama>(result.FirstTable);
                    if (response.FiyatUygulamaBilgisi != null && response.FiyatUygulamaBilgisi.Count() > 0)
                    {
                        // Ids are not deduplicated, so a product with several pending rows counts
                        // more than once toward the threshold below.
                        List<int> idList = response.FiyatUygulamaBilgisi.Select(ex => ex.urun_id).ToList();
                        ParameterBag parameterBag = new ParameterBag();
                        parameterBag.AddNewParameter("_id_list", idList);

                        result = commandExecuter.ExecuteSpReader("fun_urun_fiyat_uygulama_uygula", parameterBag);
                        // More than 100 ids switches to a full refresh: 150 ids sets
                        // UpdateAllProducts, while 40 sets UpdateProductList. The second branch
                        // always holds here because the list is known to be non-empty.
                        if (idList.Count > 100)
                        {
                            response.UpdateAllProducts = true;
                        }
                        else if (idList.Count > 0)
                        {
                            response.UpdateProductList = true;
                        }
                        this.Logger?.Info("{0} ürün için fiyat uygulandı. Ürün Id Listesi : {1}",idList.Count,string.Join(",",idList));
                    }
                }
                else
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The exception message is copied to the response, and the full exception is
                // logged when a Logger is set.
                response.ErrorMessageText = ex.Message;
                this.Logger?.Error($"Fiyat uygulama işlemleri sırasında hata oluştu:", ex);
            }

            return response;
        }
    }
}
