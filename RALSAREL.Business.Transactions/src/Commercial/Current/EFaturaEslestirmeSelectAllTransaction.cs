/*
 * Calls "fun_efatura_eslestirme_selectall" with an empty parameter bag and maps every row of the
 * first result table into an array of e-invoice match records on the response. Any exception from
 * the executer or the mapping is swallowed and turns into a failed response.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Lists all e-invoice match records; the request is not read and no parameters are sent.
    /// </summary>
    public class EFaturaEslestirmeSelectAllTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_efatura_eslestirme_selectall", parameters);
           
                // With no rows, SelectedAllItem stays unset yet success is still reported.
                if (result.HasValue)
                {

                    // If mapping throws, the assignment never happens and the catch clears
                    // success, so a partial array is never returned.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_efatura_eslestirme>(result.FirstTable);

                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception itself is discarded, so callers see only the flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
