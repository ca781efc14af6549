/*
 * Loads detail rows for a list of takas invoice ids through fun_takas_list_detay_list_getir. The
 * first result table is mapped to TakasDetailInfo objects in TakasDetayList. The request's
 * SeciliFaturaListesi is copied onto the response unchanged, so the response carries both the
 * selection and its details. Exceptions are logged and reported as failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasListDetailSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            TakasListDetailSelectRequest request = requestMessage as TakasListDetailSelectRequest;
            TakasListDetailSelectResponse response = new TakasListDetailSelectResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();

                // The id list parameter is added only when a request of the expected type arrived;
                // otherwise the bag stays empty.
                if (request != null)
                {
                    param.AddNewParameter("_takas_fatura_id_list", request.TakasIdList);
                }

                var resultBag = executer.ExecuteSpReader("fun_takas_list_detay_list_getir", param);

                response.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    response.TakasDetayList =
                        MappingHelper.MapMultipleObjectToArray<TakasDetailInfo>(resultBag.FirstTable);
                }

                // Copied after the query, so the selection is on the response whether or not rows
                // came back.
                response.SeciliFaturaListesi = request.SeciliFaturaListesi;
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
