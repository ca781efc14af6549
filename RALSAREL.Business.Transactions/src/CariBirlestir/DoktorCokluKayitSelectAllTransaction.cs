/*
 * Lists doctor records returned by the parameterless fun_coklu_kayit_doktor_select function,
 * mapping its first result table to an array of ralsarel_tbl_cari_doktor. The response is marked
 * successful whether or not rows came back. An exception yields a failed response carrying the
 * exception message.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Accounts;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class DoktorCokluKayitSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            // Obtained outside the try block, so a failure here is not turned into an error
            // response.
            var cmd = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var executer = cmd.ExecuteSpReader("fun_coklu_kayit_doktor_select");
                // When there is no value, SelectedAllItem is left unassigned, yet the success flag
                // below is still set. An empty result therefore reads as success.
                if (executer.HasValue)
                {
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_doktor>(executer.FirstTable);
                }
                responseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the caller; the exception itself is dropped
                // here.
                responseMessage.HasErrorMessage = true;
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;

            }
            return responseMessage;
        }
    }
}
