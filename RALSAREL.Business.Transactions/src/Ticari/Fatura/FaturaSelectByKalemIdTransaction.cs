/*
 * Finds the invoice that owns a line item. The item id is passed as _fatura_kalem_id to
 * fun_fatura_select_by_kalem_id, and the first result row is mapped into SelectedFatura. Unlike
 * the waybill lookup, a missing item is reported as success with no invoice; only an exception
 * marks failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Finds the invoice that owns the given line item id.
    /// </summary>
    public class FaturaSelectByKalemIdTransaction : BaseBusinessTransaction
    {
        private const string faturaId = "_gg_fatura_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            FaturaSelectWithKalemIdRequest Request = RequestMessage as FaturaSelectWithKalemIdRequest;
            FaturaSelectWithKalemIdResponse result = new FaturaSelectWithKalemIdResponse();

            ICommandExecuter cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_fatura_kalem_id", Request.FaturaKalemId, false);
                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_select_by_kalem_id", parameterBag);


                if (commandResult.HasValue)
                {
                    // MapSingleObject reads only Rows[0], so any further rows are ignored.
                    ralsarel_tbl_fatura selectedFatura = MappingHelper.MapSingleObject<ralsarel_tbl_fatura>(commandResult.FirstTable.Rows[0]);
                    result.SelectedFatura = selectedFatura;
                }


                // Success is reported whether or not a row came back. When there is no match,
                // SelectedFatura stays unset.
                result.IsTransactionSuccess = true;
            }
            catch
            {
                // No error text is set, so a failed query, or a null request from a cast to the
                // wrong type, reaches the caller only as this flag.
                result.IsTransactionSuccess = false;
            }

            return result;
        }

    }
}
