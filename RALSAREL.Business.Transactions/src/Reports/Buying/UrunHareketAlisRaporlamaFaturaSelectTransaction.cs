/*
 * Queries rpt_fun_fatura_select_filtered with invoice and waybill date ranges, depot, invoice
 * type, product list and IslemTipi. It then narrows the mapped ralsarel_view_faturalar rows again
 * in memory according to IslemTipi and prefixes the account name of rows whose own islem_tipi is
 * 4. Exceptions are logged and flip IsTransactionSuccess to false.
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
    public class UrunHareketAlisRaporlamaFaturaSelectTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as UrunAlimRaporRequest;
            var res = new UrunAlimRaporResponse();
            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_fatura_tarihi_baslangic", req.FaturaTarihBaslangic);
                paramBag.AddNewParameter("_fatura_tarihi_bitis", req.FaturaTarihBitis);
                paramBag.AddNewParameter("_irsaliye_tarihi_baslangic", req.IrsaliyeTarihBaslangic);
                paramBag.AddNewParameter("_irsaliye_tarihi_bitis", req.IrsaliyeTarihBitis);
                paramBag.AddNewParameter("_depo_id", req.DepoId);
                paramBag.AddNewParameter("_fatura_tipi", req.FaturaTipi);
                paramBag.AddNewParameter("_urun_id_list", req.UrunIdList);
                // IslemTipi is sent to the database and is also used below to choose which mapped
                // rows are kept.
                paramBag.AddNewParameter("_islem_tipi", req.IslemTipi);

                var result = commandExecuter.ExecuteSpReader("rpt_fun_fatura_select_filtered", paramBag);

                if (result.HasValue)
                {
                    // IslemTipi 0 keeps every row, 1 keeps rows with fatura_tipi 1, and 4 keeps
                    // rows with fatura_tipi 3. For example, IslemTipi 4 with rows of fatura_tipi
                    // 1, 3 and 3 keeps two rows. Any other value assigns nothing, so FaturaListesi
                    // keeps its prior value.
                    if (req.IslemTipi == 0)
                    {
                        res.FaturaListesi =
                            MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturalar>(result.FirstTable).ToList();
                    }
                    else if (req.IslemTipi == 1)
                    {
                        res.FaturaListesi =
                            MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturalar>(result.FirstTable).Where(x => x.fatura_tipi==1).ToList();

                    }
                    else if (req.IslemTipi == 4)
                    {
                        res.FaturaListesi =
                            MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturalar>(result.FirstTable).Where(x => x.fatura_tipi == 3).ToList();
                    }

                    // This runs on the already filtered list, so only kept rows are renamed. A row
                    // with islem_tipi 4 and cari_adi "X" ends up as "(Aİ) - X".
                    foreach (ralsarel_view_faturalar item in res.FaturaListesi)
                    {
                        if (item.islem_tipi == 4)
                        {
                            item.cari_adi = string.Format("(Aİ) - {0}", item.cari_adi);
                        }
                    }
                }


                // The flag is set outside the HasValue check, so a reader with no value still
                // reports success here, unlike the other transactions in this folder.
                res.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[UrunHareketAlisRaporlamaFaturaSelectTransaction] bir hata oluştu", ex);
            }

            return res;
        }
    }
}
