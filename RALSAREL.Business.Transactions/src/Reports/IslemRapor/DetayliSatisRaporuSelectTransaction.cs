/*
 * Runs a detailed sales report. It reads a DetayliKullaniciRaporuRequest, fills in open date
 * bounds, and binds the product list, user, date, hour, combined date-time and institution-only
 * filters as named parameters. It then calls the rpt_fun_detayli_satis_rapor database function and
 * maps the first result table to urun_satis_kullanici_bilgi objects in a
 * DetayliKullaniciRaporuResponse. Any exception is logged and reported as IsTransactionSuccess
 * false, including the one raised when the request is of another type, the cast yields null and
 * the first property access throws.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class DetayliSatisRaporuSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DetayliKullaniciRaporuRequest RequestMsg = RequestMessage as DetayliKullaniciRaporuRequest;
            DetayliKullaniciRaporuResponse ResponseMsg = new DetayliKullaniciRaporuResponse();
            var DbExecuter = Build.GetCommandExecuter(true);

            try
            {
                // Defaults are written back into the caller's request object. An end date of
                // exactly 0001-01-01 00:00 counts as unset, just like null, so the two open bounds
                // widen to the full DateTime range.
                if (RequestMsg.BaslangicTarihi == null) RequestMsg.BaslangicTarihi = DateTime.MinValue;
                if (RequestMsg.BitisTarihi == null || RequestMsg.BitisTarihi.Value == DateTime.MinValue.Date) RequestMsg.BitisTarihi = DateTime.MaxValue;

                ParameterBag PBag = new ParameterBag();
                PBag.AddNewParameter("_urun_id_list", RequestMsg.UrunIdList);
                PBag.AddNewParameter("_kullanici_id", RequestMsg.KullaniciId);
                // Dates are sent as text, so with the defaults above an open range becomes
                // "0001-01-01" to "9999-12-31". This format drops any time of day held in the date
                // values.
                PBag.AddNewParameter("_baslangic_tarih", (RequestMsg.BaslangicTarihi != null) ? RequestMsg.BaslangicTarihi.Value.ToString("yyyy-MM-dd") : string.Empty);
                PBag.AddNewParameter("_bitis_tarih", (RequestMsg.BitisTarihi != null) ? RequestMsg.BitisTarihi.Value.ToString("yyyy-MM-dd") : string.Empty);
                PBag.AddNewParameter("_baslangic_saat", RequestMsg.BaslangicSaati);
                PBag.AddNewParameter("_bitis_saat", RequestMsg.BitisSaati);
                PBag.AddNewParameter("_baslangic_tarih_saat", RequestMsg.BaslangicTarihSaat);
                PBag.AddNewParameter("_bitis_tarih_saat", RequestMsg.BitisTarihSaat);
                PBag.AddNewParameter("_sadece_kuruma_yapilan_satislar", RequestMsg.SadeceKurumaYapilanSatislar);
                
                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_detayli_satis_rapor", PBag);
                // The list is initialised before the check, so a result without a value yields an
                // empty list rather than null.
                ResponseMsg.UrunSatisKullaniciBilgiList = new List<urun_satis_kullanici_bilgi>();

                if (RBag.HasValue)
                {
                    List<urun_satis_kullanici_bilgi> KullaniciBilgiList = MappingHelper.MapMultipleObject<urun_satis_kullanici_bilgi>(RBag.FirstTable);
                    ResponseMsg.UrunSatisKullaniciBilgiList = KullaniciBilgiList;
                }
                ResponseMsg.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                Logger.Error("DetayliSatisRaporuSelectTransaction metodunda bir hata oluştu", ex);
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;

        }
    }
}
