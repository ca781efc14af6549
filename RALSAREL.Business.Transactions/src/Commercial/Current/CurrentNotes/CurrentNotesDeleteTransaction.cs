/*
 * Deletes one note record. The request's item is cast to the notes table type, and its id is sent
 * as "_id" to the fun_cari_not_delete routine through a freshly built command executer. The caller
 * learns only whether the call completed, through IsTransactionSuccess on a new
 * ObjectDeleteResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.CurrentNotes
{
    public class CurrentNotesDeleteTransaction: BaseBusinessTransaction
    {

        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Together with OperationType, this tells the authorization layer which function and
        /// operation this transaction counts as. Here that is the Cari function with the Update
        /// operation.
        /// </summary>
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
            // The "as" cast gives null for a request of any other type, which sends control to the
            // else branch below.
            ObjectDeleteRequest deleteRequest = requestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse deleteResponse = new ObjectDeleteResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                if (deleteRequest != null && deleteRequest.DeleteItem != null)
                {
                    // A DeleteItem of a type other than the notes table casts to null here.
                    ralsarel_tbl_cari_notlar tbl_cari_notlar = deleteRequest.DeleteItem as ralsarel_tbl_cari_notlar;


                    ParameterBag parameterBag = new ParameterBag();
                    if (tbl_cari_notlar != null)
                        parameterBag.AddNewParameter("_id", tbl_cari_notlar.id, false);

                    // The reader's result is discarded, so success means only that the routine
                    // call did not throw.
                    commandExecuter.ExecuteSpReader("fun_cari_not_delete", parameterBag);

                    deleteResponse.IsTransactionSuccess = true;
                }
                else
                {
                    deleteResponse.IsTransactionSuccess = false;
                }

            }
            catch
            {
                // Any exception, including one raised by the executer, collapses to a false flag
                // with no further detail.
                deleteResponse.IsTransactionSuccess = false;
            }

            return deleteResponse;

        }

        #endregion
    }
}
