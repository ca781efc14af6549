/*
 * Lists the active-ingredient report entries for one patient, taking the patient id from the
 * generic currentId of an ObjectSelectByCurrentIdRequest. It calls
 * fun_hasta_rapor_etken_madde_select_by_hasta_id and maps every row to MdlHastaRaporEtkenMadde.
 * Errors during the query are logged through the class logger.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaRaporDozSelectByHastaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Logger
        /// </summary>
        private RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Hasta Rapor Doz Select By Hasta Id Transaction
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByCurrentIdRequest request = RequestMessage as ObjectSelectByCurrentIdRequest;
            ObjectSelectByCurrentIdResponse response = new ObjectSelectByCurrentIdResponse();
            // The id is read and the executer is built before the try block, so a null or wrongly
            // typed request throws to the caller instead of producing a failed response.
            int id = request.currentId;
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_hasta_id", id);

                var resultBag = executer.ExecuteSpReader("fun_hasta_rapor_etken_madde_select_by_hasta_id", parameterBag);
                if (resultBag.HasValue)
                {
                    // Items are exposed as an array of MdlHastaRaporEtkenMadde objects through the
                    // untyped SelectedByCurrentIdItems property.
                    response.SelectedByCurrentIdItems = resultBag.FirstTable.MapMultipleObjectToArray<MdlHastaRaporEtkenMadde>();
                }
                else
                {
                    // An empty result gives an empty array, not null, and still counts as success,
                    // so callers can iterate without a null check.
                    response.SelectedByCurrentIdItems = new object[] { };
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The exception is logged with the class-name prefix before the failed response is
                // returned.
                log.Error("[MedulaRaporDozSelectByHastaIdTransaction]: Hasta Rapor Bilgisi Alınırken Hata Oluştu. ", ex);
            }
            return response;
        }
    }
}
