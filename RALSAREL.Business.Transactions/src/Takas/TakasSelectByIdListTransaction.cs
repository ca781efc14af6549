/*
 * Reads takas records for a list of ids. TakasIdList is passed as `_takas_id_list` to
 * fun_takas_select_by_id_list. The first result table is mapped to ralsarel_tbl_takas objects in
 * TakasList. Success is reported once the query completes, with or without rows; exceptions set
 * failure.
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
    public class TakasSelectByIdListTransaction : BaseBusinessTransaction
    {
        #region CONSTS
        private const string CS_ID_LIST_PARAMETER = "_takas_id_list";

        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasSelectByIdListRequest request = RequestMessage as TakasSelectByIdListRequest;
            TakasSelectByIdListResponse response = new TakasSelectByIdListResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                // The whole list goes as a single parameter, and the matching is done by the
                // stored function.
                param.AddNewParameter(CS_ID_LIST_PARAMETER, request.TakasIdList);

                var resultBag = executer.ExecuteSpReader("fun_takas_select_by_id_list", param);

                if (resultBag.HasValue)
                {
                    // TakasList stays unset when no rows come back.
                    response.TakasList = MappingHelper.MapMultipleObject<ralsarel_tbl_takas>(resultBag.FirstTable);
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
