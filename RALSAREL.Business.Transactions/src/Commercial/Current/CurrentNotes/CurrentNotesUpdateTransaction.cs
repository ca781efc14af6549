/*
 * Updates one note record. The request's item is turned into parameters by UpdateParametersBuilder
 * and passed to fun_cari_not_update. On success, the same item is handed back as UpdatedItem. The
 * transaction reports itself as the Cari function with the Update operation.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.CurrentNotes
{
    public class CurrentNotesUpdateTransaction : BaseBusinessTransaction
    {

        #region Constructors

        #endregion

        #region Properties

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }

        #endregion

        #region Private Methods

        #endregion

        #region Transaction Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectUpdateRequest objectUpdateRequest = requestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse objectUpdateResponse = new ObjectUpdateResponse();

            // When the request is null or of another type, nothing runs and this method never sets
            // IsTransactionSuccess.
            if (objectUpdateRequest != null)
            {
                ralsarel_tbl_cari_notlar ralsarelTblCariNotlar = objectUpdateRequest.UpdateItem as ralsarel_tbl_cari_notlar;

                ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                try
                {
                    // The parameter bag is derived from the entity's properties, so every column
                    // the builder picks up is sent, not just the changed ones.
                    ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_notlar>(ralsarelTblCariNotlar);
                    // The routine's result is discarded; success means only that the call did not
                    // throw.
                    commandExecuter.ExecuteSpReader("fun_cari_not_update", parameterBag);

                    objectUpdateResponse.IsTransactionSuccess = true;
                    // The returned item is the one from the request, not a re-read row. Any values
                    // the routine itself changes are not reflected here.
                    objectUpdateResponse.UpdatedItem = ralsarelTblCariNotlar;
                }
                catch (Exception exception)
                {
                    // The exception is caught into a variable but only the false flag is recorded.
                    objectUpdateResponse.IsTransactionSuccess = false;
                }
            }
            return objectUpdateResponse;
        }

        #endregion
    }
}
