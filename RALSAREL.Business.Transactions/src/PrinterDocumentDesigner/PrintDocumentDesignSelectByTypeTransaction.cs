/*
 * Loads the saved print document designs of one template type, using the request's id as
 * _template_type. Unlike the other selects here, it reads rows itself through the data reader from
 * ExecuteSpDataReader and builds ralsarel_view_printdocument_designer_saves objects column by
 * column. It then disposes the reader and closes the executer's connection.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RALSAREL.Business.Transactions.PrinterDocumentDesigner
{
    public class PrintDocumentDesignSelectByTypeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            var executer = Build.GetCommandExecuter();


            if (request == null)
            {
                return response;
            }

            try
            {
                Data.DBExecuter.DBHelpers.ParameterBag param = new Data.DBExecuter.DBHelpers.ParameterBag();
                param.AddNewParameter("_template_type", request.id);

                // The finally block below disposes this reader and closes the executer's
                // connection, so code added between this call and that block must stay inside the
                // inner try.
                var res = executer.ExecuteSpDataReader("fun_printdocument_designer_select_by_type", param);

                List<ralsarel_view_printdocument_designer_saves> resultList = new List<ralsarel_view_printdocument_designer_saves>();

                try
                {

                // Columns are read by position 0 to 7, so the stored function's column order must
                // be: id, source_code, template_type, name, isdefault, isselected, printer_type,
                // label_mode. A NULL in any of them makes the typed getter throw, and the whole
                // call fails.
                while (res.ResultTableReader.Read())
                {
                    resultList.Add(new ralsarel_view_printdocument_designer_saves()
                    {
                        id = res.ResultTableReader.GetInt32(0),
                        source_code = res.ResultTableReader.GetString(1),
                        template_type = res.ResultTableReader.GetInt32(2),
                        name = res.ResultTableReader.GetString(3),
                        isdefault = res.ResultTableReader.GetBoolean(4),
                        isselected = res.ResultTableReader.GetBoolean(5),
                        printer_type=res.ResultTableReader.GetInt32(6),
                        label_mode=res.ResultTableReader.GetInt32(7)
                    });
                }
                }
                finally
                {
                    // The reader is disposed and the connection closed even when reading a row
                    // throws; that exception still reaches the outer catch afterwards.
                    res.Dispose();
                    executer.CloseConnection();
                }

                // An empty result still yields an empty array and success.
                response.SelectedAllItem = resultList.ToArray();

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
