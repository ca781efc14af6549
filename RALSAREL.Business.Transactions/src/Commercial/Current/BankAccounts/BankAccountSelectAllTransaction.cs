/*
 * Runs fun_hesaplar_selectall without parameters and maps every row of its first result table into
 * ralsarel_tbl_hesaplar objects held in SelectedAllItem. The request argument is never read, so
 * any request, or none, yields the same list. An exception from the executer or from the mapping
 * is caught and reported as failure rather than thrown to the caller.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.BankAccounts
{
    //HesapSelectAll
    public class BankAccountSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Lists all bank accounts.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The response is created before the try, so a response object is returned even when
            // the procedure call throws.
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var resultBag = executer.ExecuteSpReader("fun_hesaplar_selectall");

                // Success is only set when rows come back, so an empty result leaves
                // IsTransactionSuccess at its default.
                if (resultBag.HasValue)
                {
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hesaplar>(resultBag.FirstTable);
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                // If the mapping threw, SelectedAllItem keeps its default as well, since its
                // assignment never completed.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
