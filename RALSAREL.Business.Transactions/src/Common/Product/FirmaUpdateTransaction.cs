/*
 * Runs fun_firma_update and echoes the submitted item back as InsertedItem when the call
 * completes; any exception yields a failed response.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
namespace RALSAREL.Business.Transactions.Common.Product
{
    /// <summary>
    /// Updates a manufacturer using the generic insert request and response types. Parameters are
    /// built from the ralsarel_tbl_firma properties.
    /// </summary>
    public class FirmaUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Other request types cast to null, so request.InsertItem throws inside the try and
            // the caller sees IsTransactionSuccess false.
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var prms = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_firma>(request.InsertItem as ralsarel_tbl_firma);
                // Nothing the routine returns is read, so a call that completes counts as success
                // regardless of its result.
                dal.ExecuteSpReader("fun_firma_update", prms);
                response.IsTransactionSuccess = true;
                // The same object instance from the request is returned, and no key or other field
                // is refreshed from the database.
                response.InsertedItem = request.InsertItem;

            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
