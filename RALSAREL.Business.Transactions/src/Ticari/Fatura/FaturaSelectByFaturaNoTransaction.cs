/*
 * Looks up one invoice by number, party id, operation type and year. It passes the four request
 * values to fun_fatura_select_by_fatura_no and maps the first returned row to SelectedFatura.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaSelectByFaturaNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter names of fun_fatura_select_by_fatura_no; despite the _column suffix they name
        /// function arguments.
        /// </summary>
        private const string fatura_no_column = "_fatura_no";
        private const string cari_id_column = "_cari_id";
        private const string islem_tipi_column = "_islem_tipi";
        private const string fatura_yil = "_yil";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            FaturaSelectByFaturaNoRequest Request = requestMessage as FaturaSelectByFaturaNoRequest;

            FaturaSelectByFaturaNoResponse result = new FaturaSelectByFaturaNoResponse();

            ICommandExecuter cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(fatura_no_column, Request.FaturaNo, false);
                parameterBag.AddNewParameter(cari_id_column, Request.CariId, false);
                parameterBag.AddNewParameter(islem_tipi_column, Request.IslemTipi, false);
                parameterBag.AddNewParameter(fatura_yil, Request.FaturaYil, false);
                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_select_by_fatura_no", parameterBag);
                if (commandResult.HasValue)
                {
                    result.IsTransactionSuccess = true;
                    // Only the first row is mapped; if more than one invoice matches, the rest are
                    // dropped.
                    result.SelectedFatura = MappingHelper.MapSingleObject<ralsarel_tbl_fatura>(commandResult.FirstTable.Rows[0]);
                }
            }
            catch
            {
            }

            // Reached alike after a match, after no match, and after any swallowed exception. In
            // the last two cases IsTransactionSuccess is not set to true and SelectedFatura stays
            // unset, so a caller cannot tell a failure from a missing invoice.
            return result;
        }
    }
}
