/*
 * Lists the kasa menu matches of one user: the request's id is sent to
 * fun_kasa_menu_match_select_by_userid as _user_id, and the first table is mapped to an array of
 * ralsarel_view_kasa_menu_match.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings.KasaMenu
{
    public class KasaMenuMatchesSelectByUserIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest Request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            // Read before the try block, so a request that is not an ObjectSelectByIdRequest
            // throws out of the method.
            var userId = Request.id;
            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag _param = new ParameterBag();
                _param.AddNewParameter("_user_id", userId);

                var queryResult = CommandExecuter.ExecuteSpReader("fun_kasa_menu_match_select_by_userid", _param);
                if (queryResult.HasValue)
                {
                    Response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kasa_menu_match>(queryResult.FirstTable);
                }
                // Outside the HasValue check: a user with no matches is a success with
                // SelectedAllItem left at its default.
                Response.IsTransactionSuccess = true;
            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
