/*
 * Reads every campaign row through a database function that takes no parameters, and maps the
 * first result table into an array of ralsarel_tbl_kampanya. An empty result still counts as
 * success, with SelectedAllItem left at the response's default. Only an exception makes the
 * response fail.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Kampanya
{
    /// <summary>
    /// Kampanya Select All Transaction
    /// </summary>
    public class KampanyaSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction Execute Method
        /// </summary>
        /// <returns>BaseBusinessResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // No ParameterBag is passed, because the function returns all rows.
                ResultBag bag = commandExecuter.ExecuteSpReader("fun_kampanya_selectall");

                response.IsTransactionSuccess = true;

                // When there are no rows, SelectedAllItem is not assigned, but the response still
                // reports success.
                if (bag.HasValue)
                {
                    // Each row of the first table becomes one array element, in the order the
                    // function returns them.
                    ralsarel_tbl_kampanya[] values = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kampanya>(bag.FirstTable);
                    response.SelectedAllItem = values;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception exp)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
