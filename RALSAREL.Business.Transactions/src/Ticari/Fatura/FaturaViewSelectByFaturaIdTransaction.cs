/*
 * Looks up one row of the invoice view by id through fun_fatura_view_select_by_id, passing
 * request.id as _fatura_id, and maps it to ralsarel_view_faturalar.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaViewSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        private const string fatura_id_column = "_fatura_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(fatura_id_column, request.id);
                var resultBag = commandExecuter.ExecuteSpReader("fun_fatura_view_select_by_id", parameters);
                if (resultBag.HasValue)
                {
                    // Only the first row is mapped, even if the function returns several.
                    response.SelectedByIdItem = (MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_faturalar>(resultBag.FirstTable.Rows[0]));
                }
                // Also set when no row is found, so a success with SelectedByIdItem unset means no
                // match. An exception leaves IsTransactionSuccess at its default.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

            }

            return response;
        }
    }
}
