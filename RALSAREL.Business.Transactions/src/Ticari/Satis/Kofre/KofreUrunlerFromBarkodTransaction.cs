/*
 * Trims a scanned barcode, looks up the bundle with fun_kofre_selectbybarkod, then uses that
 * bundle's id to fetch its product rows from fun_kofre_urun_selectbykofreid. The second query
 * needs KofreBilgi.id from the first, so the two calls must run in this order. Only the product
 * query sets success. A bundle found with no products comes back with KofreBilgi filled and
 * IsTransactionSuccess still false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    /// <summary>
    /// Finds a bundle by barcode and returns its header together with its products.
    /// </summary>
    public class KofreUrunlerFromBarkodTransaction : BaseBusinessTransaction
    {
        private const string pBarkod = "_barkod";
        private const string pKofreId = "_kofre_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KofreUrunlerFromBarkodRequest kofreSelectRequest = RequestMessage as KofreUrunlerFromBarkodRequest;
            KofreUrunlerFromBarkodResponse kofreSelectResponse = new KofreUrunlerFromBarkodResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Strips leading characters so at most the last 13 remain. For example, a
                // 15-character scan keeps its final 13.
                while (kofreSelectRequest.Barkod.Length > 13)
                {
                    // The trimmed value is written back onto the request object, so the caller's
                    // Barkod is shortened too. A null Barkod or a request of another type throws
                    // before this loop and ends in the catch.
                    kofreSelectRequest.Barkod = kofreSelectRequest.Barkod.Remove(0, 1);
                }

                var selectKofreParameters = new ParameterBag();
                selectKofreParameters.AddNewParameter(pBarkod, kofreSelectRequest.Barkod);
                var resultBag = iCommandExecuter.ExecuteSpReader("fun_kofre_selectbybarkod", selectKofreParameters);

                if (resultBag.HasValue)
                {
                    // Only the first returned row is mapped. Any further bundles sharing this
                    // barcode are ignored.
                    kofreSelectResponse.KofreBilgi = MappingHelper.MapSingleObject<ralsarel_tbl_kofre_bilgi>(resultBag.FirstTable.Rows[0]);
                }

                var selectKofreUrunParameters = new ParameterBag();
                // If no bundle matched the barcode, KofreBilgi is null here, so the exception path
                // reports failure.
                selectKofreUrunParameters.AddNewParameter(pKofreId, kofreSelectResponse.KofreBilgi.id);
                var resultBagUrun = iCommandExecuter.ExecuteSpReader("fun_kofre_urun_selectbykofreid", selectKofreUrunParameters);

                if (resultBagUrun.HasValue)
                {
                    var kofreUrunBilgi = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kofre_urun>(resultBagUrun.FirstTable).ToList();
                    kofreSelectResponse.KofreUrunBilgi = kofreUrunBilgi;
                    kofreSelectResponse.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Every exception here, including the null reads above, gives the same
                // unsuccessful response with no log entry and no message.
                kofreSelectResponse.IsTransactionSuccess = false;
            }

            return kofreSelectResponse;
        }
    }
}
