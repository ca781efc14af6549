/*
 * Builds a sales summary report for a date range, narrowed by first and last product, prescription
 * type, patient, company, product group and controlled-product flag. All nine values come from an
 * RptUrunselSatisRequest and go to a single database function. The first table becomes a list of
 * ralsarel_view_satis_kalem_ozet_bilgi. Success is set only when a result comes back; failures are
 * logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Common.Objects.Logs;

    public class RptSatisOzetBilgiUrunAralikliSelectTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Null for any other request type; the first parameter read then throws inside the try
            // and the failure is logged.
            var requestMesage = RequestMessage as RptUrunselSatisRequest;

            #region Define variables
            RptUrunselSatisResponse response = new RptUrunselSatisResponse();
            
            #endregion

            #region DB
            // Created outside the try, so an exception here propagates to the caller.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                ParameterBag paramBag = new ParameterBag();
                // The nine parameters are passed unchanged; any filtering meaning of a null or
                // zero value is decided by the database function, not here.
                paramBag.AddNewParameter("_baslangic_tarihi", requestMesage.baslangic_tarihi, false);
                paramBag.AddNewParameter("_bitis_tarihi", requestMesage.bitis_tarihi, false);
                paramBag.AddNewParameter("_ilk_urun", requestMesage.ilk_urun, false);
                paramBag.AddNewParameter("_son_urun", requestMesage.son_urun, false);
                paramBag.AddNewParameter("_recete_tipi", requestMesage.recete_tipi, false);
                paramBag.AddNewParameter("_hasta_id", requestMesage.hasta_id, false);
                paramBag.AddNewParameter("_firma_id", requestMesage.firma_id, false);
                paramBag.AddNewParameter("_urun_grup_id", requestMesage.urun_grup_id, false);
                paramBag.AddNewParameter("_kontrole_tabi_urun", requestMesage.kontrole_tabi_urun, false);

                var retResult = DBExecutor.ExecuteSpReader("rpt_fun_satis_ozet_getir", paramBag);
                // Both the success flag and the list are set only on this path; without a result
                // value, neither is touched and the flag keeps the response's constructed value.
                if (retResult.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // Mapping runs after the flag is set, so a mapping exception reaches the
                    // catch, which resets the flag to false.
                    response.SatisOzetBilgi = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_kalem_ozet_bilgi>(retResult.FirstTable).ToList();
                }

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The message gives no context beyond the type name; the exception carries the
                // detail.
                log.Error($"[RptSatisOzetBilgiUrunAralikliSelectTransaction] bir hata oluştu", ex);

            }
            #endregion
            return response;
        }       

    }
}
