/*
 * Inserts one ralsarel_tbl_dosya record by building parameters from the request's InsertItem and
 * calling the fun_dosya_insert stored function. The returned result is discarded, so the response
 * carries only IsTransactionSuccess and no InsertedItem or new id.
 */
#region [Using library...]
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
#endregion

namespace RALSAREL.Business.Transactions.Files
{
    /// <summary>
    /// Transaction Name: FileInsertTransaction
    /// 
    /// - Payload Objects -- [Request Object] | ObjectInsertRequest
    /// InsertItem : ralsarel_tbl_dosya
    /// 
    /// - Payload Objects -- [Response Object] | ObjectInsertResponse
    /// </summary>
    public class FileInsertTransaction : RALSAREL.Business.Transactions.BaseBusinessTransaction
    {
        #region [Transaction Implementation]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse { };
            try
            {
                // The executer is obtained inside the try, so a failure while getting it is
                // reported as an unsuccessful response instead of reaching the caller as an
                // exception.
                ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
                // A non ralsarel_tbl_dosya item turns into null here, and any exception from that
                // becomes a failed response.
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_dosya>(request.InsertItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_dosya);
                executer.ExecuteSpReader("fun_dosya_insert", parameterBag);
                // Success means only that the call returned without throwing; no row count or
                // returned id is checked.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is dropped without being logged, so callers see only the false
                // flag and get no detail about the cause.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
