/*
 * Returns the QR-code records reported by fun_sayim_sayilmayan_karekodlari_getir, called with an
 * empty parameter bag. The request argument is never read, so null is accepted.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimSayimdaOlmayanKarekodlariGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            SayilmamisKarekodListesiResponse response = new SayilmamisKarekodListesiResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var p = new ParameterBag();
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_sayilmayan_karekodlari_getir", p);

                // An empty result still counts as success, with SayilmamisKarekodListesi left
                // unassigned; only an exception sets success false.
                if (resultExecuter.HasValue)
                {
                    // Rows map straight onto ralsarel_view_karekod_bilgi, the same type the
                    // stock-mismatch transaction converts its rows into.
                    response.SayilmamisKarekodListesi = MappingHelper.MapMultipleObject<ralsarel_view_karekod_bilgi>(resultExecuter.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
