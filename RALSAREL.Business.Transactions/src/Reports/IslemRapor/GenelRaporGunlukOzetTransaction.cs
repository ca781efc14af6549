/*
 * Sends Request.yil and Request.ayListesi to rpt_fun_gunluk_ciro_ozet_bilgi and maps the first
 * result table to AylikBilgi rows in AylikOzetBilgi. It reuses GenelRaporYilOzetiResponse, the
 * response type of the transaction that calls rpt_fun_aylik_ozet_bilgi, so both reports return the
 * same result shape.
 */
#region USING REGION

using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GenelRaporGunlukOzetTransaction : BaseBusinessTransaction
    {        
        /// <summary>
        /// This static per-type logger is used only when the query fails.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var Request = RequestMessage as GenelRaporGunlukOzetiRequest;
            var Response = new GenelRaporYilOzetiResponse();
            var connector= Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();

                parameterBag.AddNewParameter("_yil", Request.yil);
                parameterBag.AddNewParameter("_ay_listesi", Request.ayListesi);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = connector.ExecuteSpReader("rpt_fun_gunluk_ciro_ozet_bilgi", parameterBag);
                // The list is preset to empty, so a run with no data still gives a non-null list
                // and success true.
                Response.AylikOzetBilgi = new List<AylikBilgi>();
                if (resultBag.HasValue)
                {
                    // The mapping result is assigned without ToList, so its type must already be
                    // assignable to AylikOzetBilgi.
                    var query = MappingHelper.MapMultipleObject<AylikBilgi>(resultBag.FirstTable);
                    Response.AylikOzetBilgi = query;
                    
                }

                Response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // The error is logged before the flag is cleared, and the tagged message
                // identifies this transaction in the log.
                log.Error("[GenelRaporGunlukOzetTransaction]: günlük ciro bilgisi sorgulanırken bir hata ile karşılaşıldı. ", ex);
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
