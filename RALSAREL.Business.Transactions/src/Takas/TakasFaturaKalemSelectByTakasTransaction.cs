/*
 * Fetches the invoice line rows of one takas invoice. The request's TakasId goes to
 * fun_takas_fatura_kalem_select_by_fatura_id as `_takas_fatura_id`. The first result table is
 * mapped to ralsarel_view_takas_fatura_kalem objects in TakasKalemslemList. Exceptions are logged
 * through SystemHelpers and reported as failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasFaturaKalemSelectByTakasTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            TakasFaturaKalemSelectByFaturaRequest request = requestMessage as TakasFaturaKalemSelectByFaturaRequest;
            TakasFaturaKalemSelectByFaturaResponse response = new TakasFaturaKalemSelectByFaturaResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                // If the request is null, or of another type so that `as` gave null, the
                // null-conditional passes a null id instead of throwing here.
                param.AddNewParameter("_takas_fatura_id", request?.TakasId);

                var resultBag = executer.ExecuteSpReader("fun_takas_fatura_kalem_select_by_fatura_id", param);

                // Success is set before mapping, so an empty result still counts as success and
                // leaves TakasKalemslemList unset. An exception during mapping turns it back to
                // false in the catch.
                response.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    response.TakasKalemslemList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas_fatura_kalem>(resultBag.FirstTable);
                }
            }
            catch (Exception e)
            {
                SystemHelpers.SaveExceptionLog(e);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
