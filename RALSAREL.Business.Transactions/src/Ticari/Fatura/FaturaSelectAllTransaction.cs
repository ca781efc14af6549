/*
 * Loads every row returned by fun_fatura_selectall, mapped to ralsarel_view_faturalar, into the
 * response's SelectedAllItem array.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse result = new ObjectSelectAllResponse();

            ICommandExecuter cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_selectall");
                // Set before the result is inspected, so an empty result still succeeds with
                // SelectedAllItem left unassigned.
                result.IsTransactionSuccess = true;
                if (commandResult.HasValue)
                {
                    result.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturalar>(commandResult.FirstTable);
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded: the caller sees only the false flag, with no
                // error text and no log entry.
                result.IsTransactionSuccess = false;
            }

            return result;
        }
    }
}
