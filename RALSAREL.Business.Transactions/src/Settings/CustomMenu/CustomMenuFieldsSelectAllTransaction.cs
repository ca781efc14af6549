/*
 * Reads all custom menu field rows through the stored function fun_custom_menu_fields_selectall
 * and returns them as an array of ralsarel_tbl_custom_menu_fields in an ObjectSelectAllResponse;
 * the request argument is never read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings.CustomMenu
{
    public class CustomMenuFieldsSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            // Starts false so that an empty result and a thrown exception both leave the response
            // marked as failed.
            Response.IsTransactionSuccess = false;

            try
            {
                ResultBag queryResult = CommandExecuter.ExecuteSpReader("fun_custom_menu_fields_selectall");
                if (queryResult.HasValue)
                {
                    Response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_custom_menu_fields>(queryResult.FirstTable);
                    // Only reached when rows came back, so an empty table counts as failure here,
                    // unlike the by-user selects.
                    Response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
