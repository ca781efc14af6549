/*
 * Fetches one current-account record by id through fun_cari_selectbyid and maps the first returned
 * row to ralsarel_view_cari. The parameter name is read by reflection from the view type's id
 * property and prefixed with an underscore, giving _id. When no rows come back, the response still
 * carries an empty ralsarel_view_cari instead of null, and success is true; only an exception sets
 * it to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_view_cari selectOperation = new ralsarel_view_cari();

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            string inValue = string.Empty;
            try
            {

                // If the view type had no id property, GetProperty would return null, the next
                // line would throw, and the response would report failure.
                PropertyInfo identifyField = (typeof(ralsarel_view_cari)).GetProperty(IdentifyColumnField);

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_" + identifyField.Name, request.id);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_cari_selectbyid", parameters);

                // Placeholder so that callers receive an object even when the id is not found.
                response.SelectedByIdItem = selectOperation;

                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    response.SelectedByIdItem = RALSAREL.Common.Helpers.MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_cari>(result.FirstTable.Rows[0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
