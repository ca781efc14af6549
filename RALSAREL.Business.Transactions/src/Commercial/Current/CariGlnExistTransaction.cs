/*
 * Calls fun_cari_gln_exist_select with the request's gln and id and turns the first cell of the
 * result into the boolean isExist.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariGlnExistTransaction:BaseBusinessTransaction
    {
        private const string CS_GLN_PARAMETER = "_gln";
        private const string CS_ID_PARAMETER = "_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var TransactionRequestMessage = RequestMessage as CariGlnExistRequest;
            var TransactionResponseMessage = new CariGlnExistResponse();

            Data.DBExecuter.DBBases.ResultBag CurrentResult;
            ICommandExecuter CurrentExecuter;
            // Obtained outside the try block, so a failure here reaches the caller as an exception
            // instead of a false flag.
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag CurrentParameters = new ParameterBag();
                CurrentParameters.AddNewParameter(CS_GLN_PARAMETER, TransactionRequestMessage.gln);
                CurrentParameters.AddNewParameter(CS_ID_PARAMETER, TransactionRequestMessage.id);

                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_gln_exist_select", CurrentParameters);

                // With no result, isExist keeps its initial value while IsTransactionSuccess is
                // still set to true, so an empty answer reads as a successful lookup.
                if (CurrentResult.HasValue)
                {
                    // Only the first column of the first row is read, via Convert.ToBoolean; a
                    // cell holding true or a nonzero number gives true, and a DBNull cell throws
                    // and lands in the catch.
                    TransactionResponseMessage.isExist = Convert.ToBoolean(CurrentResult.FirstTable.Rows[0][0]);
                }
                TransactionResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                TransactionResponseMessage.IsTransactionSuccess = false;
            }

            return TransactionResponseMessage;
        }

    }

}
