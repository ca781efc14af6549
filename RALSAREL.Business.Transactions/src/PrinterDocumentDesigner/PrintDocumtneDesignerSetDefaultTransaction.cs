/*
 * Calls fun_printdocument_designer_set_default with the request's TasarimId and TasarimTipi as
 * _tasarim_id and _tasarim_tipi. It is tagged as the update operation under
 * print_document_designer, and any exception is saved through SystemHelpers.SaveExceptionLog and
 * reported as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.PrintDocumentDesigner;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumtneDesignerSetDefaultTransaction : BaseBusinessTransaction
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
            // The request is not null-checked. A missing or wrongly typed request throws when
            // TasarimId is read, and the catch logs that exception and returns false.
            PrintDocumentDesignerSetDefaultRequest request = RequestMessage as PrintDocumentDesignerSetDefaultRequest;
            PrintDocumentDesignerSetDefaultResponse response = new PrintDocumentDesignerSetDefaultResponse();
            var executer = Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_tasarim_id", request.TasarimId);
                param.AddNewParameter("_tasarim_tipi", request.TasarimTipi);

                // The returned reader is discarded, so only the absence of an exception counts as
                // success.
                executer.ExecuteSpReader("fun_printdocument_designer_set_default", param);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
