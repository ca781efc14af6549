/*
 * Returns sale invoices from a stored function called with no parameters, mapped to an array.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            var manager = Build.GetCommandExecuter();
            try
            {
                ResultBag data = manager.ExecuteSpReader("fun_satis_fatura_select_filtered");
                // Success is set before mapping, so a mapping exception is still turned back into
                // false by the catch.
                response.IsTransactionSuccess = true;
                if (data.HasValue)
                {
                    // SelectedAllItem stays unset when the result has no value, while success
                    // remains true.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura>(data.FirstTable);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
