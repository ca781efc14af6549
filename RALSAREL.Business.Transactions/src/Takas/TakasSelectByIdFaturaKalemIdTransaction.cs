/*
 * Reads a takas invoice record for a given invoice line id. The id from an ObjectSelectByIdRequest
 * goes as `_id` to fun_takas_select_by_fatura_kalem_id. The first result row is mapped to
 * ralsarel_tbl_takas_fatura in SelectedByIdItem. Success is reported once the query completes;
 * exceptions set failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasSelectByIdFaturaKalemIdTransaction : BaseBusinessTransaction
    {
        #region CONSTS
        /// <summary>
        /// Generic id parameter name under which the stored function receives the invoice line id.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_id";
        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var id = request.id;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter(CS_SELECT_PARAMETER, id);

                var resultBag = executer.ExecuteSpReader("fun_takas_select_by_fatura_kalem_id", param);

                if (resultBag.HasValue)
                {
                    // Only the first row is used; if several rows match, the rest are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_takas_fatura>(resultBag.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // SelectedByIdItem stays unset when the call or the mapping throws.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
