/*
 * Fetches one invoice by id, passing the request's id as _fatura_id to fun_fatura_select and
 * mapping the first returned row to ralsarel_tbl_fatura.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the stored-function parameter that carries the invoice id.
        /// </summary>
        private const string fatura_id = "_fatura_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage=null)
        {
            ObjectSelectByIdRequest Request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse result = new ObjectSelectByIdResponse();

            ICommandExecuter cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(fatura_id, Request.id, false);
                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_select", parameterBag);
                // Success is set only when a row comes back, so a missing invoice leaves
                // SelectedByIdItem unset and the flag not set to true.
                if (commandResult.HasValue)
                {
                    result.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_fatura>(commandResult.FirstTable.Rows[0]);
                    result.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // The bare catch takes every exception, including one from a request of another
                // type leaving Request null, and reports just the false flag.
                result.IsTransactionSuccess = false;
            }

            return result;
        }

    }
}
