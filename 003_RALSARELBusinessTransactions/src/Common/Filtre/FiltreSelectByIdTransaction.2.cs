using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    /// <summary>
    /// Loads one saved filter by id and converts it to its presentation form.
    /// </summary>
    public class FiltreSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();

            var ralsarelTblFilterInstance = new ralsarel_tbl_filtre();
            var command = DependencyController.Build.GetCommandExecuter(true);

            var identifyValue = string.Empty;

            try
            {
                // The parameter name is taken from the "id" property of ralsarel_tbl_filtre. If
                // that property were missing or renamed, pInfo would be null and the call would
                // fail inside the try.
                var pInfo = ralsarelTblFilterInstance.GetType().GetProperty(IdentifyColumnField);
                identifyValue = request.id.ToString();

                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(pInfo.Name, identifyValue);

                var result = command.ExecuteSpReader("fun_filtre_select", parameterBag);

                // An empty result leaves a blank ralsarel_tbl_filtre as the item instead of null.
                response.SelectedByIdItem = ralsarelTblFilterInstance;

                if (result.HasValue)
                {
                    var filter = FiltreHelper.GetPresentationFilter(MappingHelper.MapSingleObject<ralsarel_tbl_filtre>(result.FirstTable.Rows[0]));
                    response.SelectedByIdItem = filter;
                }
            }
            catch
            {
            }

            // IsTransactionSuccess is never set here, and every exception is swallowed, so callers
            // must judge the outcome from SelectedByIdItem.
            return response;
        }
    }
}
