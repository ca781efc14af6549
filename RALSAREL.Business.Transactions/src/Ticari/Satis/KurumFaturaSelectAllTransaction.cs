/*
 * Reads every row from fun_kurum_fatura_view_selectall, which takes no parameters, and returns
 * them as a ralsarel_view_kurum_fatura array on SelectedAllItem. The request argument is not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class KurumFaturaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                var result = commandExecuter.ExecuteSpReader("fun_kurum_fatura_view_selectall");

                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kurum_fatura>(result.FirstTable);
                    // Success is set only together with the rows, so an empty result leaves
                    // IsTransactionSuccess unset by this method. An exception sets it false.
                    response.IsTransactionSuccess = true;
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
