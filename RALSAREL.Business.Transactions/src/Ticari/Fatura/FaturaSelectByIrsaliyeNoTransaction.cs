/*
 * Looks up an invoice by waybill number. The number, account id, operation type and year are sent
 * as four named parameters to fun_fatura_select_by_irsaliye_no, and the first returned row is
 * mapped into SelectedFatura. Success is marked only when the reader returns rows.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Finds an invoice by waybill number together with the account id, operation type and year.
    /// </summary>
    public class FaturaSelectByIrsaliyeNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Despite its name, this constant holds the waybill number parameter. The constant names
        /// are only labels; the strings are what the function call binds to.
        /// </summary>
        private const string fatura_no_column = "_irsaliye_no";
        private const string cari_id_column = "_cari_id";
        private const string islem_tipi_column = "_islem_tipi";
        private const string irsaliye_yil = "_yil";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request is cast with "as", so a request of another type gives null. The first
            // property read then throws inside the try, and the response stays unsuccessful.
            FaturaSelectByIrsaliyeNoRequest Request = RequestMessage as FaturaSelectByIrsaliyeNoRequest;

            FaturaSelectByIrsaliyeNoResponse result = new FaturaSelectByIrsaliyeNoResponse();

            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(fatura_no_column, Request.IrsaliyeNo, false);
                parameterBag.AddNewParameter(cari_id_column, Request.cariId, false);
                parameterBag.AddNewParameter(islem_tipi_column, Request.islemTipi, false);
                parameterBag.AddNewParameter(irsaliye_yil, Request.irsaliyeYil, false);
                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_select_by_irsaliye_no", parameterBag);
                if (commandResult.HasValue)
                {
                    result.IsTransactionSuccess = true;
                    // Only the first row is mapped. Exceptions are swallowed with no message, so
                    // the caller cannot tell a failed query from a missing waybill.
                    result.SelectedFatura = MappingHelper.MapSingleObject<ralsarel_tbl_fatura>(commandResult.FirstTable.Rows[0]);
                }
            }
            catch
            {
            }

            // When there are no rows or an exception occurs, SelectedFatura stays unset and
            // success is not marked here.
            return result;
        }
    }
}
