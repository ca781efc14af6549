/*
 * Updates one account row. It builds parameters from the ralsarel_tbl_cari_eczane_hesap entity in
 * the request, calls fun_cari_eczane_hesap_update, and returns that same entity as UpdatedItem.
 * The transaction is classified as Current/Update. The database result is not read, so success
 * means only that no exception was thrown; on an exception the response is failed, with no
 * message.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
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
    public class AccountUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Together with OperationType, classifies the transaction under the Current function type
        /// with the Update operation type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Current; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest req = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse responseMessage = new ObjectUpdateResponse();
            // req is dereferenced outside the try block, so a request of the wrong type throws to
            // the caller. An UpdateItem of another type becomes null through the as cast.
            ralsarel_tbl_cari_eczane_hesap updateItem = req.UpdateItem as ralsarel_tbl_cari_eczane_hesap;
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                // Every parameter comes from the entity's fields through UpdateParametersBuilder,
                // the same helper the merge transactions use.
                ParameterBag updateParameters = UpdateParametersBuilder.Build(updateItem);
                cmd.ExecuteSpReader("fun_cari_eczane_hesap_update", updateParameters);
                responseMessage.IsTransactionSuccess = true;
                // Returns the entity object that was sent, not a row read back from the database,
                // so values the database function changes are not reflected.
                responseMessage.UpdatedItem = updateItem;
            }
            catch (Exception)
            {
                // Only the flag reports the failure; UpdatedItem stays unassigned.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
