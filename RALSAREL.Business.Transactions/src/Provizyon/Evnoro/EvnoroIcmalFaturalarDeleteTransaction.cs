/*
 * Runs one delete procedure with the request's summary id and turns any exception into a logged,
 * failed response instead of rethrowing it.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon.Evnoro;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.Evnoro
{
    /// <summary>
    /// Deletes every invoice link of one summary statement, keyed only by the summary id.
    /// </summary>
    public class EvnoroIcmalFaturalarDeleteTransaction : BaseBusinessTransaction
    {
        #region I/O
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The as-cast gives null for any other request type or a null argument; requestMessage
            // is only dereferenced inside the try, so that case ends in the catch as a failed
            // response.
            EvnoroIcmalFaturalarDeleteRequest requestMessage = RequestMessage as EvnoroIcmalFaturalarDeleteRequest;
            EvnoroIcmalFaturalarDeleteResponse outResponse = new EvnoroIcmalFaturalarDeleteResponse();

            // The executer is obtained outside the try, so an exception while building it reaches
            // the caller instead of producing a failed response.
            var reader = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();

                param.AddNewParameter("_icmal_id", requestMessage.IcmalId);

                reader.ExecuteSpNonReader("fun_evnoro_icmal_faturalar_delete", param);
                // Success here means only that the procedure raised no error; the number of rows
                // affected is not checked.
                outResponse.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; callers see only IsTransactionSuccess set
                // to false.
                log.Error("[EvnoroIcmalFaturalarDeleteTransaction] işleminde hata alındı.", e);
                outResponse.IsTransactionSuccess = false;
            }
            return outResponse;
        }
        #endregion

        #region Data
        #endregion


        /// <summary>
        /// The current method here is the static initializer, so its declaring type is this class
        /// and log entries are attributed to it.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
