/*
 * Deletes a saved print document design by calling fun_printdocument_designer_delete with the
 * item's id and template_type. FunctionType and OperationType tag this transaction as the delete
 * operation under print_document_designer. Exceptions are caught and turned into
 * IsTransactionSuccess false without logging.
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
    public class PrintDocumentDesignDeleteTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.print_document_designer;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.delete;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            var executer = Build.GetCommandExecuter();


            // A missing request, or a DeleteItem that is not a
            // ralsarel_view_printdocument_designer_saves, returns early without setting
            // IsTransactionSuccess.
            if (request == null)
            {
                return response;
            }

            ralsarel_view_printdocument_designer_saves sv = request.DeleteItem as ralsarel_view_printdocument_designer_saves;

            if (sv == null)
            {
                return response;
            }

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_id", sv.id);
                param.AddNewParameter("_template_type", sv.template_type);

                // The reader result is not inspected. Success means only that the stored function
                // ran without throwing, not that a row was found and removed.
                var res = executer.ExecuteSpReader("fun_printdocument_designer_delete", param);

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
