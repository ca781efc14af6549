/*
 * Fetches one account row by id from fun_cari_eczane_hesap_select and maps the first row into
 * SelectedByIdItem. The success flag is set whether or not a value came back, so a missing row
 * yields success with no item. Exceptions inside the try block yield failure without a message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Current.Accounts
{
    public class AccountSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest req = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse responseMessage = new ObjectSelectByIdResponse();
            // Read outside the try block, so a request of another type throws to the caller
            // instead of returning a failed response.
            int Id = req.id;
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter(CS_SELECT_PARAMETER, Id);

                var executer = cmd.ExecuteSpReader("fun_cari_eczane_hesap_select", addParameters);
                if (executer.HasValue)
                {
                    // Takes the first row only. An empty table throws here, and the catch below
                    // turns that into failure.
                    responseMessage.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_eczane_hesap>(executer.FirstTable.Rows[0]);
                }
                // Reached even when there was no value, so callers must check SelectedByIdItem for
                // null.
                responseMessage.IsTransactionSuccess = true;

            }
            catch
            {
                // The exception detail is not passed on.
                responseMessage.IsTransactionSuccess = false;
            }


            return responseMessage;
        }
    }
}
