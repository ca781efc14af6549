/*
 * Removes every custom menu match of one user by passing the request's id to
 * fun_custom_menu_match_delete_by_user as _user_id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings.CustomMenu
{
    public class CustomMenuMatchDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest Request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse Response = new ObjectDeleteResponse(); ;
            // The id is taken as a user id and read before the try block, so a request that is not
            // an ObjectDeleteRequest throws out of the method instead of returning a failed
            // response.
            int userId = Request.id;

            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag _parami = new ParameterBag();
                _parami.AddNewParameter("_user_id", userId);

                var queryResultEwdSignPersonelMatch = CommandExecuter.ExecuteSpReader("fun_custom_menu_match_delete_by_user", _parami);

                // Set whenever the call did not throw; the returned result is never examined.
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
