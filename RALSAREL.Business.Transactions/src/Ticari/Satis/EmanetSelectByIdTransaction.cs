/*
 * Fetches one ralsarel_tbl_emanet by id through fun_emanet_select_by_id and returns it as
 * SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var cExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var Parameters = new ParameterBag();
                Parameters.AddNewParameter("_id", request.id);

                var result = cExecuter.ExecuteSpReader("fun_emanet_select_by_id", Parameters);

                // A missing record still counts as success; SelectedByIdItem is simply left unset.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows returned are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_emanet>(result.FirstTable.Rows[0]);
                }
            }
            catch
            {
                // Any exception, including a null request when the message is of another type,
                // yields failure with no error text.
                response.IsTransactionSuccess = false;
            }
            return response;


        }

    }
}
