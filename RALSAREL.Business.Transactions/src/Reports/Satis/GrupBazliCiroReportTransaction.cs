/*
 * Produces a turnover report grouped by product-group level. The group level and the start and end
 * dates from a GrupBazliCiroReportObjectSelectRequest are passed to a database function. The first
 * result table is mapped to ralsarel_report_ciro_rapor rows and stored as Cirolist. Errors are
 * reported only through IsTransactionSuccess and are not logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class GrupBazliCiroReportTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as GrupBazliCiroReportObjectSelectRequest;

            #region Define variables
            GrupBazliCiroReportObjectSelectRespose response = new GrupBazliCiroReportObjectSelectRespose();            
            #endregion

            #region DB
            // Obtained outside the try, so a failure here propagates to the caller rather than
            // producing a failed response.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();

                // Parameter names here carry no leading underscore, unlike most functions in this
                // folder; they must match the database function's argument names.
                paramBag.AddNewParameter("grup_seviye", requestMessage._ciro_katman_id, false);
                paramBag.AddNewParameter("tarihbaslangic", requestMessage._ciro_tarih_baslangis, false);
                paramBag.AddNewParameter("tarihbitis", requestMessage._ciro_tarih_bitis, false);
                var result = DBExecutor.ExecuteSpReader("fun_urun_grup_seviye_urun_liste_getir_run", paramBag);
                // Success is set as soon as the function returns, before mapping, so an empty
                // result still counts as success.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    ralsarel_report_ciro_rapor[] arrResult = MappingHelper.MapMultipleObjectToArray<ralsarel_report_ciro_rapor>(result.FirstTable);
                    // Cirolist is assigned only when there is a result value; otherwise it keeps
                    // its constructed value.
                    response.Cirolist = arrResult.ToList();
                }
            }
            catch (Exception ex)
            {
                // Also reached when mapping throws after the flag was set true, which turns it
                // back to false.
                response.IsTransactionSuccess = false;
            }
            #endregion
            return response;
        }

    }
}
