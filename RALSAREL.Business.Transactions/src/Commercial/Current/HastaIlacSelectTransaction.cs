/*
 * Fetches one patient's dose tracking rows by calling fun_hasta_ilac_view_select with the request
 * id as _hasta_id. The first result table is mapped to ralsarel_view_dozaj_takip items and
 * returned in a select-all response. The success flag is set only when rows come back, and any
 * exception reports failure.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Returns the medication tracking rows for one patient. The request id is passed as the
    /// patient id.
    /// </summary>
    public class HastaIlacSelectTransaction : BaseBusinessTransaction
    {

        #region Overrides

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Any other request type makes this null, and reading id below then throws inside the
            // try block, giving a failed response.
            var requestMessage = RequestMessage as ObjectSelectByIdRequest;
            // The request is a by-id request but the response is a select-all type, so callers
            // must cast the result to ObjectSelectAllResponse to read the rows.
            var responseMessage = new ObjectSelectAllResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag parameter = new ParameterBag();
                parameter.AddNewParameter("_hasta_id", requestMessage.id);

                var resultBag = commandExecuter.ExecuteSpReader("fun_hasta_ilac_view_select", parameter);

                // An empty result leaves SelectedAllItem unset and reports failure.
                if (resultBag.HasValue)
                {
                    responseMessage.SelectedAllItem = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<ralsarel_view_dozaj_takip>(resultBag.FirstTable);

                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {

                // The exception is discarded without logging.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }

        #endregion
    }
}
