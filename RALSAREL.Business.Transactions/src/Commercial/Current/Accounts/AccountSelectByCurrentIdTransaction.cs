/*
 * Returns the account rows linked to one current-account id. It passes currentId as _cari_id to
 * fun_cari_eczane_hesap_selectbycurrentid and maps the first table into SelectedByCurrentIdItems.
 * Success is set only when rows come back. Failures inside the try block are swallowed into a
 * false flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Current.Accounts
{
    public class AccountSelectByCurrentIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The name under which the id is sent to the database function.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_cari_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByCurrentIdRequest req = RequestMessage as ObjectSelectByCurrentIdRequest;
            ObjectSelectByCurrentIdResponse responseMessage = new ObjectSelectByCurrentIdResponse();
            // Read before the try block. A request that is not an ObjectSelectByCurrentIdRequest
            // makes req null, so the exception here reaches the caller rather than becoming a
            // failed response.
            int id = req.currentId;
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter(CS_SELECT_PARAMETER, id);

                var executer = cmd.ExecuteSpReader("fun_cari_eczane_hesap_selectbycurrentid", addParameters);
                if (executer.HasValue)
                {
                    responseMessage.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane_hesap>(executer.FirstTable);
                    // Set only with a value, so a current account with no rows reports failure.
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // No error text is given for exceptions raised during the call or the mapping.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
