/*
 * Rewrites the cari hareket rows of one sales invoice in a single SQL script. ExecuteTransaction
 * loads the invoice by id and, for receteli sales, its recete row. From these it derives the
 * patient entry, an optional institution entry and an optional rounding entry, and appends them to
 * the request's SatisCariHareket list. It then builds one script that stores each entry through
 * fun_cari_hasta_hareket_duzenle and collects ids of existing rows that no longer match the new
 * list into a temp table for fun_cari_hasta_hareket_harici_hareketleri_sifirla. The same script
 * optionally closes kasa tahsilat rows and updates the invoice's cari_id and toplu_satis_id, and
 * failures are reported through the response rather than thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.Ayarlar;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Declared as an Update operation of the Satis function; it holds no state besides the static
    /// logger.
    /// </summary>
    public class SatisHastaCariHareketDuzenleTransaction : BaseBusinessTransaction
    {
        #region DI

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.Satis;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;

        #endregion

        #region Private Member

        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methods

        /// <summary>
        /// Mutates the request: entries are appended to CurrentRequest.SatisCariHareket and every
        /// entry's user_id is overwritten, so running it twice on one request appends the generated
        /// entries again. If no invoice row is found, no SQL is written and IsTransactionSuccess is
        /// left untouched.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var CurrentRequest = requestMessage as SatisHastaCariHareketDuzenleRequest;

            var response = new SatisHastaCariHareketDuzenleResponse
            {
                SatisFaturaId = CurrentRequest.SatisFaturaId,
                FaturaGuncellenecek = CurrentRequest.FaturaGuncellenecek
            };

            var ioInstance = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Stays -1 when no recete row is found; it gates the institution entry and is
                // passed as the last argument of every fun_cari_hasta_hareket_duzenle call.
                var kurumId = -1;

                var parameters = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_id", CurrentRequest.SatisFaturaId);
                var resultBag =
                    ioInstance.ExecuteSpReader("fun_satis_fatura_select_by_id",
                        parameters);

                if (resultBag.HasValue)
                {
                    var fatura = MappingHelper.MapSingleObject<ralsarel_tbl_satis_fatura>(resultBag.FirstTable.Rows[0]);

                    // The patient entry; its borc is filled in below depending on receteli and
                    // medulali.
                    var hastaCari = new ralsarel_tbl_cari_hareket_v2
                    {
                        tarih = DateTime.Now,
                        islem_tarihi = DateTime.Now,
                        islem_tipi = 2
                    };

                    // Amount owed by the patient; for non-receteli or medulali invoices it becomes
                    // the patient entry's borc.
                    decimal alacakMiktari = 0;

                    if (fatura.receteli)
                    {
                        //Bu fatura Reçeteli bir satış ise, reçete kayıtlarından kurumları buluyoruz.
                        var parameterss = new Data.DBExecuter.DBHelpers.ParameterBag();
                        parameterss.AddNewParameter("_fatura_id", CurrentRequest.SatisFaturaId);

                        var receteResultBag = ioInstance.ExecuteSpReader("fun_satis_recete_select_by_fatura_id", parameterss);

                        if (receteResultBag.HasValue)
                        {
                            var recete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(receteResultBag.FirstTable.Rows[0]);
                            kurumId = recete.kurum_id;

                            // For non-medulali prescriptions the patient borc is hasta_payi, plus
                            // fiyat_farki when the price difference is not charged to the
                            // institution.
                            if (!fatura.medulali)
                            {
                                hastaCari.borc = fatura.hasta_payi;

                                if (!recete.fiyat_farki_kuruma_yansit)
                                {
                                    hastaCari.borc += recete.fiyat_farki;
                                }
                            }

                            // Example: mua_kat_payi_elden 3, rec_kat_payi_elden 2,
                            // ilac_katilim_payi_elden true with hasta_katilim_payi 5, and
                            // fiyat_farki 4 not reflected to the institution gives 3 + 2 + 5 + 4 =
                            // 14.
                            alacakMiktari = recete.mua_kat_payi_elden + recete.rec_kat_payi_elden;

                            if (recete.ilac_katilim_payi_elden)
                            {
                                alacakMiktari += recete.hasta_katilim_payi;
                            }

                            if (!recete.fiyat_farki_kuruma_yansit)
                            {
                                alacakMiktari += recete.fiyat_farki;
                            }

                            // A negative SatisIskontoTutari adds a separate "Yuvarlama Farkı"
                            // entry with odeme_tipi 5 that carries the amount in tutar, with borc
                            // and alacak both zero.
                            if (CurrentRequest.SatisIskontoTutari < 0)
                            {
                                var iskontoCariHareket = new ralsarel_tbl_cari_hareket_v2
                                {
                                    tarih = DateTime.Now,
                                    islem_tarihi = DateTime.Now,
                                    islem_tipi = 2,
                                    odeme_tipi = 5,
                                    aciklama = "Yuvarlama Farkı",
                                    tutar = CurrentRequest.SatisIskontoTutari,
                                    borc = 0,
                                    alacak = 0,
                                    islem_id = fatura.id,
                                    cari_id = fatura.cari_id
                                };
                                CurrentRequest.SatisCariHareket.Add(iskontoCariHareket);


                            }

                            // Fiyat_farki and hasta_katilim_payi each land on exactly one side,
                            // patient or institution, by the same two flags. Example: kurum_payi
                            // 100, fiyat_farki 4 reflected, katilim payi 5 not elden gives 109.
                            if (fatura.receteli && kurumId != -1)
                            {

                                var kurumCariHareket = new ralsarel_tbl_cari_hareket_v2
                                {
                                    cari_id = recete.kurum_id,
                                    islem_tipi = 2,
                                    borc = fatura.kurum_payi,
                                    tarih = DateTime.Now
                                };

                                // vade_tarihi is not set in the initializer, so the helper
                                // receives its default value.
                                kurumCariHareket.vade_tarihi = ConvertHelper.DateMinDateFixer(kurumCariHareket.vade_tarihi);

                                if (recete.fiyat_farki_kuruma_yansit)
                                {
                                    kurumCariHareket.borc += recete.fiyat_farki;
                                }

                                if (!recete.ilac_katilim_payi_elden)
                                {
                                    kurumCariHareket.borc += recete.hasta_katilim_payi;
                                }

                                CurrentRequest.SatisCariHareket.Add(kurumCariHareket);
                            }
                        }
                    }
                    else
                    {
                        // Example: HastaPayi 50 and an odeme_tipi 5 entry of -0.30 give 49.70;
                        // only the first such entry is added.
                        alacakMiktari = CurrentRequest.HastaPayi;

                        var iskonto = CurrentRequest.SatisCariHareket.FirstOrDefault(x => x.odeme_tipi == 5);

                        if (iskonto != null)
                        {
                            alacakMiktari += iskonto.tutar;
                        }
                    }

                    // Receteli non-medulali invoices keep the borc set from hasta_payi; if the
                    // recete lookup found nothing, borc stays unset there.
                    if (!fatura.receteli || fatura.medulali)
                        hastaCari.borc = alacakMiktari;
                    hastaCari.aciklama = "SATIŞ";
                    //Eğer update edilen cari hareket farklı bir cariye atanmışsa, Hasta cari hareketini yeni cariye yükle.
                    hastaCari.cari_id = CurrentRequest.SatisCariId == 0 ? fatura.cari_id : CurrentRequest.SatisCariId;

                    // For kasa-screen medula toplu sales the patient entry is not saved, though
                    // its borc is still checked by the guard below.
                    if (!CurrentRequest.KasaEkraniMedulaTopluSatisMi)
                    {
                        CurrentRequest.SatisCariHareket.Add(hastaCari);
                    }

                    CurrentRequest.SatisCariHareket.ForEach(x => x.user_id = CurrentRequest.Header.User.UserId == 0 ? 0 : CurrentRequest.Header.User.UserId);

                    // Postgres array literal of the distinct payment types in the new list, e.g.
                    // "{1,5}", used to pick old rows whose type is absent from it.
                    var ohodemeTipleri = "{" + string.Join(",", CurrentRequest.SatisCariHareket.Select(_ => _.odeme_tipi).Distinct()) + "}";

                    var odemeTipList = new List<int>() { 1, 2, 5 };

                    // If entries of types 1, 2 and 5 sum to a positive tutar while the patient
                    // borc is not positive, the transaction stops before any SQL runs; the
                    // exception is caught below and its message returned.
                    if (CurrentRequest.SatisCariHareket.Where(x => odemeTipList.Contains(x.odeme_tipi)).Sum( x => x.tutar) > 0 && hastaCari.borc <= 0)
                    {
                        log.Trace("Satış cari hareketleri düzenlenirken borç bilgisi alınamadı. Fatura Id: {0}, Cari Hareketler: {1}", 
                            CurrentRequest.SatisFaturaId, CurrentRequest.SatisCariHareket);

                        throw new FailedScenarioException("Satışın borç bilgileri alınamadı. Lütfen teknik destek ile iletişime geçiniz.");
                    }

                    // The temp table is dropped at commit, so the statements that fill and read it
                    // depend on running in the same transaction.
                    var cariQuery = "create temporary table tmp_cari_eski (cari_hareket_id integer) on commit drop; " + Environment.NewLine;

                    // Collects old rows of the invoice's original cari (fatura.cari_id, not
                    // SatisCariId) whose payment type no longer appears; this select comes before
                    // the duzenle calls in the script.
                    cariQuery +=
                        $"insert into tmp_cari_eski(Select id from ralsarel_tbl_cari_hareket_v2 where cari_id ={fatura.cari_id} and islem_id = {CurrentRequest.SatisFaturaId} and odeme_tipi <> ALL ('{ohodemeTipleri}'::integer[]));" + Environment.NewLine;

                    // Entries are stored in ascending odeme_tipi order; OrderBy is stable, so
                    // entries with equal type keep their list order.
                    var OrderedCariHareketler = CurrentRequest.SatisCariHareket.OrderBy(x => x.odeme_tipi);

                    foreach (var ch in OrderedCariHareketler)
                    {
                        // The helper turns the entry into an argument list with islem_id set to
                        // the invoice id; kurumId is appended as the final argument.
                        string s = CommonCodeBuilderMethods.InsertItemParamaterGenerate(ch, "islem_id", CurrentRequest.SatisFaturaId, false);

                        s += $",{kurumId}";

                        cariQuery += $"SELECT fun_cari_hasta_hareket_duzenle({s});\n" + Environment.NewLine;
                    }

                    // Per payment type, gathers the due dates and bank, POS and card ids used in
                    // the new list so old rows can be compared against them.
                    var groupBy = CurrentRequest.SatisCariHareket.GroupBy(hareket => new { hareket.odeme_tipi })
                        .Select(gcs => new
                        {
                            OdemeTipi = gcs.Key.odeme_tipi,
                            VadeTarihleri = gcs.Select(x => x.vade_tarihi),
                            CekBanka = gcs.Select(x => x.cek_banka_id),
                            KrediKartiBanka = gcs.Select(x => x.kredi_karti_banka_id),
                            BankaPos = gcs.Select(x => x.banka_pos_id),
                            KrediKarti = gcs.Select(x => x.kredi_karti_id)
                        });

                    foreach (var item in groupBy)
                    {
                        // In SQL, x <> ANY(array) is true when x differs from at least one
                        // element: with one distinct value it acts as a plain inequality, while
                        // with two distinct values every non-null row of that type matches.
                        var _vadeTarihleri = "ANY('{" + string.Join(",", item.VadeTarihleri.Distinct()) + "}'::date[])";
                        // The text comes from DateTime's default ToString, so the replacement only
                        // happens when the current culture formats the unset date exactly as the
                        // literal.
                        _vadeTarihleri = _vadeTarihleri.Replace("01-Jan-01 12:00:00 AM", "null");
                        var _cekBanka = "ANY('{" + string.Join(",", item.CekBanka.Distinct()) + "}'::integer[])";
                        var _kkBanka = "ANY('{" + string.Join(",", item.KrediKartiBanka.Distinct()) + "}'::integer[])";
                        var _pos = "ANY('{" + string.Join(",", item.BankaPos.Distinct()) + "}'::integer[])";
                        var _kk = "ANY('{" + string.Join(",", item.KrediKarti.Distinct()) + "}'::integer[])";

                        // For types 1 and 2 only card bank, POS and card ids are compared; other
                        // types also compare vade_tarihi and cek_banka_id. These selects run after
                        // the duzenle calls and see the rows they left.
                        if (item.OdemeTipi == 1 || item.OdemeTipi == 2)
                        {
                            cariQuery +=
                       $"insert into tmp_cari_eski(Select id from ralsarel_tbl_cari_hareket_v2 where cari_id ={fatura.cari_id} and islem_id = {CurrentRequest.SatisFaturaId} and odeme_tipi  = {item.OdemeTipi} and (kredi_karti_banka_id <> {_kkBanka} or banka_pos_id <> {_pos} or kredi_karti_id <> {_kk}) );" + Environment.NewLine;
                        }
                        else
                        {
                            cariQuery +=
                        $"insert into tmp_cari_eski(Select id from ralsarel_tbl_cari_hareket_v2 where cari_id ={fatura.cari_id} and islem_id = {CurrentRequest.SatisFaturaId} and odeme_tipi  = {item.OdemeTipi} and (vade_tarihi <> {_vadeTarihleri} or cek_banka_id <> {_cekBanka} or kredi_karti_banka_id <> {_kkBanka} or banka_pos_id <> {_pos} or kredi_karti_id <> {_kk}) );" + Environment.NewLine;
                        }
                    }

                    // All collected ids, including any selected more than once, go to the reset
                    // function in one call together with the user id.
                    cariQuery += "SELECT fun_cari_hasta_hareket_harici_hareketleri_sifirla" +
                        $"(ARRAY(select eski.cari_hareket_id from tmp_cari_eski eski), {CurrentRequest.Header.User.UserId});" + Environment.NewLine;

                    #region Kasa tahsilat güncelle

                    // Open kasa tahsilat rows of the invoice are closed only when the kasa setting
                    // is on, RegHelper.KasaEkran is true and the sale is not a kasa-screen medula
                    // toplu sale.
                    if (EczaneAyarlari.Ayarlar.kasa_aktif && RegHelper.KasaEkran && !CurrentRequest.KasaEkraniMedulaTopluSatisMi)
                        cariQuery += "UPDATE ralsarel_tbl_kasa_tahsilat" +
                                     " SET aktif = false, kapanma_tarihi = now()" +
                                     $" WHERE satis_fatura_id = {CurrentRequest.SatisFaturaId} AND aktif = true;\n";

                    #endregion

                    #region Update cari id

                    // Moves the invoice to the new cari only when SatisCariId is nonzero and
                    // differs; this comes after the selects that used the old cari_id.
                    if(CurrentRequest.SatisCariId != 0 && CurrentRequest.SatisCariId != fatura.cari_id)
                    {
                        cariQuery += "UPDATE ralsarel_tbl_satis_fatura" + $" SET cari_id={CurrentRequest.SatisCariId}"
                            + $" WHERE id={CurrentRequest.SatisFaturaId};";
                    }

                    #endregion

                    // When the toplu flag is set but TopluSatisId is null, GetValueOrDefault
                    // writes 0.
                    if (CurrentRequest.TopluSatisId.HasValue || CurrentRequest.KasaEkraniMedulaTopluSatisMi)
                    {
                        cariQuery += "UPDATE ralsarel_tbl_satis_fatura" + $" SET toplu_satis_id={CurrentRequest.TopluSatisId.GetValueOrDefault()}"
                                     + $" WHERE id={CurrentRequest.SatisFaturaId};";
                    }

                    // The whole script goes in one call, so a database error in any statement
                    // surfaces here as a PsqlException.
                    ioInstance.ExecuteCommandNonReader(cariQuery, true);

                    response.IsTransactionSuccess = true;
                }
            }
            catch (FailedScenarioException fex)
            {
                // FailedScenarioException carries a user-facing message, which is returned
                // unchanged.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = fex.Message;
                log.Error(response.ErrorMessageText, fex);
            }
            catch (RALSAREL.Data.Exceptions.PsqlException ex)
            {
                response.IsTransactionSuccess = false;
                // Database errors get a fixed message; the details go only to the log.
                response.ErrorMessageText = "Satış hasta cari hareketleri düzenlenirken veri tabanı hatası oluştu. PSQL loglarına bakınız.";
                log.Error(response.ErrorMessageText, ex);
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = "Cari hareket düzenlemede hata oluştu.";
                log.Error(response.ErrorMessageText, ex);
            }

            return response;

        }

        #endregion
    }
}
