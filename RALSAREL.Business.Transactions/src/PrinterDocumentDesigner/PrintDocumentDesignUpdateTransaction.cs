/*
 * Overwrites a saved print document design with its id, source code, template type, name, and
 * default and selected flags through fun_printdocument_designer_update. It is tagged as the update
 * operation under print_document_designer. Failures are saved through
 * SystemHelpers.SaveExceptionLog before IsTransactionSuccess is set to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumentDesignUpdateTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.update;
            }
        }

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

            ralsarel_view_printdocument_designer_saves updated = request.UpdateItem as ralsarel_view_printdocument_designer_saves;

            if (updated == null)
            {
                return response;
            }

            try
            {
                Data.DBExecuter.DBHelpers.ParameterBag param = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The id picks the row; all six values are sent on each call, whichever of them
                // changed.
                param.AddNewParameter("_id", updated.id);
                param.AddNewParameter("_source_code", updated.source_code);
                param.AddNewParameter("_template_type", updated.template_type);
                param.AddNewParameter("_name", updated.name);
                param.AddNewParameter("_isdefault", updated.isdefault);
                param.AddNewParameter("_isselected", updated.isselected);

                // The reader result is not read. Success reflects only that no exception was
                // thrown.
                var res = executer.ExecuteSpReader("fun_printdocument_designer_update", param);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Unlike the insert and delete transactions, failures here are recorded by
                // SaveExceptionLog before being turned into a false result.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
