/*
 * Fetches a single sub-count record by id through fun_sayim_alt_sayim_select_by_id, the same first
 * step AltSayimBilgiSelectByIdTransaction takes, but without loading products or codes.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class AltSayimSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimSelectByIdRequest request = RequestMessage as AltSayimSelectByIdRequest;
            AltSayimSelectByIdResponse response = new AltSayimSelectByIdResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_id", request.AltSayimId);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_select_by_id", parameterBag);
                // Set before the row check, so an id with no row still yields success with
                // AltSayim left unassigned.
                response.IsTransactionSuccess = true;

                if (resultExecuter.HasValue)
                {
                    // Only row 0 is mapped; any further rows are ignored.
                    var view = MappingHelper.MapSingleObject<ralsarel_tbl_sayim_alt_sayim>(resultExecuter.FirstTable.Rows[0]);
                    response.AltSayim = view;
                }
            }
            catch { }
            return response;
        }
    }
}
