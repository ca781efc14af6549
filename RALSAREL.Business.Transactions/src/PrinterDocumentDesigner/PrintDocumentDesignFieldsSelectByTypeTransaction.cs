/*
 * Lists the fields available to the print document designer for one template type. It passes the
 * request's id as _template_type to fun_printdocument_designer_fields_select_by_type and maps the
 * first table to ralsarel_view_printdocument_designer_fields. A missing request returns early with
 * IsTransactionSuccess not set.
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
    public class PrintDocumentDesignFieldsSelectByTypeTransaction : BaseBusinessTransaction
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
                // The generic id of ObjectSelectByIdRequest carries the template type here, not a
                // row id.
                param.AddNewParameter("_template_type", request.id);

                var res = executer.ExecuteSpReader("fun_printdocument_designer_fields_select_by_type", param);

                // Success is set before mapping, so an exception thrown while mapping flips it
                // back to false in the catch.
                response.IsTransactionSuccess = true;

                if (res.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_printdocument_designer_fields>(res.FirstTable);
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
