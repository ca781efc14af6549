/*
 * Inserts a record by building database parameters from the request's InsertItem and calling
 * fun_nobet_bilgi_insert, then echoes the same object back on success. The request is cast and
 * dereferenced before the try, so a null request or one that is not an ObjectInsertRequest throws
 * to the caller instead of producing a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
namespace RALSAREL.Business.Transactions.NobetBilgi
{
    public class NobetBilgiInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ralsarel_tbl_nobet_bilgi _nobet_bilgi = (requestMessage as ObjectInsertRequest).InsertItem as ralsarel_tbl_nobet_bilgi;
            ObjectInsertResponse response = new ObjectInsertResponse();

            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The parameter bag comes from UpdateParametersBuilder, and its names must match
                // the arguments of fun_nobet_bilgi_insert.
                ParameterBag prm = UpdateParametersBuilder.Build(_nobet_bilgi);
                command.ExecuteSpReader("fun_nobet_bilgi_insert", prm);
                response.IsTransactionSuccess = true;
                // The returned item is the caller's own object, and no value from the reader
                // result is copied onto it.
                response.InsertedItem = _nobet_bilgi;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
