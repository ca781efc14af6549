/*
 * Lists the stock QR codes by calling a parameterless select stored function and mapping its first
 * result table to QR-code records. The request argument is ignored.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;


namespace RALSAREL.Business.Transactions.Sayim
{
    public class StokTamKarekodTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new StokKarekodListGetirResponse();
            var dba = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag paramBag = new ParameterBag();
                var result = dba.ExecuteSpReader("fun_qr_code_stok_select", paramBag);
                if (result.HasValue)
                {
                    response.KarekodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                }
                // Success is set even when the result has no value, so the list can stay unset on
                // a successful response; only an exception makes it false.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }


    }
}
