/*
 * Lists sales whose receipts were printed externally within a date range. The range comes from a
 * YazarKasaFisBasimObjectsRequest and is passed to a database function. The first result table is
 * mapped to ralsarel_report_yazar_kasa_fis_rapor rows. FisList is always filled on the success
 * path, falling back to an empty list when no result comes back. Failures are logged and reported
 * through IsTransactionSuccess.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class HariciFisBasilanSatislarTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Shared by all instances; resolved once from the declaring type when the class is first
        /// used.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as YazarKasaFisBasimObjectsRequest;

            #region Define variables
            YazarKasaFisBasimObjectsSelectRespose response = new YazarKasaFisBasimObjectsSelectRespose();            
            #endregion

            #region DB
            // Created outside the try, so an exception while obtaining the executor is not caught
            // here and has no log entry.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();

                // Uses the same request fields as the receipt-printing list transaction, so the
                // two reports can share one request object.
                paramBag.AddNewParameter("tarihbaslangic", requestMessage._yazar_kasa_recete_tarih_baslangis, false);
                paramBag.AddNewParameter("tarihbitis", requestMessage._yazar_kasa_recete_tarih_bitis, false);
                var result = DBExecutor.ExecuteSpReader("fun_harici_fis_basilan_satislar_select_filtered", paramBag);
                // Set before mapping; if mapping then throws, the catch sets it back to false.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.FisList = MappingHelper.MapMultipleObjectToArray<ralsarel_report_yazar_kasa_fis_rapor>(result.FirstTable).ToList();
                }
                else
                {
                    // Guarantees a non-null, empty list when the function returns no value, so
                    // callers can iterate without a null check.
                    response.FisList = new System.Collections.Generic.List<ralsarel_report_yazar_kasa_fis_rapor>();
                }
            }
            catch (Exception ex)
            {
                // On failure FisList keeps its constructed value, since neither branch above
                // completed.
                response.IsTransactionSuccess = false;
                log.Error($"[HariciFisBasilanSatislarTransaction] harici fiş basılan satışlar sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            #endregion
            return response;
        }

    }
}
