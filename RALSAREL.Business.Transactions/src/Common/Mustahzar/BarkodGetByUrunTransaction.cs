/*
 * Looks up the barcodes of one product by passing its id to a database function. The first column
 * of each returned row becomes one string in Barkodlar.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class BarkodGetByUrunTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // A missing or other-typed request makes the cast give null. The fallback then
            // supplies a new default request, so the lookup still runs instead of throwing here.
            BarkodGetByUrunIdRequest request = RequestMessage as BarkodGetByUrunIdRequest ?? new BarkodGetByUrunIdRequest();
            BarkodGetByUrunIdResponse response = new BarkodGetByUrunIdResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_urun_id", request.urun_id);
                var result = executer.ExecuteSpReader("fun_barkod_get_by_urun_id", bag);
                // When the result has no value, IsTransactionSuccess and Barkodlar keep the values
                // the new response started with.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // Each row gives one barcode, its first column.
                    response.Barkodlar = result.FirstTable.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
                }
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
