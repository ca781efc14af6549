/*
 * Lists the notes that belong to one current account. The request's id goes as "_cari_id" to
 * fun_cari_not_select_all, and every returned row is mapped to the ralsarel_view_cari_notlar view
 * type. The rows come back as an array in SelectedAllItem of an ObjectSelectAllResponse.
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
    public class CurrentNotesSelectByCurrentIdTransaction : BaseBusinessTransaction
    {
        #region Constructors

        #endregion

        #region Transaction Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The request is a by-id request, but the id it carries is the owning account's id,
            // not a note id.
            ObjectSelectByIdRequest objectSelectRequest = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse objectSelectResponse = new ObjectSelectAllResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                if (objectSelectRequest != null)
                    parameterBag.AddNewParameter("_cari_id", objectSelectRequest.id, false);

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_not_select_all", parameterBag);
                if (resultBag.HasValue)
                {
                    // All rows of the first table are mapped, and the resulting array replaces
                    // SelectedAllItem.
                    objectSelectResponse.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_cari_notlar>(resultBag.FirstTable);
                }

                // Success is reported whether or not rows were found. With no rows,
                // SelectedAllItem is left as the response created it.
                objectSelectResponse.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions from the executer or the mapping end up here and are reported only as
                // false.
                objectSelectResponse.IsTransactionSuccess = false;
            }
            return objectSelectResponse;
        }

        #endregion
    }
}
