/*
 * Reads a product's stock count: the request's urunId goes to fun_urun_stok_select, and the first
 * column of the first row is converted to an int.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    public class GetUrunStokTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name the stored function expects for the product id.
        /// </summary>
        private const string urunId = "_urun_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetUrunStokRequest request = RequestMessage as GetUrunStokRequest;
            GetUrunStokResponse response = new GetUrunStokResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(urunId, request.urunId);
                var execResult = commandExecuter.ExecuteSpReader("fun_urun_stok_select", parameterBag);
                // Success is set only when rows come back, so an empty result leaves
                // IsTransactionSuccess at its initial value and stokCount unset.
                if (execResult.HasValue)
                {
                    // Convert.ToInt32 throws on a DBNull or non-numeric cell, and the catch
                    // reports that as failure.
                    response.stokCount = Convert.ToInt32(execResult.FirstTable.Rows[0][0]);
                    response.IsTransactionSuccess = true;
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
