/*
 * Sends a product id list, one invoice date and one excluded invoice id to a stored function. The
 * returned rows are mapped into the same past purchase price array type as the bulk lookup. Any
 * error becomes a false success flag with nothing logged.
 */
using System;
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
    /// <summary>
    /// Fetches past purchase prices for a product id list, filtered by a single invoice date and an
    /// excluded invoice.
    /// </summary>
    public class GetUrunSonAlimFiyatTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type leaves this null, so the parameter build below throws and
            // the call reports failure.
            AlimGecmisFiyatRequest request = RequestMessage as AlimGecmisFiyatRequest;
            AlimGecmisFiyatResponse response = new AlimGecmisFiyatResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_id_list", request.UrunIdList);
                parameterBag.AddNewParameter("_fatura_tarihi", request.FaturaTarihi);
                parameterBag.AddNewParameter("_haric_fatura_id", request.HariciFatura);

                var execResult = commandExecuter.ExecuteSpReader("fun_alim_gecmis_fiyat_select_by_urun_id_list", parameterBag);
                // An empty result still counts as success, with UrunGecmisFiyatBilgi left unset.
                response.IsTransactionSuccess = true;
                if (execResult.HasValue)
                {
                    response.UrunGecmisFiyatBilgi = MappingHelper.MapMultipleObjectToArray<AlimGecmisFiyatBilgi>(execResult.FirstTable);
                }
            }
            catch (Exception)
            {
                // The exception is dropped here without logging, so the false flag is the only
                // sign of what failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
