/*
 * Reads every bill row linked to one Evnoro summary (icmal) by calling
 * fun_evnoro_icmal_faturalar_selectall with the summary id. The rows of its first table are mapped
 * onto ralsarel_tbl_evnoro_icmal_faturalar objects. The list is created empty before the call, so
 * a caller never receives null even when the result is empty or the call fails.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon.Evnoro;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.Evnoro
{
    public class EvnoroIcmalFaturalarSelectAllTransaction : BaseBusinessTransaction
    {
        #region I/O
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EvnoroIcmalFaturalarSelectAllRequest requestMessage = RequestMessage as EvnoroIcmalFaturalarSelectAllRequest;
            EvnoroIcmalFaturalarSelectAllResponse outResponse = new EvnoroIcmalFaturalarSelectAllResponse();
            // Pre-filled empty list: it is what the caller sees when there is no result set or an
            // exception is thrown.
            outResponse.IcmalFaturalarListe = new List<ralsarel_tbl_evnoro_icmal_faturalar>();
            // The executer is created outside the try, so an error while building it is not caught
            // here.
            var reader = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();
                // A null or mistyped request throws here and ends up in the catch below with
                // IsTransactionSuccess false.
                param.AddNewParameter("_icmal_id", requestMessage.IcmalId);

                var resultSet = reader.ExecuteSpReader("fun_evnoro_icmal_faturalar_selectall", param);
                // When the result set has no value, the empty list stays in place and the call
                // still counts as successful.
                if (resultSet.HasValue)
                {
                    // Only the first table of the result set is mapped; any other tables are
                    // ignored.
                    List<ralsarel_tbl_evnoro_icmal_faturalar> listIcmalFaturalarTemp = MappingHelper.MapMultipleObject<ralsarel_tbl_evnoro_icmal_faturalar>(resultSet.FirstTable);
                    outResponse.IcmalFaturalarListe = listIcmalFaturalarTemp;
                }
                outResponse.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                log.Error("[EvnoroIcmalFaturalarSelectAllTransaction] işleminde hata alındı.", e);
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
