/*
 * Inserts one custom menu match: InsertParametersBuilder turns the ralsarel_tbl_custom_menu_match
 * item into a ParameterBag, fun_custom_menu_match_insert runs with it, and the first cell of the
 * first returned row becomes the item's id. The same object is handed back as InsertedItem, so the
 * caller's item also carries the new id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Settings.CustomMenu
{
    public class CustomMenuMatchInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            ralsarel_tbl_custom_menu_match item = Request.InsertItem as ralsarel_tbl_custom_menu_match;

            ICommandExecuter CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag insertParams = ParameterHelper.InsertParametersBuilder.Build(item);
                
                var insertResult = CommandExecuter.ExecuteSpReader("fun_custom_menu_match_insert", insertParams);
                // Set before the result is checked, so InsertedItem is filled even when the
                // response ends up failed.
                Response.InsertedItem = item;
                // Success needs a returned row; a first cell of 42 sets id to 42, and a cell
                // Convert.ToInt32 cannot convert throws into the catch.
                if (insertResult.HasValue)
                {
                    (Response.InsertedItem as ralsarel_tbl_custom_menu_match).id = Convert.ToInt32(insertResult.FirstTable.Rows[0][0]);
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
