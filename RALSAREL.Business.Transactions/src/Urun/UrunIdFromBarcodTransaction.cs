/*
 * Finds the product id for a barcode in two steps. It first searches the stock list with
 * UrunlerSelector.UrunByBarkod. Only if nothing is found there does it fall back to the
 * fun_mustahzar_by_barcod_select stored function. Exceptions are caught with no logging, and the
 * response is still returned without IsTransactionSuccess being set to true.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Urun
{
    public class UrunIdFromBarcodTransaction : BaseBusinessTransaction
    {
        private const string BarcodColumn = "_barcod";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            UrunIdFromBarcodRequest request = requestMessage as UrunIdFromBarcodRequest;
            UrunIdFromBarcodResponse response = new UrunIdFromBarcodResponse();
            ICommandExecuter _executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                //Barkod sorgulama önce stok listesinde daha sonra kullanıcıne gerekli servisten sorgulanıyor.
                var _urunArama = UrunlerSelector.UrunByBarkod(request.Barcod);

                // The null-conditional chain treats a null search result, a null list and an empty
                // list the same way: each sends the lookup to the fallback.
                var urun = _urunArama?.UrunListe?.FirstOrDefault();

                if (urun != null)
                {
                    // The first matching stock entry wins when several share the barcode.
                    response.UrunId = urun.urun_id;
                }
                else
                {
                    ParameterBag _parameterBag = new ParameterBag();
                    // The parameter name comes from BarcodColumn ("_barcod"), which must match the
                    // stored function's argument name.
                    _parameterBag.AddNewParameter(BarcodColumn, request.Barcod);

                    var result = _executer.ExecuteSpReader("fun_mustahzar_by_barcod_select", _parameterBag);
                    // Only the first cell of the first row is read. An empty or NULL value leaves
                    // UrunId unset, and a result with no rows throws and ends in the empty catch
                    // block.
                    if (result.HasValue && !string.IsNullOrEmpty(result.FirstTable.Rows[0][0].ToString()))
                    {
                        // Convert.ToInt32 throws on non-numeric text. That also ends in the catch
                        // block, with no id and no success flag.
                        response.UrunId = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                    }
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
            }
            return response;
        }
    }
}
