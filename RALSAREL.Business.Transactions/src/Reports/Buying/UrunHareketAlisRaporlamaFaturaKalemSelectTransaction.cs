/*
 * Fetches invoice lines through rpt_fun_fatura_kalem_select_filtered, filtered by lists of invoice
 * ids and product ids, and maps them to ralsarel_view_faturakalemler. Each mapped line then passes
 * through IadeDuzenlemeYap, which changes return lines in place before the response is returned.
 * Exceptions are logged and give a false success flag.
 */
using System;
using System.Linq;
using System.Reflection;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;


namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class UrunHareketAlisRaporlamaFaturaKalemSelectTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as UrunAlimKalemRaporRequest;
            var res = new UrunAlimKalemRaporResponse();
            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();
                // Both id lists are passed whole as single parameters, and any splitting is left
                // to the stored function.
                paramBag.AddNewParameter("_fatura_id_list", req.FaturaIdList);
                paramBag.AddNewParameter("_urun_id_list", req.UrunIdList);

                var result = commandExecuter.ExecuteSpReader("rpt_fun_fatura_kalem_select_filtered", paramBag);

                if (result.HasValue)
                {
                    res.IsTransactionSuccess = true;

                    res.FaturaKalemListesi =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturakalemler>(result.FirstTable).ToList();

                    // The sign change is done per item and in place, so it must run after mapping.
                    // Without it, return lines would keep their positive amounts.
                    res.FaturaKalemListesi.ForEach(x =>
                    {
                        IadeDuzenlemeYap(x);
                    });
                }
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[UrunHareketAlisRaporlamaFaturaKalemSelectTransaction] bir hata oluştu", ex);
            }

            return res;
        }

        /// <summary>
        /// Only when iade_kalem is true, multiplies these seven amount fields by -1, so kdv_tutar
        /// 18 becomes -18 and satir_tutari 100 becomes -100. A line that is not a return comes back
        /// unchanged. The same object is returned, and the ForEach caller ignores that value.
        /// </summary>
        private object IadeDuzenlemeYap(ralsarel_view_faturakalemler x)
        {
            if (!x.iade_kalem) return x;
            x.kdv_tutar *= -1;
            x.satir_tutari *= -1;
            x.toplam_brut_fiyat *= -1;
            x.toplam_net_fiyat *= -1;
            x.toplam_net_tutar *= -1;
            x.toplam_psf_tutar *= -1;
            x.depocu_fiyati *= -1;
            return x;
        }
    }

}
