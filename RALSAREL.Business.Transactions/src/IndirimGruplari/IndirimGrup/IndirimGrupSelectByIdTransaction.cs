/*
 * Loads a single ralsarel_tbl_indirim_grup by id via fun_indirim_grup_select. It passes the
 * request id as the _id parameter and maps the first returned row onto the entity in
 * ObjectSelectByIdResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IndirimGruplar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    public class IndirimGrupSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var result = new ralsarel_tbl_indirim_grup();
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
          transactionMode: true);
            string SelectedItemId = string.Empty;

            PropertyInfo identityColumnProperty;

            try
            {

                // The parameter name is taken from the entity's id property, so renaming that
                // property changes the name sent to the database.
                identityColumnProperty = result.GetType().GetProperty(IdentifyColumnField);
                // Reading request.id throws when the request is null or not an
                // ObjectSelectByIdRequest, and the catch turns that into false.
                SelectedItemId = request.id.ToString();

                ParameterBag queryParameters = new ParameterBag();
                queryParameters.AddNewParameter("_" + identityColumnProperty.Name, SelectedItemId);
                var resultBag = transactionExecuter.ExecuteSpReader(
                    "fun_indirim_grup_select",
                    queryParameters);

                // A fresh empty entity is the fallback result when no row is found. In that case
                // this method never sets IsTransactionSuccess to true.
                response.SelectedByIdItem = result;

                if (resultBag.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_indirim_grup>(
                        resultBag.FirstTable.Rows[0]);

                    response.IsTransactionSuccess = true;
                }

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
