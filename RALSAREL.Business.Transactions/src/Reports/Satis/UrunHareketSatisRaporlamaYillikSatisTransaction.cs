/*
 * Returns one year of sales summary rows for a list of product ids, computing the range from the
 * current local day. When the database function returns a result, every requested product missing
 * from the rows gets a zero-valued placeholder row. The reply thus has at least one row per
 * requested product. The outcome is reported through IsTransactionSuccess; errors are logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class UrunHareketSatisRaporlamaYillikSatisTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static logger resolved once from the declaring type.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);       

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as YillikSatisListeRequest;
         
            #region Define variables
            YillikSatisListeResponse response = new YillikSatisListeResponse();        
            #endregion
            #region DB
            // Obtained outside the try, so a failure here is not logged or turned into a failed
            // response.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var simdi = DateTime.Now;
                // Midnight at the start of today, one year back, minus 1 ms: called at any time on
                // a given day, the start is 23:59:59.999 on the day before that day last year;
                // AddYears maps Feb 29 to Feb 28.
                var tarihBaslangic = new DateTime(simdi.Year, simdi.Month, simdi.Day).AddYears(-1).AddMilliseconds(-1);
                // Midnight tomorrow minus 1 ms, i.e. 23:59:59.999 today, so the whole current day
                // is included whatever the time of the call.
                var tarihBitis = new DateTime(simdi.Year, simdi.Month, simdi.Day).AddDays(1).AddMilliseconds(-1);

                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("_baslangic_tarih", tarihBaslangic, false);
                paramBag.AddNewParameter("_bitis_tarih", tarihBitis, false);
                paramBag.AddNewParameter("_urun_id_list", request.UrunIdList, false);

                var yillikInfo = DBExecutor.ExecuteSpReader("rpt_fun_satis_senelik_bilgi", paramBag);

                if (yillikInfo.HasValue)
                {
                    // Set here and again after the block, so success does not depend on whether a
                    // result value was returned.
                    response.IsTransactionSuccess = true;

                    var oBilgi = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_kalem_ozet_bilgi>(yillikInfo.FirstTable).ToList();

                    // By default every requested id counts as missing; this covers an empty
                    // result, where each id then gets a placeholder.
                    var oEksikUrunler = request.UrunIdList;

                    if (oBilgi != null && oBilgi.Count > 0)
                    {
                        // Keeps the requested ids absent from the result rows, preserving order
                        // and duplicates. Example: request [5, 7, 9], rows for 5 and 9, gives [7];
                        // a repeated missing id gives repeated placeholders.
                        oEksikUrunler = request.UrunIdList.Where(ex => !oBilgi.Select(x => x.urun_id).ToList().Contains(ex)).ToList();
                    }
                    
                    if (oEksikUrunler != null && oEksikUrunler.Count > 0)
                    {
                        foreach (var item in oEksikUrunler)
                        {
                            // Placeholder row: zero amount and quantity, sale id 0 and
                            // DateTime.MinValue mark a product with no sales in the range.
                            oBilgi.Add(new ralsarel_view_satis_kalem_ozet_bilgi()
                            {
                                genel_iskonto_sonrasi_toplam_brut_tutar = decimal.Zero,
                                satis_fatura_id = 0,
                                satis_tarih = DateTime.MinValue,
                                urun_id = item,
                                verilen_adet = 0
                            });
                        }
                    }


                    // Assigned only when a result value exists; otherwise SatisOzetBilgi keeps its
                    // constructed value.
                    response.SatisOzetBilgi = oBilgi;
                }                   
               
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Overrides both earlier true assignments when the call, mapping or placeholder
                // step throws.
                response.IsTransactionSuccess = false;
                Log.Error("Sorgu sırasında hata oluştu.", ex);

            }
            #endregion
            return response;
        }

    }
}
