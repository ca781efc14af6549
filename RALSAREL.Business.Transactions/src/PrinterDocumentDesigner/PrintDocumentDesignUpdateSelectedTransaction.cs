/*
 * Checks that an ObjectUpdateRequest carries a ralsarel_view_printdocument_designer_saves and
 * reports success when it does. Unlike the other designer transactions that change data, it does
 * not override FunctionType or OperationType.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumentDesignUpdateSelectedTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            var executer = Build.GetCommandExecuter();


            // A missing request, or an UpdateItem of another type, returns early with
            // IsTransactionSuccess not set.
            if (request == null)
            {
                return response;
            }

            ralsarel_view_printdocument_designer_saves inserted = request.UpdateItem as ralsarel_view_printdocument_designer_saves;

            if (inserted == null)
            {
                return response;
            }

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_template_type", inserted.template_type);
                param.AddNewParameter("_id", inserted.id);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
