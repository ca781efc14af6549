/*
 * Loads one takas fatura record by id. The request id goes as _id to fun_takas_select, and the
 * first row of the result is mapped to ralsarel_tbl_takas_fatura and returned as SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest CurrentRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse CurrentResponse = new ObjectSelectByIdResponse();

            // The id is read before the try, so a request that is not an ObjectSelectByIdRequest
            // throws here to the caller instead of producing a failed response.
            var Id = CurrentRequest.id;

            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true);

            try
            {
                ParameterBag TakasParameters = new ParameterBag();

                TakasParameters.AddNewParameter(CS_SELECT_PARAMETER, Id);

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_takas_select, TakasParameters);

                if (result.HasValue)
                {
                    // Only row 0 is mapped, and any further rows the function returns are ignored.
                    // When there is no result, SelectedByIdItem stays unset and success is still
                    // reported.
                    CurrentResponse.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_takas_fatura>(result.FirstTable.Rows[0]);
                }

                CurrentResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
