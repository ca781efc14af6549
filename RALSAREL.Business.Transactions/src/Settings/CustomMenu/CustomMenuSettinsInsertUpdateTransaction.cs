/*
 * Saves one user's custom menu settings: the ralsarel_tbl_custom_menu_settings item is turned into
 * parameters by InsertParametersBuilder and passed to fun_custom_menu_settings_insert_update.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings.CustomMenu
{
    public class CustomMenuSettinsInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            // Read before the try block; a request that is not an ObjectInsertRequest throws out
            // of the method.
            ralsarel_tbl_custom_menu_settings item = Request.InsertItem as ralsarel_tbl_custom_menu_settings;

            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag insertParams = ParameterHelper.InsertParametersBuilder.Build(item);

                // The returned result is not read, so no id is written back and InsertedItem stays
                // unset.
                var insertUpdateResult = CommandExecuter.ExecuteSpReader("fun_custom_menu_settings_insert_update", insertParams);

                // Success means only that neither parameter building nor the call threw.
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
