/*
 * Lists sales whose receipts are still to be printed within a date range from a
 * YazarKasaFisBasimObjectsRequest. It runs a database function and maps its first table into
 * ralsarel_report_yazar_kasa_fis_rapor rows. The rows are stored in FisList. Errors are not
 * logged; they only set IsTransactionSuccess to false.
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
    public class YazarKasaFisBasimTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as YazarKasaFisBasimObjectsRequest;

            #region Define variables
            YazarKasaFisBasimObjectsSelectRespose response = new YazarKasaFisBasimObjectsSelectRespose();            
            #endregion

            #region DB
            // Obtained outside the try, so an exception here reaches the caller.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("tarihbaslangic", requestMessage._yazar_kasa_recete_tarih_baslangis, false);
                paramBag.AddNewParameter("tarihbitis", requestMessage._yazar_kasa_recete_tarih_bitis, false);
                var result = DBExecutor.ExecuteSpReader("fun_yazar_kasa_fis_basilacak_select_filtered", paramBag);
                // Set before mapping; a mapping exception resets it in the catch.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    ralsarel_report_yazar_kasa_fis_rapor[] arrResult = MappingHelper.MapMultipleObjectToArray<ralsarel_report_yazar_kasa_fis_rapor>(result.FirstTable);
                    // Assigned only when a result value exists; unlike the external-receipt list,
                    // there is no empty-list fallback, so FisList keeps its constructed value
                    // otherwise.
                    response.FisList = arrResult.ToList();
                }
            }
            catch (Exception ex)
            {
                // Also reached for a null message, since the date reads then throw inside the try.
                response.IsTransactionSuccess = false;
            }
            #endregion
            return response;
        }

    }
}
