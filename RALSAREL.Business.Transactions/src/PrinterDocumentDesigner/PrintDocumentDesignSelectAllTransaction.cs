/*
 * Returns every saved print document design from fun_printdocument_designer_select_all as
 * ralsarel_view_printdocument_designer_saves items in SelectedAllItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumentDesignSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            var executer = Build.GetCommandExecuter();

            try
            {
                // No request is read, so any RequestMessage, including null, gives the same
                // result.
                var res = executer.ExecuteSpReader("fun_printdocument_designer_select_all");

                response.IsTransactionSuccess = true;

                // With no value, SelectedAllItem stays unset while the call still reports success.
                if (res.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_printdocument_designer_saves>(res.FirstTable);
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
