/*
 * Calls the stored function fun_fatura_select_last_id with no parameters and returns the first
 * cell of its first result table, parsed as an integer, in an ObjectSelectByIdResponse.
 * IsTransactionSuccess reflects only whether the call threw. When the function returns no rows,
 * the call still succeeds and SelectedByIdItem is left unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaSelectLasIdTransaction : BaseBusinessTransaction
    {
        #region Constants

        private const string faturaId = "_gg_fatura_id";

        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectByIdResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var resultBag = commandExecuter.ExecuteSpReader("fun_fatura_select_last_id");
                if (resultBag.HasValue)
                {
                    int lastId;
                    // Only the first column of the first row is read. If its text is not an
                    // integer, TryParse leaves lastId at 0 and that 0 is returned as the id.
                    int.TryParse(resultBag.FirstTable.Rows[0][0].ToString(), out lastId);
                    response.SelectedByIdItem = lastId;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
