/*
 * Links a set of bills to an Evnoro summary (icmal) by passing the summary id and the bill list to
 * the stored function fun_evnoro_icmal_faturalar_insert. Whatever the function returns is ignored.
 * Success means only that the call did not throw. Any exception is logged and reported as
 * IsTransactionSuccess false.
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
    public class EvnoroIcmalFaturalarInsertTransaction : BaseBusinessTransaction
    {
        #region I/O
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EvnoroIcmalFaturalarInsertRequest requestMessage = RequestMessage as EvnoroIcmalFaturalarInsertRequest;
            EvnoroIcmalFaturalarInsertResponse outResponse = new EvnoroIcmalFaturalarInsertResponse();

            // The executer is obtained outside the try, so a failure here reaches the caller
            // instead of being turned into a false result.
            var reader = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();

                // A null or mistyped request fails here with a NullReferenceException, which the
                // catch handles.
                param.AddNewParameter("_icmal_id", requestMessage.icmal_id);
                param.AddNewParameter("_fatura_id_list", requestMessage.faturaListesi);

                reader.ExecuteSpReader("fun_evnoro_icmal_faturalar_insert", param);
                // Set only after the stored function returns without throwing. No row count or
                // returned value is checked.
                outResponse.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                log.Error("[EvnoroIcmalFaturalarInsertTransaction] işleminde hata alındı.", e);
                outResponse.IsTransactionSuccess = false;
            }
            return outResponse;
        }
        #endregion

        #region Data
        #endregion


        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
