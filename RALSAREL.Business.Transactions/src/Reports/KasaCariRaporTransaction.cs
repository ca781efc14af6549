/*
 * Fetches a single cash and account summary row from fun_rpt_kasa_cari_dokum for the date range
 * and UserId of a KasaCariRaporRequest. The row is mapped into a ralsarel_tmp_kasa_cari_dokum
 * object.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Reports
{
    public class KasaCariRaporTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (KasaCariRaporRequest)RequestMessage;
            var response = new KasaCariRaporResponse();

            // A null request fails at once with no database call, while the cast above throws for
            // a request of another type.
            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            // The dates go through ConvertHelper before the parameters are built and are stored
            // back on the request, so the caller's object changes.
            request.BaslangicTarih = ConvertHelper.DateMinDateFixer(request.BaslangicTarih);
            request.BitisTarih = ConvertHelper.DateMaxDateFixer(request.BitisTarih);

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                var parameterBag = new ParameterBag();

                parameterBag.AddNewParameter("_baslangic_tarih", request.BaslangicTarih); 
                parameterBag.AddNewParameter("_bitis_tarih", request.BitisTarih);
                parameterBag.AddNewParameter("_user_id", request.UserId);
                
                var resultBag = db.ExecuteSpReader("fun_rpt_kasa_cari_dokum", parameterBag);

                if (resultBag.HasValue)
                {
                    // Only the first row is mapped. With no result, both the flag and
                    // KasaCariDokum are left unset.
                    response.IsTransactionSuccess = true;
                    response.KasaCariDokum = MappingHelper.MapSingleObject<ralsarel_tmp_kasa_cari_dokum>(resultBag.FirstTable.Rows[0]);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
