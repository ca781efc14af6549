/*
 * Reads bank account rows from fun_cari_banka_poshesapli_select, maps them to
 * ralsarel_view_banka_hesaplar objects, and upper-cases each hesap_adi with ConvertHelper before
 * returning them as SelectedAllItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentPosHesapliSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_cari_banka[] query = null;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_poshesapli_select");
                // SelectedAllItem stays null unless the function returns rows.
                response.SelectedAllItem = query;

                if (mResult.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_banka_hesaplar>(mResult.FirstTable);
                    // The cast holds because the line above stored an array of exactly this
                    // element type.
                    foreach (ralsarel_view_banka_hesaplar item in (ralsarel_view_banka_hesaplar[])response.SelectedAllItem)
                    {
                        item.hesap_adi = ConvertHelper.ToUpperCaseString(item.hesap_adi);
                    }
                }

                // This is the only place the flag is set to true; an exception skips it, and the
                // empty catch leaves the flag with the value the response was created with.
                response.IsTransactionSuccess = true;
            }
            catch
            {

            }
            return response;
        }
    }
}
