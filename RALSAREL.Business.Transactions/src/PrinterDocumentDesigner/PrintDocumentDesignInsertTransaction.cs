/*
 * Inserts a new print document design by passing its source code, template type, name, and default
 * and selected flags to fun_printdocument_designer_insert. It returns the first column of the
 * first result row as the new id in InsertedItem. The transaction declares itself as the add_new
 * operation under print_document_designer.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.PrintDocumentDesigner;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumentDesignInsertTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.add_new;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PrintDocumentDesignInsertRequest request = RequestMessage as PrintDocumentDesignInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            var executer = Build.GetCommandExecuter();


            // A missing request, or an InsertItem of another type, returns early with
            // IsTransactionSuccess not set.
            if (request == null)
            {
                return response;
            }

            ralsarel_view_printdocument_designer_saves inserted = request.InsertItem as ralsarel_view_printdocument_designer_saves;

            if (inserted == null)
            {
                return response;
            }

            try
            {
                // No id is sent; the value the stored function returns is taken as the key
                // instead.
                Data.DBExecuter.DBHelpers.ParameterBag param = new Data.DBExecuter.DBHelpers.ParameterBag();
                param.AddNewParameter("_source_code", inserted.source_code);
                param.AddNewParameter("_template_type", inserted.template_type);
                param.AddNewParameter("_name", inserted.name);
                param.AddNewParameter("_isdefault", inserted.isdefault);
                param.AddNewParameter("_isselected", inserted.isselected);

                var res = executer.ExecuteSpReader("fun_printdocument_designer_insert", param);

                // Success is set before the result is read, so a failed conversion below is caught
                // and turns it back to false.
                response.IsTransactionSuccess = true;

                if (res.HasValue)
                {
                    // InsertedItem receives an int rather than the design object. Convert.ToInt32
                    // accepts numeric or numeric-string values, so a long 42 and the string "42"
                    // both become 42. A DBNull value or an empty table throws and lands in the
                    // catch.
                    response.InsertedItem = Convert.ToInt32(res.FirstTable.Rows[0][0]);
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
