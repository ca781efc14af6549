/*
 * Runs the rpt_fun_alim_maliyet_farklilik_getir report: it copies five filter values from the
 * request into a parameter bag and calls the function through the shared command executer. Each
 * row of the first result table is mapped to ralsarel_view_alis_farklilik_rapor and returned as a
 * list. Errors are caught, logged and reported through IsTransactionSuccess rather than thrown.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptAlisFarklilikTransaction : BaseBusinessTransaction
    {
	    /// <summary>
	    /// One logger per class, named after the declaring type, so entries from this report can be
	    /// told apart from those of other transactions.
	    /// </summary>
	    private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of any other type makes this null, and the first property read below then
            // throws into the catch, which returns a failed response.
            var request = RequestMessage as UrunAlisFarklilikRaporRequest;
            var response = new UrunAlisFarklilikRaporResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_baslangic_tarih", request.BaslangicTarih);
                paramBag.AddNewParameter("_bitis_tarih", request.BitisTarih);
                paramBag.AddNewParameter("_uretici_firma", request.UreticiFirma);
                paramBag.AddNewParameter("_depo_adi", request.DepoAdi);
                paramBag.AddNewParameter("_fiyatsiz_dahil_etme", request.FiyatsizlariDahilEtme);

                var executeResult = build.ExecuteSpReader("rpt_fun_alim_maliyet_farklilik_getir", paramBag);

                // IsTransactionSuccess is set to true only here. When the reader returns no value,
                // the response keeps the flag its type starts with and FarklilikOzetListesi stays
                // unassigned.
                if (executeResult.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.FarklilikOzetListesi = MappingHelper
                        .MapMultipleObjectToArray<ralsarel_view_alis_farklilik_rapor>(executeResult.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
	            // The exception is logged with the message so its cause survives, because the
	            // caller only sees the false flag.
	            response.IsTransactionSuccess = false;
	            log.Error("[RptAlisFarklilikTransaction] bir hata oluştu", ex);
            }

            return response;
        }
    }
}
