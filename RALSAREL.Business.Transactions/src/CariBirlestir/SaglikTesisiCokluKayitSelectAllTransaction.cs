/*
 * Returns every record that fun_coklu_kayit_saglik_tesisi_select yields, mapped into
 * SelectedAllItem as an array of ralsarel_tbl_cari_hastane. The request argument is never read,
 * and the stored function gets no parameters.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class SaglikTesisiCokluKayitSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            ObjectSelectAllResponse businessResponse = new ObjectSelectAllResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var result = executer.ExecuteSpReader("fun_coklu_kayit_saglik_tesisi_select");

                // When nothing comes back, SelectedAllItem stays unset but the response still
                // reports success.
                if (result.HasValue)
                {
                    businessResponse.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hastane>(result.FirstTable);
                }

                businessResponse.IsTransactionSuccess = true;
            }
            catch(Exception ex)
            {
                // Any failure, in the call or in mapping, is returned as the exception's message
                // rather than thrown.
                businessResponse.HasErrorMessage = true;
                businessResponse.IsTransactionSuccess = false;
                businessResponse.ErrorMessageText = ex.Message;
            }


            return businessResponse;
        }
    }
}
