/*
 * Fetches stock counts for a list of product ids from fun_mustahzar_stok_bilgi_getir and turns
 * each returned row into a StockInfo holding a product id and a count.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System;
namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetUrunStokInfoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetUrunStokInfoRequest request = RequestMessage as GetUrunStokInfoRequest;
            GetUrunStokInfoResponse response = new GetUrunStokInfoResponse();
            // The flag stays false unless rows come back, and the empty catch leaves it false on
            // any exception, so errors and empty results look the same to the caller.
            response.IsTransactionSuccess = false;
            try
            {
                var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_urun_id_list", request.UrunIdList);
                var result = dal.ExecuteSpReader("fun_mustahzar_stok_bilgi_getir", prms);
                if (result.HasValue)
                {
                    var stokBilgileri = new List<StockInfo>();
                    foreach (System.Data.DataRow item in result.FirstTable.Rows)
                    {
                        int urunId = 0;

                        // Column 0 is read as the id and column 1 as the count, so a row
                        // ("15","3") gives UrunId 15 and StokAdet 3; a null cell becomes 0 because
                        // DBNull prints as an empty string and TryParse fails.
                        int.TryParse(item[0].ToString(), out urunId);
                        int stokAdet = 0;
                        int.TryParse(item[1].ToString(), out stokAdet);
                        stokBilgileri.Add(new StockInfo() { StokAdet = stokAdet, UrunId = urunId });
                    }

                    response.StokBilgi = stokBilgileri;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception )
            {

               
            }
            return response;
        }
    }
}
