/*
 * Loads the stock versus QR-code difference report from the
 * fun_stok_karekod_farklilik_rapor_selectall stored function, which takes no parameters.
 * Exceptions are not logged; they only set IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Urun
{
    public class StokKarekodFarklilikTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var _response = new ObjectSelectAllResponse();

            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var data = commandExecuter.ExecuteSpReader("fun_stok_karekod_farklilik_rapor_selectall");
                // Setting null here makes the rule explicit: a successful call with no data
                // returns a null SelectedAllItem, not an empty array.
                _response.SelectedAllItem = null;
                if (data.HasValue)
                {
                    _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_stok_karekod_farklilik_rapor>(data.FirstTable);
                }

                _response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                _response.IsTransactionSuccess = false;
            }

            return _response;
        }
    }
}
