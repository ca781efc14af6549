/*
 * Reads the rows of fun_takas_tekil_select_by_id_list for a list of takas ids and maps them to
 * ralsarel_tbl_takas_qr_code objects in TakasList. It takes the same request type and parameter
 * name as TakasSelectByIdListTransaction but fills a TakasTekilListSelectByIdListResponse. Success
 * is reported once the query completes; exceptions set failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasTekilSelectByIdListTransaction : BaseBusinessTransaction
    {
        #region CONSTS
        /// <summary>
        /// Same parameter name as in TakasSelectByIdListTransaction, now sent to a different stored
        /// function.
        /// </summary>
        private const string CS_ID_LIST_PARAMETER = "_takas_id_list";

        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasSelectByIdListRequest request = RequestMessage as TakasSelectByIdListRequest;
            TakasTekilListSelectByIdListResponse response = new TakasTekilListSelectByIdListResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter(CS_ID_LIST_PARAMETER, request.TakasIdList);

                var resultBag = executer.ExecuteSpReader("fun_takas_tekil_select_by_id_list", param);

                if (resultBag.HasValue)
                {
                    // TakasList stays unset when no rows come back, while the call still reports
                    // success.
                    response.TakasList = MappingHelper.MapMultipleObject<ralsarel_tbl_takas_qr_code>(resultBag.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
