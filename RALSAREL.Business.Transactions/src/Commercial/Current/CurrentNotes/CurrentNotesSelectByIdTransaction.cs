/*
 * Fetches one note by its id. The id goes as "_id" to fun_cari_not_select, and the first returned
 * row is mapped to the ralsarel_view_cari_notlar view type. That object is returned in
 * SelectedByIdItem, and any exception becomes a false IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.CurrentNotes
{
    public class CurrentNotesSelectByIdTransaction: BaseBusinessTransaction
    {
        #region Constructors

        /// <summary>
        /// The routine's argument name for the note id. It is kept as a constant so the name and
        /// the call stay in step.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_id";

        #endregion

        #region Transaction Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest objectSelectRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse objectSelectResponse = new ObjectSelectByIdResponse();
            var selectIdParameterValue = objectSelectRequest.id;

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_SELECT_PARAMETER, selectIdParameterValue, false);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_not_select", parameterBag);
                if (resultBag.HasValue)
                {
                    // Only the first row is mapped; any further rows the routine returns are
                    // ignored.
                    objectSelectResponse.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_view_cari_notlar>(resultBag.FirstTable.Rows[0]);
                }

                // Set even when no row came back, so callers must check SelectedByIdItem to tell
                // "not found" from "found".
                objectSelectResponse.IsTransactionSuccess = true;
            }
            catch
            {
                objectSelectResponse.IsTransactionSuccess = false;
            }
            return objectSelectResponse;
        }

        #endregion
    }
}
